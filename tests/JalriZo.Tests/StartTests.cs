using System;
using System.IO;
using Launcher;
using Xunit;

public class StartTests
{
	static string Storage () => Path.Combine (Path.GetTempPath (), "lordero-test-" + Guid.NewGuid ().ToString ("N"));

	[Fact]
	public void Start_ShowsSplash_WritesConfigAndOnline_ThenLogin ()
	{
		var storage = Storage ();
		using (var device = new Device (storage)) {
			Assert.StartsWith ("[screen] Lordero Go (Splash)", device.Screen);
			device.Run ("wait 4000");
			Assert.Contains ("(MainLogin)", device.Run ("screen"));
		}
		Assert.Equal ("DEMO,sampledepot", File.ReadAllText (Path.Combine (storage, "LORDEROServices/Config/config.txt")));
		Assert.True (File.Exists (Path.Combine (storage, "LORDEROServices/online.bin")));
	}

	[Fact]
	public void Start_WithoutSignal_WaitsOnConnectingUntilSignal ()
	{
		using (var device = new Device (Storage (), "signal 0")) {
			device.Run ("wait 3500");
			Assert.Contains ("(Splash)", device.Screen);
			Assert.Contains ("[dialog] \"Connecting to Service Provider....\"", device.Screen);
			device.Run ("signal 3");
			device.Run ("wait 4000");
			Assert.Contains ("(MainLogin)", device.Screen);
		}
	}
}
