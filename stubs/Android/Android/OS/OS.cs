// Stands in for android.os: Binder, Build, Environment, PowerManager.
using System;
using DeviceHost;

namespace Android.OS
{
	public interface IBinder { }

	public class Binder : Java.Lang.Object, IBinder { }

	public static class Build
	{
		public static string Manufacturer => "Host";
		public static string Model => "Mono stand-in";
	}

	public static class Environment
	{
		public static Java.IO.File ExternalStorageDirectory => new Java.IO.File (Host.Storage);
	}

	[Flags] public enum WakeLockFlags { ScreenBright = 10, AcquireCausesWakeup = 0x10000000 }

	public class PowerManager : Java.Lang.Object
	{
		public WakeLock NewWakeLock (WakeLockFlags levelAndFlags, string tag) => new WakeLock ();

		public class WakeLock : Java.Lang.Object
		{
			/// <summary>
			/// Holds nothing in this stub, while Android keeps the device awake until the lock is
			/// released.
			/// </summary>
			public void Acquire () { }
		}
	}
}
