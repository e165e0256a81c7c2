using System;
using System.IO;
using Launcher;
using Xunit;

namespace JalriZo.Tests
{
	// Test helper: a device storage commissioned against the "servers" fleet stand-in (the Settings job, run once
	// per fleet service and copied per call), and a device logged in at the main screen.
	public static class Session
	{
		public const string Driver = "Bob Smith";
		static readonly object gate = new object ();
		static string template, templateFleet;

		public static string NewStorage () => Path.Combine (Path.GetTempPath (), "lordero-test-" + Guid.NewGuid ().ToString ("N"));

		/// <summary>A new storage folder holding the key and lists that the Settings job writes; not logged in.</summary>
		public static string Commissioned (Servers servers)
		{
			lock (gate) {
				if (template == null || templateFleet != servers.FleetUrl) {
					var dir = NewStorage ();
					using (var device = new Device (dir)) {
						Until (device, "(Settings)");
						device.Run ("pick lstWebService 1");
						device.Run ("tap btnCommision");
						Until (device, "btnCommision \"Commission\" disabled");
						device.Run ("tap btnGenReport");
						Until (device, "[dialog] Sucess!");
						device.Run ("dialog Ok");
						device.Run ("tap btnDone");
						Until (device, "(MainLogin)");
					}
					template = dir;
					templateFleet = servers.FleetUrl;
				}
				var copy = NewStorage ();
				Copy (template, copy);
				return copy;
			}
		}

		/// <summary>A device on a new commissioned storage, logged in (Driver, truck T100) at the main screen.</summary>
		public static Device LoggedIn (Servers servers, params string[] preBootCommands)
		{
			return LogIn (new Device (Commissioned (servers), preBootCommands));
		}

		/// <summary>From the splash or login screen: types the driver, picks the truck (0: T100), taps Login, waits for the main screen.</summary>
		public static Device LogIn (Device device, string driver = Driver, int truck = 0)
		{
			Until (device, "(MainLogin)");
			device.Run ("type txtDriver " + driver);
			device.Run ("pick vehicleId " + truck);
			device.Run ("tap btnLogin");
			Until (device, "(MainActivity)");
			return device;
		}

		/// <summary>Lets the device run (`wait 200`) until its screen contains text; returns all it printed meanwhile.</summary>
		public static string Until (Device device, string text, int timeoutMs = 30000)
		{
			var output = "";
			for (var end = DateTime.UtcNow.AddMilliseconds (timeoutMs); !(device.Screen ?? "").Contains (text) && DateTime.UtcNow < end;)
				output += device.Run ("wait 200");
			Assert.Contains (text, device.Screen);
			return output;
		}

		static void Copy (string from, string to)
		{
			Directory.CreateDirectory (to);
			foreach (var f in Directory.GetFiles (from))
				File.Copy (f, Path.Combine (to, Path.GetFileName (f)));
			foreach (var d in Directory.GetDirectories (from))
				Copy (d, Path.Combine (to, Path.GetFileName (d)));
		}
	}
}
