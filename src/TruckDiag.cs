using Android.App;
using Android.OS;

namespace JalriZo
{
	[Activity (Label = "Truck Status")]
	public class TruckDiag : Activity
	{
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
		}
	}
}
