// Stands in for Android.Resource (android.R): framework resource ids the app names.
namespace Android
{
	public static class Resource
	{
		public static class Id
		{
			public const int Tabcontent = 16908305, Tabs = 16908307, Title = 16908310;
		}
		public static class Layout
		{
			public const int SimpleSpinnerItem = 17367048;
		}
		public static class Drawable
		{
			public const int ButtonCheck = 17301521, IcDelete = 17301564;
		}
	}
}
