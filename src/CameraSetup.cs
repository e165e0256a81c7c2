using Android.App;
using Android.OS;

namespace JalriZo
{
	[Activity (Label = "Camera Setup")]
	public class CameraSetup : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		}
	}
}
