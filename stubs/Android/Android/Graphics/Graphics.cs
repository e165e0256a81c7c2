// Stands in for android.graphics: Color, Typeface, Bitmap and BitmapFactory (JPEG files read with System.Drawing).
using System;

namespace Android.Graphics
{
	public struct Color
	{
		public Color (int argb) { ToArgb = argb; }
		public int ToArgb { get; }
		public static Color Rgb (int r, int g, int b) => new Color (unchecked((int)0xff000000) | r << 16 | g << 8 | b);
		public static Color Black => new Color (unchecked((int)0xff000000));
		public static Color White => new Color (-1);
		public static Color DarkGreen => Rgb (0, 100, 0);
		public static Color ForestGreen => Rgb (34, 139, 34);
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, BoldItalic = 3 }

	public class Typeface : Java.Lang.Object
	{
		public static Typeface Serif { get; } = new Typeface ();
		public static Typeface SansSerif { get; } = new Typeface ();
	}

	public class Bitmap : Java.Lang.Object
	{
		internal Bitmap (int width, int height) { Width = width; Height = height; }
		public int Width { get; }
		public int Height { get; }
	}

	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}

		/// <summary>Reads the image's size; the bitmap is the image scaled down by InSampleSize rounded down to a power of 2 (null, with a log line, when the file does not decode, as on Android).</summary>
		public static Bitmap DecodeFile (string pathName, Options opts)
		{
			int w, h;
			try {
				using (var img = System.Drawing.Image.FromFile (pathName)) {
					w = img.Width;
					h = img.Height;
				}
			} catch (Exception ex) {
				opts.OutWidth = opts.OutHeight = -1;
				Android.Util.Log.Error ("BitmapFactory", "Unable to decode stream: " + ex.Message);
				return null;
			}
			opts.OutWidth = w;
			opts.OutHeight = h;
			if (opts.InJustDecodeBounds)
				return null;
			int s = 1;
			while (s * 2 <= opts.InSampleSize)
				s *= 2;
			return new Bitmap (w / s, h / s);
		}
	}
}
namespace Android.Graphics.Drawables
{
	/// <summary>Imported by the app, not used: present so the import compiles.</summary>
	public class Drawable : Java.Lang.Object { }
}
