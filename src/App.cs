/*
 * Static holder for a file, a directory and a bitmap shared across the app.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;

namespace JalriZo
{
	public static class App
	{
		public static Java.IO.File _file;
		public static Java.IO.File _dir;
		public static Android.Graphics.Bitmap bitmap;
	}
}
