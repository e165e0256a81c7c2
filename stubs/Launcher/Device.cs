// The device for tests: runs the launcher as a child process in --api mode and drives it with shell commands, as a person would.
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Launcher
{
	public sealed class Device : IDisposable
	{
		readonly Process process;
		readonly BlockingCollection<string> output = new BlockingCollection<string> ();
		readonly StringBuilder errors = new StringBuilder ();

		/// <summary>Starts the device with its external storage in storageDir; preBootCommands (`signal`, `power`) apply before the app starts.</summary>
		public Device (string storageDir, params string[] preBootCommands)
		{
			Directory.CreateDirectory (storageDir);
			var exe = new Uri (typeof (Device).Assembly.CodeBase).LocalPath;
			var info = new ProcessStartInfo ("mono", $"--debug \"{exe}\" --api") {
				UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
			};
			info.EnvironmentVariables ["EXTERNAL_STORAGE"] = storageDir;
			process = Process.Start (info);
			process.OutputDataReceived += (s, e) => { if (e.Data == null) output.CompleteAdding (); else output.Add (e.Data); };
			process.ErrorDataReceived += (s, e) => { lock (errors) errors.AppendLine (e.Data); };
			process.BeginOutputReadLine ();
			process.BeginErrorReadLine ();
			foreach (var c in preBootCommands)
				Run (c);
			Run ("screen");
		}

		/// <summary>The last screen printed.</summary>
		public string Screen { get; private set; }

		/// <summary>Runs one shell command; returns what the device printed for it (echo, async lines, screen).</summary>
		public string Run (string command)
		{
			process.StandardInput.WriteLine (command);
			process.StandardInput.Flush ();
			var sb = new StringBuilder ();
			foreach (var line in output.GetConsumingEnumerable ()) {
				if (line == DeviceHost.Shell.EndMarker) {
					var text = sb.ToString ();
					var i = text.LastIndexOf ("[screen] ", StringComparison.Ordinal);
					if (i >= 0)
						Screen = text.Substring (i).TrimEnd ();
					return text;
				}
				sb.AppendLine (line);
			}
			process.WaitForExit ();
			lock (errors)
				throw new InvalidOperationException ("The device stopped:\n" + sb + errors);
		}

		public void Dispose ()
		{
			try {
				process.StandardInput.WriteLine ("quit");
				process.StandardInput.Close ();
			} catch (IOException) { }
			if (!process.WaitForExit (5000))
				process.Kill ();
			process.Dispose ();
		}
	}
}
