/*
 * Writes DCD status files in the binary layout the reader expects and checks how they are decoded.
 * The reader is tested in two ways: by calling ReadUsbService's private ReadUsbStatus on a temp
 * folder, and end to end on a simulated device whose screens show the decoded values. Dcd builds
 * the files, TruckStatusTests reaches the service by reflection, and TruckStatusDeviceTests logs
 * in through Session against the shared servers fixture. DCDstatus and Connections are static, so
 * each test sets the values it later asserts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using JalriZo;
using JalriZo.WebService;
using Launcher;
using Xunit;

namespace JalriZo.Tests
{
// Status files as the DCD writes them: 18 bytes (or `length`), two leading bytes, then the fields from byte 2.
static class Dcd
{
	public static string Dir(string storage) => Path.Combine(storage, "LORDEROServices/DCDstatus");

	public static void Put(string dir, string name, Action<BinaryWriter> fields, int length = 18)
	{
		// BinaryWriter writes little-endian and writes each char 'Y' as one byte. The leading
		// short fills the two leading bytes, and SetLength pads the file with zeros or cuts it to
		// length. A length of 17 therefore gives a short file.
		var ms = new MemoryStream();
		var w = new BinaryWriter(ms);
		w.Write((short)0);
		fields(w);
		ms.SetLength(length);
		Directory.CreateDirectory(dir);
		File.WriteAllBytes(Path.Combine(dir, name), ms.ToArray());
	}

	// Plow and wing down (aux 5), spreader online and spreading, surface -5.5 / air -2.0, ECM at `speed` and 1500 RPM, cell up.
	public static void Truck(string dir, int speed = 42)
	{
		// Bits 3 decode as plow and wing down with tow up, and the byte after them becomes AuxIO
		// 5.
		Plow(dir, 3);
		Put(dir, "Spreader.bin", w => w.Write("YY".ToCharArray()));
		// Temperatures are shorts in tenths of a degree, so -55 decodes to -5.5 and -20 decodes to
		// -2.0.
		Put(dir, "Temp.bin", w => { w.Write('Y'); w.Write((short)-55); w.Write((short)-20); });
		Engine(dir, speed);
		Put(dir, "cell.bin", w => { w.Write("YY".ToCharArray()); w.Write((byte)3); });
	}

	public static void Plow(string dir, byte bits, int length = 18) => Put(dir, "plow.bin", w => { w.Write(bits); w.Write((byte)5); }, length);
	/// <summary>
	/// 'Y' marks the ECM online, and the byte 1 after it decodes as hardBrake. Speed is written as
	/// a single byte, so only 0–255 survive, and RPM is a ushort.
	/// </summary>
	public static void Engine(string dir, int speed) => Put(dir, "Engine.bin", w => { w.Write('Y'); w.Write((byte)1); w.Write((byte)speed); w.Write((ushort)1500); });
	// Course 180 (sent as 90), 30 km/h, 44.0015 -79.45, ignition on, handcode 7002 (truck T200).
	public static void Gps(string dir) => Put(dir, "GPS.bin", w => { w.Write('Y'); w.Write((byte)90); w.Write((byte)30); w.Write(440015000); w.Write(-794500000); w.Write('Y'); w.Write((ushort)7002); });
}

// ReadUsbService's decoding rules, on a folder of its own.
public class TruckStatusTests
{
	static TruckStatusTests()
	{
		if (Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") == null)
			Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", Path.Combine(Path.GetTempPath(), "lordero-lib-" + Guid.NewGuid().ToString("N")));
	}

	/// <summary>
	/// Each test gets its own folder name, and the folder is created by the first Put.
	/// </summary>
	static string Dir() => Path.Combine(Path.GetTempPath(), "lordero-dcd-" + Guid.NewGuid().ToString("N"));

	static Action Reader(string dir)
	{
		var service = new ReadUsbService();
		// The private documentsPath is set, with a trailing slash, before the first read pass.
		typeof(ReadUsbService).GetField("documentsPath", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(service, dir + "/");
		var read = typeof(ReadUsbService).GetMethod("ReadUsbStatus", BindingFlags.NonPublic | BindingFlags.Instance);
		// Every call runs one ReadUsbStatus pass on the same service instance, so what earlier
		// passes read carries over to later ones.
		return () => read.Invoke(service, null);
	}

	[Fact]
	public void EachFile_DecodesItsFields()
	{
		var dir = Dir();
		Dcd.Truck(dir);
		Dcd.Gps(dir);
		Reader(dir)();
		Assert.Equal(42, DCDstatus.vehicleSpeed);
		Assert.Equal((true, true, false, (byte)5), (DCDstatus.plowDown, DCDstatus.wingDown, DCDstatus.towDown, DCDstatus.AuxIO));
		Assert.Equal((true, true), (DCDstatus.spreadOnline, DCDstatus.spreading));
		Assert.Equal((true, -5.5, -2.0), (DCDstatus.tempOnline, DCDstatus.surfaceTemp, DCDstatus.airTemp));
		Assert.Equal((true, true, 1500), (DCDstatus.ecmOnline, DCDstatus.hardBrake, DCDstatus.engineRPM));
		Assert.Equal((true, 180, 30, 44.0015, -79.45, true, 7002), (DCDstatus.GPSOnline, DCDstatus.COG, DCDstatus.SOG, DCDstatus.Latitude, DCDstatus.Longitude, DCDstatus.IgnitionOn, DCDstatus.dcdHandcode));
		Assert.Equal((true, true, 3), (DCDstatus.cellOnline, DCDstatus.connectedToServer, DCDstatus.signalStrength));
	}

	[Fact]
	public void UnchangedFileReadOnce_ShortFileIgnored_RewrittenFileReadAgain()
	{
		var dir = Dir();
		var read = Reader(dir);
		// The short pause gives each rewrite a later write time than the one before.
		Action<short, int> temp = (air, length) => { Thread.Sleep(30); Dcd.Put(dir, "Temp.bin", w => { w.Write('Y'); w.Write((short)0); w.Write(air); }, length); };
		temp(-20, 18);
		read();
		// airTemp is overwritten by hand, and the second read leaves it at 9, which shows the
		// unchanged file was not decoded again.
		DCDstatus.airTemp = 9;
		read();
		Assert.Equal(9, DCDstatus.airTemp);
		// The new 17-byte file is ignored, while the following 18-byte rewrite decodes -40 as
		// -4.0.
		temp(-30, 17);
		read();
		Assert.Equal(9, DCDstatus.airTemp);
		temp(-40, 18);
		read();
		Assert.Equal(-4.0, DCDstatus.airTemp);
	}

	[Fact]
	public void Handcode_SwitchesToListedTruck_OnlyWhenItChanges()
	{
		var dir = Dir();
		var read = Reader(dir);
		Action<int> handcode = code => { Thread.Sleep(30); Dcd.Put(dir, "handcode.bin", w => w.Write((ushort)code)); };
		// DevId links a handcode to a truck, so 7002 selects T200.
		Connections.VehicleList = new List<Vehicle> { new Vehicle { UnitNum = "T100", DevId = 7001 }, new Vehicle { UnitNum = "T200", DevId = 7002 } };
		Connections.truck = "T100";
		// Clearing lastHandCode makes the first 7002 count as a change.
		DCDstatus.lastHandCode = 0;
		handcode(7002);
		read();
		Assert.Equal("T200", Connections.truck);
		// The truck is set back by hand, and reading the same handcode again must not switch it.
		Connections.truck = "T100";
		handcode(7002);
		read();
		Assert.Equal("T100", Connections.truck);
		// 9999 matches no vehicle: dcdHandcode still updates, but the truck stays as it was.
		handcode(9999);
		read();
		Assert.Equal((9999, "T100"), (DCDstatus.dcdHandcode, Connections.truck));
	}
}

// The jobs on the device, with status files written into its storage.
[Collection("servers")]
public class TruckStatusDeviceTests
{
	readonly Servers servers;
	public TruckStatusDeviceTests(Servers servers) { this.servers = servers; }

	/// <summary>
	/// Finds the first screen line that contains the id as a whole word, either between spaces or
	/// at the end of the line.
	/// </summary>
	static string Line(Device device, string id) => device.Screen.Split('\n').Select(l => l.Trim()).First(l => l.Contains(" " + id + " ") || l.EndsWith(" " + id));

	// The DCD folder exists before login; the GPS file (handcode 7002) comes after, once login has loaded the vehicle list.
	static Device LoggedIn(Servers servers, Action<string> files, params string[] preBoot)
	{
		var storage = Session.Commissioned(servers);
		files(Dcd.Dir(storage));
		var device = Session.LogIn(new Device(storage, preBoot));
		Dcd.Gps(Dcd.Dir(storage));
		return device;
	}

	[Fact]
	public void StatusFiles_ShowOnStatusTab_AndTruckStatus()
	{
		string dir = null;
		using (var device = LoggedIn(servers, d => Dcd.Truck(dir = d), "power on")) {
			// The GPS box is checked only after the GPS file written after login has been read.
			Session.Until(device, "chkGPS \"GPS\" checked");
			Assert.Equal(new[] { "CheckBox chkPlow \"Plow\"", "CheckBox chkWing \"Wing\"", "CheckBox chkTow \"Tow\" checked", "CheckBox chkSpreader \"Spreader\" checked", "CheckBox chkSpreading \"Spreading\" checked",
				"TextView txtLastTemp \"Air:-2 Surface:-5.5\"", "CheckBox chkModem \"Modem\" checked", "CheckBox chkEcm \"ECM\" checked" },
				new[] { "chkPlow", "chkWing", "chkTow", "chkSpreader", "chkSpreading", "txtLastTemp", "chkModem", "chkEcm" }.Select(id => Line(device, id)));
			device.Run("menu Truck Status");
			Session.Until(device, "\"Truck: T200\"");
			Assert.Contains("CheckBox ecm \"ECM Speed: 42 RPM: 1500\" checked", device.Screen);
			Assert.Contains("CheckBox gps \"GPS 44.0015, -79.45 Course: 180 Speed: 30\" checked", device.Screen);
			device.Run("back");
			// Rewriting plow.bin with bits 4 changes both the plow box and the tow box.
			Dcd.Plow(dir, 4);
			Session.Until(device, "chkPlow \"Plow\" checked");
			Assert.Equal("CheckBox chkTow \"Tow\"", Line(device, "chkTow"));
			// A 17-byte plow file is ignored, so after the wait both boxes keep their last state.
			Dcd.Plow(dir, 1, 17);
			device.Run("wait 2500");
			Assert.Equal(new[] { "CheckBox chkPlow \"Plow\" checked", "CheckBox chkTow \"Tow\"" }, new[] { Line(device, "chkPlow"), Line(device, "chkTow") });
			// Power off clears the GPS, temperature, spreader and ECM indications.
			device.Run("power off");
			Session.Until(device, "chkTow \"Tow\" checked");
			Assert.Equal(new[] { "CheckBox chkGPS \"GPS\"", "TextView txtLastTemp \"\"", "CheckBox chkSpreader \"Spreader\"", "CheckBox chkEcm \"ECM\"" },
				new[] { "chkGPS", "txtLastTemp", "chkSpreader", "chkEcm" }.Select(id => Line(device, id)));
		}
	}

	[Fact]
	public void SpeedOver9_IgnoresTaps_NoLogoutFrom9()
	{
		string dir = null;
		// At speed 10, taps are ignored: the map stays hidden and back gives no dialog. At 9, taps
		// work again but back still gives no dialog. Only at 8 does back offer logout.
		using (var device = LoggedIn(servers, d => Dcd.Engine(dir = d, 10))) {
			device.Run("tap btnGps");
			Assert.Equal("TableLayout tblMap gone", Line(device, "tblMap"));
			Assert.DoesNotContain("[dialog]", device.Run("back"));
			Dcd.Engine(dir, 9);
			// The wait gives the reader time to pick up the rewritten Engine file.
			device.Run("wait 1500");
			device.Run("tap btnGps");
			Assert.Equal("TableLayout tblMap", Line(device, "tblMap"));
			Assert.DoesNotContain("[dialog]", device.Run("back"));
			Dcd.Engine(dir, 8);
			device.Run("wait 1500");
			Assert.Contains("[dialog] Logout?", device.Run("back"));
		}
	}

	[Fact]
	public void TruckStatus_WithoutDcdFolder_ShowsFleetServiceValues()
	{
		// No DCD folder is written here, so Truck Status shows the values held by the fleet
		// service.
		using (var device = Session.LoggedIn(servers)) {
			device.Run("menu Truck Status");
			Session.Until(device, "\"Handcode: 7001\"");
			foreach (var line in new[] { "Plow \"Plow Down\" checked", "spreader \"Spreader DRY: 120 WET: 30\"", "temperature \"Road: -5.5 Air: -2\"", "ecm \"ECM Speed: 35 RPM: 1400\"",
				"gps \"GPS 44.0015, -79.45 Course: 0 Speed: 35\"", "gpsStatus \"Ignition On\" checked", "modem \"Modem\" checked", "modemCell \"Cell: 3\" checked" })
				Assert.Contains("CheckBox " + line, device.Screen);
			device.Run("back");
			Assert.Contains("(MainActivity)", device.Screen);
		}
	}

	[Fact]
	public void StatusScreen_FleetFault_ShowsChecksFailed_ThenRefreshesAgain()
	{
		using (var device = Session.LoggedIn(servers)) {
			// While the fleet service fails, the Temperature box shows the delete icon. After the
			// service recovers, the screen must refresh to a tick within the longer timeout.
			servers.WhileFleetFails(() => {
				device.Run("start Status");
				Session.Until(device, "TemperatureBox \"Temperature\" button android:IcDelete");
			});
			Session.Until(device, "TemperatureBox \"Temperature\" button tick", 40000);
		}
	}

	[Fact]
	public void BrockRoad_DiagReportAndLogout()
	{
		using (var device = Session.LoggedIn(servers)) {
			device.Run("start BrockRoadMain");
			device.Run("tap btnDiag");
			Assert.Contains("(TruckDiag)", device.Screen);
			device.Run("back");
			device.Run("tap btnReport");
			Assert.Contains("(LorderoReport)", device.Screen);
			device.Run("back");
			// Back on this main screen offers logout. Answering No keeps the session, while the
			// logout button answered Yes returns to the login screen.
			Assert.Contains("[dialog] Logout? \"Would You Like to Logout?\"", device.Run("back"));
			device.Run("dialog No");
			device.Run("tap btnLogout");
			device.Run("dialog Yes");
			Session.Until(device, "(MainLogin)");
		}
	}
}
}
