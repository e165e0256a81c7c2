// Stands in for android.content.Context: system services, activities, services and broadcasts of the device.
using System;
using DeviceHost;

namespace Android.Content
{
	public abstract class Context : Java.Lang.Object
	{
		public const string TelephonyService = "phone", PowerService = "power", WifiService = "wifi",
			InputMethodService = "input_method", LocationService = "location";

		public virtual Context ApplicationContext => Host.AppContext;
		public virtual Res.Resources Resources => Res.Resources.System;
		public virtual Java.Lang.Object GetSystemService (string name) => Host.SystemService (name);
		public virtual void StartActivity (Intent intent) => Host.Activities.Start (intent, this, null, -1);
		public void StartActivity (Type type) => StartActivity (new Intent (this, type));
		public virtual ComponentName StartService (Intent service) => Host.Services.Start (service);
		public virtual bool StopService (Intent name) => Host.Services.Stop (name);
		public virtual void SendBroadcast (Intent intent) => Host.Receivers.Send (intent);
		public virtual Intent RegisterReceiver (BroadcastReceiver receiver, IntentFilter filter) { Host.Receivers.Register (receiver, filter, this); return null; }
		public virtual void UnregisterReceiver (BroadcastReceiver receiver) => Host.Receivers.Unregister (receiver);
	}

	public class ContextWrapper : Context { }

	public class ComponentName : Java.Lang.Object
	{
		public ComponentName (Context context, Type type) { ClassName = type.FullName; }
		public string ClassName { get; }
	}
}
