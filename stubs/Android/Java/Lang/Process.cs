// Stands in for java.lang.ProcessBuilder and java.lang.Process: runs a program of the host.
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;

namespace Java.Lang
{
	public class ProcessBuilder : Object
	{
		readonly string[] command;
		public ProcessBuilder (params string[] command) { this.command = command; }

		public Process Start ()
		{
			// Joins the arguments into one line with spaces, whereas ProcessBuilder passes each
			// argument separately.
			var info = new ProcessStartInfo (command [0], string.Join (" ", command.Skip (1))) { UseShellExecute = false, RedirectStandardOutput = true };
			try {
				return new Process (System.Diagnostics.Process.Start (info));
			} catch (Win32Exception e) {
				throw new Java.IO.IOException ($"Cannot run program \"{command [0]}\": {e.Message}");
			}
		}
	}

	public class Process : Object
	{
		readonly System.Diagnostics.Process p;
		internal Process (System.Diagnostics.Process p) { this.p = p; }
		public System.IO.Stream InputStream => p.StandardOutput.BaseStream;
	}
}
