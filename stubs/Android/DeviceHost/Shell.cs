// The device shell: reads commands one a line, acts on the device as a person would, prints the screen after each.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace DeviceHost
{
	public static class Shell
	{
		/// <summary>Printed after each command's output in --api mode only (the test Device reads up to it).</summary>
		public const string EndMarker = "[end-of-command]";
		static readonly CultureInfo inv = CultureInfo.InvariantCulture;

		/// <summary>
		/// Runs the shell. Pre-boot: leading `signal`/`power` lines, before any other command, apply before the
		/// MainLauncher activity starts (so `signal 0` as the first script line boots with no signal). The device
		/// boots at the first other line, at the end of input, or (not in --api mode) after a second without input.
		/// </summary>
		public static void Run (Assembly app, TextReader input, bool api)
		{
			Host.Boot (app);
			var lines = new BlockingCollection<string> ();
			new Thread (() => {
				for (string l; (l = input.ReadLine ()) != null;)
					if (l.Trim () != "")
						lines.Add (l.Trim ());
				lines.CompleteAdding ();
			}) { IsBackground = true }.Start ();
			bool booted = false;
			while (true) {
				string line = null;
				var idleSince = DateTime.UtcNow;
				while (!lines.IsCompleted && !lines.TryTake (out line, 20)) {
					Host.Pump (0);
					if (!booted && !api && (DateTime.UtcNow - idleSince).TotalSeconds >= 1)
						break;
				}
				var verb = line?.Split (' ') [0];
				if (!booted && (verb == "signal" || verb == "power")) {
					Host.Print ("> " + line);
					Do (line);
					End (api);
					continue;
				}
				if (!booted) {
					booted = true;
					var main = app.GetTypes ().FirstOrDefault (t => Host.ActivityInfo (t)?.MainLauncher == true);
					if (main != null)
						Host.Activities.Start (new Intent (Host.AppContext, main), null, null, -1);
					Host.Pump (-1);
					Screen.Print ();
				}
				if (line == null) {
					if (lines.IsCompleted)
						return;
					continue;
				}
				Host.Print ("> " + line);
				if (line == "quit") {
					End (api);
					return;
				}
				Do (line);
				Host.Pump (-1);
				Screen.Print ();
				End (api);
			}
		}

		static void End (bool api)
		{
			if (api)
				Host.Print (EndMarker);
		}

		/// <summary>Runs a command: the shell's own checks first, then what it does to the device, where an exception is the app's crash.</summary>
		static void Do (string line)
		{
			Action act;
			try {
				act = Parse (line);
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is OverflowException) {
				Host.Print ("[shell] cannot read: " + line);
				return;
			}
			if (act != null)
				Host.Run (act);
		}

		static Action Parse (string line)
		{
			var w = line.Split (new [] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			var rest = line.Split (new [] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries).ElementAtOrDefault (2)?.Trim () ?? "";
			var top = Host.Foreground;
			var dialog = Screen.Dialogs (top).LastOrDefault ();
			switch (w [0]) {
			case "tap":
			case "hold":
			case "type":
			case "pick":
			case "sign":
				var v = FindView (w [0] == "tap" || w [0] == "hold" ? line.Substring (w [0].Length).Trim () : w [1]);
				if (v == null)
					return null;
				if (dialog != null)
					return Say ("a dialog is open: use dialog <button>");
				Action touch;
				if (w [0] == "tap" || w [0] == "hold")
					touch = () => v.HostTouch (w [0] == "hold");
				else if (w [0] == "type" && v is EditText t)
					touch = () => { if (t.Enabled) t.Text = rest; };
				else if (w [0] == "pick" && v is AdapterView a) {
					int n = int.Parse (rest);
					touch = () => { if (a.Enabled) a.SetSelection (n); };
				} else if (w [0] == "sign" && v is SignaturePad.SignaturePadView pad) {
					var stroke = rest.Split (' ').Select (p => p.Split (',')).Select (p => new PointF (float.Parse (p [0], inv), float.Parse (p [1], inv))).ToList ();
					touch = () => pad.HostSign (stroke);
				} else
					return Say ($"{w [0]}: {w [1]} is a {v.GetType ().Name}");
				return () => top.DispatchTouchEvent (new MotionEvent (touch));
			case "back":
				if (dialog != null)
					return () => { if (dialog.Cancelable) dialog.Dismiss (); };
				return () => (top?.CurrentChild ?? top)?.OnBackPressed ();
			case "menu":
				if (top == null)
					return null;
				var title = line.Substring (4).Trim ();
				return () => {
					// The menu is built once per activity, and OnPrepareOptionsMenu is never
					// called, where Android calls it each time before the menu is shown.
					if (top.OptionsMenu == null) {
						var m = new Menu ();
						if (top.OnCreateOptionsMenu (m))
							top.OptionsMenu = m;
					}
					var items = top.OptionsMenu?.Items.OrderBy (i => i.order).Select (i => i.item).ToList () ?? new List<Menu.Item> ();
					var item = items.FirstOrDefault (i => string.Equals (i.Title, title, StringComparison.OrdinalIgnoreCase));
					if (title == "")
						Host.Print ("[menu] " + (items.Count == 0 ? "(none)" : string.Join (" | ", items.Select (i => i.Title))));
					else if (item == null)
						Host.Print ("[shell] no menu item " + title);
					else
						top.OnOptionsItemSelected (item);
				};
			case "dialog":
				var label = line.Substring (6).Trim ();
				return () => { if (dialog?.HostPress (label) != true) Host.Print ("[shell] no dialog button " + label); };
			case "date":
				var date = DateTime.ParseExact (w [1], "yyyy-MM-dd", inv);
				return dialog is DatePickerDialog dp ? () => dp.Date = date : Say ("no date picker open");
			case "time":
				var time = TimeSpan.ParseExact (w [1], "h\\:mm", inv);
				return dialog is TimePickerDialog tp ? () => { tp.Hour = time.Hours; tp.Minute = time.Minutes; } : Say ("no time picker open");
			case "gps":
				var f = w.Skip (3).Select (x => float.Parse (x, inv)).Concat (new float [3]).ToArray ();
				double lat = double.Parse (w [1], inv), lon = double.Parse (w [2], inv);
				return () => Android.Locations.LocationManager.HostFix (lat, lon, f [0], f [1], f [2]);
			case "signal":
				int level = int.Parse (w [1]);
				return () => Android.Telephony.TelephonyManager.HostSignal (level);
			case "power":
				var intent = new Intent (w [1] == "on" ? Intent.ActionPowerConnected : Intent.ActionPowerDisconnected);
				return () => Host.Receivers.Send (intent);
			case "start":
				var type = Host.Activities.Find (w [1]);
				if (type == null)
					return Say ($"Error: Activity class {w [1]} does not exist.");
				return () => Host.Activities.Start (new Intent (Host.AppContext, type), null, null, -1);
			case "wait":
				int ms = int.Parse (w [1]);
				return () => Host.Pump (ms);
			case "screen":
				return null;
			default:
				return Say ("unknown command " + w [0]);
			}
		}

		static Action Say (string text)
		{
			Host.Print ("[shell] " + text);
			return null;
		}

		/// <summary>A shown view of the foreground activity by its Resource.Id name, else by its text, else as Type#n (the n-th shown view of that type).</summary>
		static View FindView (string name)
		{
			var root = Host.Foreground?.Content;
			if (root == null || name == null) {
				Host.Print ("[shell] no view " + name);
				return null;
			}
			int id = 0, n = 0;
			try {
				id = Res.Id ("Id", name);
			} catch (InvalidOperationException) { }
			var typed = name.Split ('#');
			Predicate<View> match = id != 0 ? x => x.Id == id
				: typed.Length == 2 && int.TryParse (typed [1], out var nth) ? x => x.GetType ().Name == typed [0] && ++n == nth
				: (Predicate<View>)(x => x is TextView t && t.Text == name);
			var v = Host.Find (root, match, true);
			n = 0;
			if (v == null)
				Host.Print (Host.Find (root, match) == null ? "[shell] no view " + name : $"[shell] view {name} is not shown");
			return v;
		}
	}
}
