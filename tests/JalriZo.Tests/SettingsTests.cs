/*
 * Walks the Settings screen of a Device process through commissioning and saving against the
 * shared fleet service, then checks the encrypted key file it leaves in storage. Commission waits
 * for Settings, picks a web service and taps Commission. Each test then follows a different
 * outcome: success, an unreachable service, or a device the service no longer lists. Failures come
 * from editing the fleet data file or the FLEETSERVICE_URL variable, which are restored in finally
 * blocks.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Launcher;
using Xunit;

namespace JalriZo.Tests
{
	[Collection ("servers")]
	public class SettingsTests
	{
		readonly Servers servers;
		public SettingsTests (Servers servers) { this.servers = servers; }

		// The login screen opens Settings on a device without a key; MAIN is the second web service.
		static Device Commission (Device device)
		{
			Session.Until (device, "(Settings)");
			// Save stays disabled until a commission succeeds.
			Assert.Contains ("btnGenReport \"Save\" disabled", device.Screen);
			device.Run ("pick lstWebService 1");
			device.Run ("tap btnCommision");
			return device;
		}

		[Fact]
		public void Settings_CommissionSavePickYardDone_WritesKeyAndOpensLogin ()
		{
			var storage = Session.NewStorage ();
			using (var device = Commission (new Device (storage))) {
				Session.Until (device, "btnCommision \"Commission\" disabled");
				Assert.Contains ("txtId \"1001\"", device.Screen);
				Assert.DoesNotContain ("\"Save\" disabled", device.Screen);
				device.Run ("tap btnGenReport");
				Session.Until (device, "[dialog] Sucess! \"Your Settings have been Updated\"");
				Assert.Contains ("lblDatabase \"DEMO\"", device.Screen);
				// Save fills the yard list, with the first yard selected.
				Assert.Contains ("lstYard [0/2] \"North Yard\"", device.Screen);
				device.Run ("dialog Ok");
				// a second Save that the fleet service fails is no success
				servers.WhileFleetFails (() => {
					device.Run ("tap btnGenReport");
					Session.Until (device, "[dialog] Failed to get Settings");
				});
				device.Run ("dialog Cancel");
				Assert.Contains ("lstYard [1/2] \"South Yard\"", device.Run ("pick lstYard 1"));
				device.Run ("tap btnDone");
				Session.Until (device, "(MainLogin)");
			}
			var key = CryptoEngine.Decrypt (File.ReadAllText (Path.Combine (storage, "LORDEROServices/Keys/k.txt")).Trim (), true);
			// The decrypted key is semicolon separated; its one variable numeric field is captured
			// to check the folder it names.
			var m = Regex.Match (key, @"^356938035643809;1001;DEMO;DEMOUSER;(\d+);camera\.fleetservice\.example;1;2$");
			Assert.True (m.Success, key);
			Assert.True (Directory.Exists (Path.Combine (storage, "LORDEROServices", m.Groups [1].Value)));
		}

		[Fact]
		public void Settings_CommissionServiceUnreachable_KeepsWarningAndSaveDisabled ()
		{
			Device device;
			var storage = Session.NewStorage ();
			try {
				// Port 1 has no listener. The URL is set only while the Device is created, then
				// cleared to check that the DEMO address used without it is https.
				Environment.SetEnvironmentVariable ("FLEETSERVICE_URL", "http://127.0.0.1:1/webservice/main.asmx");
				device = new Device (storage);
				Environment.SetEnvironmentVariable ("FLEETSERVICE_URL", null);
				Assert.StartsWith ("https://", SharedMethods.GetServiceUrl ("DEMO"));
			} finally {
				Environment.SetEnvironmentVariable ("FLEETSERVICE_URL", servers.FleetUrl);
			}
			using (device = Commission (device)) {
				Session.Until (device, "lblWarning \"Failed to Send Commsion Please Try again 0\"");
				Assert.Contains ("btnGenReport \"Save\" disabled", device.Screen);
				Assert.DoesNotContain ("\"Commission\" disabled", device.Screen);
			}
			// the app started again still offers to commission
			using (device = new Device (storage)) {
				Session.Until (device, "(Settings)");
				Assert.DoesNotContain ("\"Commission\" disabled", device.Screen);
			}
		}

		// The tester removes the device's commission from the fleet data file before Save.
		[Fact]
		public void Settings_SaveDeviceNotGranted_ShowsFailedWithIdAndCallSupport ()
		{
			using (var device = Commission (new Device (Session.NewStorage ()))) {
				Session.Until (device, "btnCommision \"Commission\" disabled");
				var data = File.ReadAllText (servers.DataFile);
				try {
					// Emptying the Phones element removes every commissioned device from the data;
					// finally restores the file before the asserts.
					File.WriteAllText (servers.DataFile, Regex.Replace (data, "<Phones>.*</Phones>", "<Phones />", RegexOptions.Singleline));
					device.Run ("tap btnGenReport");
					Session.Until (device, "[dialog] Failed to get Settings");
				} finally {
					File.WriteAllText (servers.DataFile, data);
				}
				Assert.Contains ("[dialog] Failed to get Settings \"Device 356938035643809 is not commissioned Your ID: 1001\" [Cancel] [Call Support]", device.Screen);
				// The Call Support button dials the support number.
				Assert.Contains ("[dial] 5550100199", device.Run ("dialog Call Support"));
			}
		}
	}
}
