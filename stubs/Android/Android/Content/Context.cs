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
	}

	/// <summary>
	/// This stub carries no package or class name, unlike Android's ComponentName.
	/// </summary>
	public class ComponentName : Java.Lang.Object { }
}
