using Android.App;
using Android.OS;

namespace JalriZo
{
	[Activity (Label = "SepWxRptTab4")]
	public class SepWxRptTab4 : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		}
	}
}
