using Android.App;
using Android.OS;

namespace JalriZo
{
	[Activity (Label = "Login")]
	public class MainLogin : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		}
	}
}
