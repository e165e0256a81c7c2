/*
 * End-to-end checks of login, the main screen, the menu, the status screen and the offline queues.
 * They drive a Device by text commands and read its Screen text, against the fleet service whose
 * XML data file they also edit and inspect. The fleet stub rereads that file on every call, so an
 * edit shows at the app's next request. The servers collection shares the one file across these
 * tests, so a change that other tests would notice has to be undone. Hos polls the same file for
 * an hours-of-service record.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using JalriZo.WebService;
using Launcher;
using Xunit;

namespace JalriZo.Tests
{
	[Collection ("servers")]
	public class LoginTests
	{
		static readonly XNamespace ns = "http://www.lordero.ca/";
		readonly Servers servers;
		public LoginTests (Servers servers) { this.servers = servers; }

		/// <summary>
		/// Loads, changes and saves the whole data file; tests call it before logging in or between
		/// device steps.
		/// </summary>
		void Edit (Action<XElement> edit)
		{
			var doc = XDocument.Load (servers.DataFile);
			edit (doc.Root);
			doc.Save (servers.DataFile);
		}

		/// <summary>
		/// Returns the first element of that type whose child named key has exactly that text;
		/// First throws when none matches, which fails the test.
		/// </summary>
		static XElement Find (XElement fleet, string type, string key, string value) =>
			fleet.Descendants (ns + type).First (t => (string)t.Element (ns + key) == value);

		/// <summary>
		/// Tries up to 60 times, and the loop's step runs a device wait of 500 after each miss. An
		/// XmlException means the file was read while the service was rewriting it, since it
		/// truncates the file and then serializes, so that read just counts as a miss.
		/// </summary>
		bool Hos (Device device, string driver, int code)
		{
			for (int i = 0; i < 60; i++, device.Run ("wait 500"))
				try {
					if (XDocument.Load (servers.DataFile).Descendants (ns + "HosEvent").Any (h => (string)h.Element (ns + "user_name") == driver && (int)h.Element (ns + "code") == code))
						return true;
				} catch (System.Xml.XmlException) { }
			return false;
		}

		[Fact]
		public void Login_OpensMainScreenTitledWithDriver ()
		{
			using (var device = Session.LoggedIn (servers))
				Assert.StartsWith ("[screen] " + Session.Driver + " (MainActivity)", device.Screen);
		}

		[Fact]
		public void MainScreen_ShowsDeviceInfoAndEventCounts_ChangesAtNextPoll ()
		{
			// Set before login so the first driver-events poll already carries these counts;
			// GetDriverEvents copies them from the truck into its reply.
			Edit (f => {
				var t = Find (f, "Truck", "UnitNum", "T300");
				t.Element (ns + "OutOfBounds").Value = "3";
				t.Element (ns + "SpeedEvents").Value = "4";
			});
			using (var device = Session.LogIn (new Device (Session.Commissioned (servers)), "Tom", 2)) {
				Session.Until (device, "txtLastTemp \"No Temp Reading\"");
				Session.Until (device, "txtStatus \"Route: N/A Pic:0\"");
				Session.Until (device, "txtSpeedEvent \"4\"");
				Assert.Contains ("txtOOBEvent \"3\"", device.Screen);
				// The three buttons switch panels: the map tab hides the status table and shows a
				// MapView, and the event tab hides the map table and shows the event table.
				device.Run ("tap btnGps");
				Assert.Contains ("tblStatus gone", device.Screen);
				Assert.Contains ("MapView", device.Screen);
				device.Run ("tap btnEvent");
				Assert.Contains ("tblMap gone", device.Screen);
				Assert.DoesNotContain ("tblEvent gone", device.Screen);
				device.Run ("tap btnStatus");
				string now = DateTime.Now.ToString ("o");
				// ReplaceAll drops every other Info field, so the service deserializes those at
				// their defaults; GetDeviceInfo still stamps ServerDate itself on each call.
				Edit (f => Find (f, "Device", "Id", "7003").Element (ns + "Info").ReplaceAll (
					new XElement (ns + "WriteDate", now), new XElement (ns + "RoadTemp", "3.5"), new XElement (ns + "AirTemp", "1"),
					new XElement (ns + "SpreadDate", now), new XElement (ns + "SpreadDry", "80"), new XElement (ns + "SpreadWet", "20"),
					new XElement (ns + "ECMDate", now), new XElement (ns + "CellStrength", "2")));
				// Given 40000 because the new readings appear only when the app asks for device
				// info again.
				Session.Until (device, "txtLastTemp \"ROAD: 3.5 AIR: 1\"", 40000);
				Assert.Contains ("txtLastSpread \"DRY: 80 WET: 20\"", device.Screen);
				// Every device check box is expected to be drawn with the gpscheck button.
				foreach (var box in new[] { "chkGPS \"GPS\"", "chkTemp \"Temperature\"", "chkSpreader \"Spreader\"", "chkModem \"Modem\"", "chkEcm \"ECM\"" })
					Assert.Contains (box + " button gpscheck", device.Screen);
			}
		}

		[Fact]
		public void Menu_MessageLogsShowsMessage_LogoutRecordsOffDuty ()
		{
			// GetDriverEvents hands out the first queued message and removes it from the file, so
			// the first poll after login uses it up.
			Edit (f => Find (f, "Truck", "UnitNum", "T100").Element (ns + "Messages").Add (new XElement (ns + "string", "Plow Main Street first")));
			using (var device = Session.LogIn (new Device (Session.Commissioned (servers)), "Mel Menu")) {
				// Waits for the code-4 record that follows login before opening the menu.
				Assert.True (Hos (device, "Mel Menu", 4));
				device.Run ("wait 1000");
				// With every flag true in the data, the menu lists all items; the FlagsOff test
				// shows the reduced list.
				Assert.Contains ("[menu] Incident Report | Weather Report | Truck Status | Send Logs | Logout | Message Logs", device.Run ("menu"));
				device.Run ("menu Message Logs");
				Assert.Contains ("[dialog] Recent Messages \"Plow Main Street first", device.Screen);
				device.Run ("dialog Ok");
				device.Run ("menu Logout");
				Assert.Contains ("(MainLogin)", device.Screen);
				// Logging out is expected to add a code-1 record for the same driver.
				Assert.True (Hos (device, "Mel Menu", 1));
			}
		}

		[Fact]
		public void QueuedEventAndHosRecord_ReachFleet_QueueFilesDeleted ()
		{
			// Puts a serialized event into the app's Events queue folder before the device starts,
			// so only the app's own queue handling can send it.
			var storage = Session.Commissioned (servers);
			var events = Path.Combine (storage, "LORDEROServices/Events");
			Directory.CreateDirectory (events);
			using (var w = new StreamWriter (Path.Combine (events, "5_20260101120000000.xml")))
				new XmlSerializer (typeof (evntRecord)).Serialize (w, new evntRecord { eventTime = DateTime.UtcNow, EventType = 5, eventMessage = "Hard brake", truck = "T100" });
			using (var device = Session.LogIn (new Device (storage), "Eve Queue")) {
				// Once the login record has arrived, the queued event must already be in the data
				// file and both queue folders empty, with no further wait.
				Assert.True (Hos (device, "Eve Queue", 4));
				Assert.Contains ("<eventMessage>Hard brake</eventMessage>", File.ReadAllText (servers.DataFile));
				Assert.Empty (Directory.GetFiles (events));
				Assert.Empty (Directory.GetFiles (Path.Combine (storage, "LORDEROServices/HosEvents")));
			}
		}

		[Fact]
		public void StatusScreen_ShowsDeviceStates_BackYesLogsOut ()
		{
			using (var device = Session.LoggedIn (servers)) {
				device.Run ("start Status");
				Session.Until (device, "lastTemp \"ROAD: -5.5 AIR: -2\"");
				Assert.Contains ("[screen] Status (Status)", device.Screen);
				Assert.Contains ("modemBox \"Modem\" button tick", device.Screen);
				device.Run ("back");
				device.Run ("dialog Yes");
				Assert.Contains ("(MainLogin)", device.Screen);
			}
		}

		[Theory]
		[InlineData ("")]
		[InlineData ("000000000000000;1001;DEMO;DEMOUSER;5001;cam;0;1")]
		public void EmptyKeyOrKeyForAnotherImei_OpensSettings (string key)
		{
			// Fresh storage that is never commissioned, holding only the key file written below.
			var storage = Session.NewStorage ();
			Directory.CreateDirectory (Path.Combine (storage, "LORDEROServices/Keys"));
			// An empty key is written as a lone newline, and the other case as an encrypted key;
			// either way the app must end on Settings.
			File.WriteAllText (Path.Combine (storage, "LORDEROServices/Keys/k.txt"), key == "" ? "\n" : CryptoEngine.Encrypt (key, true));
			using (var device = new Device (storage))
				Session.Until (device, "(Settings)");
		}

		[Fact]
		public void EmptyDriverName_ShowsAlert_StaysOnLogin ()
		{
			using (var device = new Device (Session.Commissioned (servers))) {
				Session.Until (device, "(MainLogin)");
				device.Run ("tap btnLogin");
				Assert.Contains ("[dialog] Login \"Please enter the driver name\"", device.Screen);
				device.Run ("dialog Ok");
				// The pause gives any delayed navigation time to happen before checking that the
				// login screen stays.
				device.Run ("wait 1000");
				Assert.StartsWith ("[screen] Login (MainLogin)", device.Screen);
			}
		}

		[Fact]
		public void FlagsOff_MenuHidesItems_FrameTapTakesPictureOnlyWhileCharging ()
		{
			var flags = new[] { "ICReporting", "WeatherReports", "TruckStatus", "CamPerms" };
			// Changes only the first element of each name in the file. The finally block sets them
			// back to true, because the data file is shared and the other tests expect every flag
			// on.
			Edit (f => { foreach (var n in flags) f.Descendants (ns + n).First ().Value = "false"; });
			try {
				using (var device = Session.LoggedIn (servers)) {
					Assert.Contains ("[menu] Send Logs | Logout | Message Logs", device.Run ("menu"));
					// With these flags off, a frame tap does not open Camera Setup as in the
					// picture tests, and without a charger no picture is taken within the 3500
					// wait.
					device.Run ("tap frame");
					device.Run ("wait 3500");
					Assert.Contains ("txtStatus \"Route: N/A Pic:0\"", device.Screen);
					// The same tap on charger power takes a picture.
					device.Run ("power on");
					device.Run ("tap frame");
					Session.Until (device, "txtStatus \"Route: N/A Pic:1\"");
				}
			} finally {
				Edit (f => { foreach (var n in flags) f.Descendants (ns + n).First ().Value = "true"; });
			}
		}

		[Fact]
		public void ResumeWithoutSession_SendsToLogin ()
		{
			using (var device = new Device (Session.Commissioned (servers))) {
				// Opens the main screen directly, with no login done first.
				device.Run ("start MainActivity");
				Assert.StartsWith ("[screen] Login (MainLogin)", device.Screen);
			}
		}
	}
}
