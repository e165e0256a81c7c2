/*
 * Boots the app on a simulated Device that is driven by text commands, starting from a storage
 * folder that already holds an encrypted key file. The key file lets startup go through the splash
 * screen to login. The tests check the screens shown, the config and online files written at
 * start, and how the splash waits when there is no signal.
 */
using System;
using System.IO;
using Launcher;
using Xunit;

public class StartTests
{
	// A storage folder of a commissioned device (the stand-in's IMEI), so the login screen stays in front.
	static string Commissioned ()
	{
		var storage = Path.Combine (Path.GetTempPath (), "lordero-test-" + Guid.NewGuid ().ToString ("N"));
		Directory.CreateDirectory (Path.Combine (storage, "LORDEROServices/Keys"));
		// The key record is a semicolon-separated line encrypted with CryptoEngine, and its DEMO
		// field appears again at the start of the config.txt that startup writes.
		File.WriteAllText (Path.Combine (storage, "LORDEROServices/Keys/k.txt"), JalriZo.CryptoEngine.Encrypt ("356938035643809;7;DEMO;U1;5;cam;0;1", true));
		return storage;
	}

	[Fact]
	public void Start_ShowsSplash_WritesConfigAndOnline_ThenLogin ()
	{
		var storage = Commissioned ();
		using (var device = new Device (storage)) {
			Assert.StartsWith ("[screen] Lordero Go (Splash)", device.Screen);
			device.Run ("wait 4000");
			Assert.Contains ("(MainLogin)", device.Run ("screen"));
		}
		// These checks run after the device is disposed, so the config and online files written at
		// start stay on disk.
		Assert.Equal ("DEMO,sampledepot", File.ReadAllText (Path.Combine (storage, "LORDEROServices/Config/config.txt")));
		Assert.True (File.Exists (Path.Combine (storage, "LORDEROServices/online.bin")));
	}

	[Fact]
	public void Start_WithoutSignal_WaitsOnConnectingUntilSignal ()
	{
		// The extra argument is a command applied before boot, so the device starts with no
		// signal.
		using (var device = new Device (Commissioned (), "signal 0")) {
			device.Run ("wait 3500");
			Assert.Contains ("(Splash)", device.Screen);
			Assert.Contains ("[dialog] \"Connecting to Service Provider....\"", device.Screen);
			// the splash resumed while still waiting, and again after login opened, opens login once
			device.Run ("start MainLogin");
			Assert.DoesNotContain ("[crash]", device.Run ("back"));
			// Once the signal returns, the waiting splash moves on to login.
			device.Run ("signal 3");
			device.Run ("wait 4000");
			Assert.Contains ("(MainLogin)", device.Screen);
			device.Run ("back");
			device.Run ("wait 7000");
			// After login was opened, going back to the splash must not show the connecting dialog
			// again.
			var back = device.Run ("back");
			Assert.Contains ("(Splash)", back);
			Assert.DoesNotContain ("Connecting", back);
		}
	}
}
