// Android.Database and Android.Database.Sqlite are imported by the app and not used: one empty type each so the imports compile.
namespace Android.Database
{
	public class SQLException : Java.Lang.Exception { }
}
namespace Android.Database.Sqlite
{
	public class SQLiteDatabase { }
}
