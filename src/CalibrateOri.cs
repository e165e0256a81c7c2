/*
 * Declares an empty internal class with no members or behaviour.
 */
using Android.Content;
using Android.Hardware;
using Android.Widget;
using Android.App;
using Android.Views;
using Android.OS;
using Android.Graphics;
using Android.Locations;

namespace JalriZo
{
	internal class CalibrateOri
	{
	}
}
