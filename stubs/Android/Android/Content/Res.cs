// Stands in for android.content.res and android.content.pm: Resources (display 1280x800), Configuration, the manifest enums.
using System;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		internal static readonly Resources System = new Resources ();
		public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics ();

		public class NotFoundException : Java.Lang.RuntimeException
		{
			public NotFoundException (string message) : base (message) { }
		}
	}

	public class Configuration : Java.Lang.Object { }
}

namespace Android.Content.PM
{
	[Flags] public enum ConfigChanges { Orientation = 128, ScreenSize = 1024 }
}
