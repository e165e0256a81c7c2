// Android.Database and Android.Database.Sqlite are imported by the app and not used: one empty type each so the imports compile.
namespace Android.Database
{
	public class SQLException { }
}
namespace Android.Database.Sqlite
{
	public class SQLiteDatabase { }
}
