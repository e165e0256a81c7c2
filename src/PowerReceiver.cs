using Android.App;
using Android.Content;

namespace JalriZo
{
	/// <summary>
	/// Sets Connections.IsCharging when the charger is plugged in or out.
	/// </summary>
	[BroadcastReceiver]
	[IntentFilter (new[] { Intent.ActionPowerConnected, Intent.ActionPowerDisconnected })]
	public class PowerReceiver : BroadcastReceiver
	{
		public override void OnReceive (Context context, Intent intent)
		{
			Connections.IsCharging = intent.Action == Intent.ActionPowerConnected;
		}
	}
}
