// The host's launcher: loads JalriZo.dll, starts its MainLauncher activity and runs the device shell
// on commands from the script file given, or from standard input. --api: the test Device's mode.
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Launcher
{
	static class Program
	{
		static void Main (string[] args)
		{
			var script = args.FirstOrDefault (a => a != "--api");
			var app = Assembly.LoadFrom (Path.Combine (AppDomain.CurrentDomain.BaseDirectory, "JalriZo.dll"));
			DeviceHost.Shell.Run (app, script == null ? Console.In : File.OpenText (script), args.Contains ("--api"));
			Environment.Exit (0);
		}
	}
}
