/*
 * Maps an ambient light reading in lux to a theme number, and that number to a day or night style
 * resource.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System.IO;
using Java.IO;
using Environment = Android.OS.Environment;

using Uri = Android.Net.Uri;
using File = System.IO.File;
using IOException = Java.IO.IOException;

namespace JalriZo
{

	public class ThemeManager
	{
		public static int Theme;
		public static bool UpdateTheme (double lux)
		{
			int tempTheme= Theme;
			// Exactly 25 lux gives theme 2. The method returns true only on a change, so the first
			// call from the initial 0 always returns true.
			if (lux > 25) {
				Theme = 1;
			} else {
				Theme = 2;
			}
			if (tempTheme != Theme) {
				return true;
			} else {
				return false;
			}
		}

		public static int checkTheme ()
		{
			// Theme 1, chosen in bright light, maps to DayTheme; any other value, including the
			// initial 0, gives NightTheme.
			if (Theme == 1) {
				return Resource.Style.DayTheme;
			} else {
				return Resource.Style.NightTheme;
			}
		}
	}
}
