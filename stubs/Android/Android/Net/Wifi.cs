// Stands in for android.net.wifi (WifiManager, WifiInfo): the device's Wi-Fi adapter.
namespace Android.Net.Wifi
{
	public class WifiInfo : Java.Lang.Object
	{
		public string MacAddress => "02:00:00:00:00:00";
	}

	public class WifiManager : Java.Lang.Object
	{
		public WifiInfo ConnectionInfo => new WifiInfo ();
	}
}
