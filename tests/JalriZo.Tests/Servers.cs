/*
 * Runs the fleet service and, when its packages are installed, the object store as child
 * processes. Each gets a free loopback port and a new temp folder, and their URLs are published as
 * environment variables. The solution root is found by walking up from the test assembly's folder.
 * xUnit creates one Servers for the servers collection and disposes it after the collection's last
 * test, which kills the processes and deletes the folders.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace JalriZo.Tests
{
	// Starts the fleet-service stand-in and (when installed) the object store on free ports with temp dirs,
	// and points FLEETSERVICE_URL / OBJSTORE_URL at them for the Device processes.
	public class Servers : IDisposable
	{
		public readonly string Root, DataDir, DataFile, FleetUrl, ObjStoreUrl, StoreDir;
		readonly Process fleet, store;

		public Servers()
		{
			Root = Path.GetDirectoryName(new Uri(typeof(Servers).Assembly.CodeBase).LocalPath);
			while (!File.Exists(Path.Combine(Root, "JalriZo.slnx"))) Root = Path.GetDirectoryName(Root);
			DataDir = TempDir();
			DataFile = Path.Combine(DataDir, "fleet.xml");
			int port = FreePort();
			fleet = Start("dotnet", $"\"{Root}/stubs/FleetService/bin/Debug/net10.0/FleetService.dll\" --urls http://127.0.0.1:{port} --data \"{DataDir}\"", "listening");
			FleetUrl = $"http://127.0.0.1:{port}/webservice/main.asmx";
			Environment.SetEnvironmentVariable("FLEETSERVICE_URL", FleetUrl);
			// Without node_modules the store is not started, so StoreDir, ObjStoreUrl and
			// OBJSTORE_URL stay unset.
			if (Directory.Exists(Path.Combine(Root, "stubs/ObjectStore/node_modules")))
			{
				port = FreePort();
				store = Start("node", $"\"{Root}/stubs/ObjectStore/start.js\" \"{StoreDir = TempDir()}\" {port}", "listening on");
				ObjStoreUrl = $"http://127.0.0.1:{port}";
				Environment.SetEnvironmentVariable("OBJSTORE_URL", ObjStoreUrl);
			}
		}

		static string TempDir()
		{
			string dir = Path.Combine(Path.GetTempPath(), "jalrizo-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			return dir;
		}

		static int FreePort()
		{
			// Port 0 makes the system pick a free port, which is released again so the child can
			// bind it.
			var l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		Process Start(string file, string args, string ready)
		{
			var p = new Process { StartInfo = new ProcessStartInfo(file, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true, WorkingDirectory = Root } };
			var up = new ManualResetEventSlim();
			p.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains(ready)) up.Set(); };
			// stderr is read and discarded so the child never stalls on a full pipe.
			p.ErrorDataReceived += (s, e) => { };
			p.Start();
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			// A process that does not print its ready text within 60 seconds fails the fixture.
			if (!up.Wait(60000)) throw new Exception(file + " " + args + " did not start");
			return p;
		}

		/// <summary>Runs the steps while the fleet stand-in fails every call (its data file emptied), then restores it.</summary>
		public void WhileFleetFails(Action steps)
		{
			var data = File.ReadAllText(DataFile);
			try
			{
				// The finally block puts the saved text back even when the steps throw.
				File.WriteAllText(DataFile, "");
				steps();
			}
			finally
			{
				File.WriteAllText(DataFile, data);
			}
		}

		public void Dispose()
		{
			foreach (var p in new[] { fleet, store })
				if (p != null && !p.HasExited) { p.Kill(); p.WaitForExit(5000); }
			foreach (var d in new[] { DataDir, StoreDir })
				try { if (d != null) Directory.Delete(d, true); } catch (IOException) { }
		}
	}

	[CollectionDefinition("servers")]
	public class ServersCollection : ICollectionFixture<Servers> { }
}
