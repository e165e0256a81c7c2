// The screen printer: the foreground activity's title and view tree, one view a line indented by depth, then its open dialogs.
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Android.App;
using Android.Views;

namespace DeviceHost
{
	public static class Screen
	{
		public static void Print ()
		{
			var top = Host.Foreground;
			var sb = new StringBuilder ();
			if (top == null)
				sb.Append ("[screen] home (no activity)");
			else {
				sb.Append ($"[screen] {top.Title} ({top.GetType ().Name})");
				foreach (var c in top.Content.Children.ToArray ())
					Line (sb, c, 1);
				foreach (var d in Dialogs (top))
					sb.Append ("\n[dialog] ").Append (d.HostDescribe ()).Append (string.Concat (d.Buttons.Select (b => $" [{b.text}]")));
			}
			Host.Print (sb.ToString ());
		}

		static void Line (StringBuilder sb, View v, int depth)
		{
			sb.Append ('\n').Append (' ', depth * 2);
			if (v is FrameLayoutRoot r)
				sb.Append ("Activity ").Append (r.Context.GetType ().Name);
			else {
				sb.Append (v.GetType ().Name);
				var id = v.Id == 0 ? null : Res.Name (v.Id, "Id");
				if (id != null)
					sb.Append (' ').Append (id);
				var d = v.HostDescribe ();
				if (!string.IsNullOrEmpty (d))
					sb.Append (' ').Append (d);
			}
			if (!v.Enabled)
				sb.Append (" disabled");
			if (v.Visibility != ViewStates.Visible) {
				sb.Append (v.Visibility == ViewStates.Gone ? " gone" : " invisible");
				return;
			}
			if (v.HostBackground != null)
				sb.Append (" background ").Append (v.HostBackground);
			if (v is ViewGroup g)
				foreach (var c in g.Children.ToArray ())
					Line (sb, c, depth + 1);
		}

		/// <summary>Dialogs shown over this activity (or its embedded ones).</summary>
		internal static List<Dialog> Dialogs (Activity top)
		{
			lock (Dialog.Showing)
				return Dialog.Showing.Where (d => top != null && (d.Owner == top || d.Owner is Activity a && a.Parent == top)).ToList ();
		}
	}
}
