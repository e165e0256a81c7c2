using Android.App;
using Android.Content;
using Android.OS;

namespace JalriZo
{
	/// <summary>
	/// Sends queued event and HOS records to the fleet service and polls it for driver events.
	/// </summary>
	[Service]
	public class EventService : Service
	{
		public override IBinder OnBind (Intent intent)
		{
			return null;
		}
	}
}
