// The layout inflater: Resources/layout/<Name>.axml to views, widgets by their Android names, custom views by .NET type name.
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;

namespace DeviceHost
{
	public static class Inflater
	{
		static readonly XNamespace A = "http://schemas.android.com/apk/res/android";
		static readonly string[] prefixes = { "Android.Widget.", "Android.Webkit.", "Android.Views." };

		public static View Inflate (int layoutId, Context context)
		{
			var name = Res.Name (layoutId, "Layout") ?? throw new Android.Content.Res.Resources.NotFoundException ($"Resource ID #0x{layoutId:x}");
			var file = Res.File ("layout", name) ?? throw new Android.Content.Res.Resources.NotFoundException ($"Resource ID #0x{layoutId:x} (layout {name}: no Resources/layout/{name}.axml)");
			return Create (XDocument.Load (file).Root, context);
		}

		static View Create (XElement e, Context context)
		{
			var tag = e.Name.LocalName;
			// A dotted tag is looked up case-insensitively in every loaded assembly, where Android
			// loads the class by its exact name.
			var type = tag.Contains (".")
				? AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (tag, false, true)).FirstOrDefault (t => t != null)
				: prefixes.Select (p => typeof (View).Assembly.GetType (p + tag)).FirstOrDefault (t => t != null);
			var ctor = type?.GetConstructor (new [] { typeof (Context) });
			if (ctor == null || !typeof (View).IsAssignableFrom (type))
				throw new InflateException ($"Binary XML file: Error inflating class {tag}");
			var v = (View)ctor.Invoke (new object [] { context });
			foreach (var at in e.Attributes ())
				Apply (v, at.Name == A + at.Name.LocalName ? at.Name.LocalName : "", at.Value);
			foreach (var c in e.Elements ())
				((ViewGroup)v).AddView (Create (c, context));
			return v;
		}

		static void Apply (View v, string attr, string value)
		{
			if (value.StartsWith ("@") && !value.StartsWith ("@+") && !value.StartsWith ("@android:") && attr != "id") {
				var parts = value.Substring (1).Split ('/');
				var id = Res.Id (char.ToUpperInvariant (parts [0] [0]) + parts [0].Substring (1), parts [1]);
				if (parts [0] != "id")
					Res.Check (id, parts [0]);
			}
			// Only id, text, visibility, enabled and entries take effect; every other attribute,
			// layout sizes and margins included, is read for its resource check and then ignored,
			// unlike Android's inflater.
			switch (attr) {
			case "id":
				v.Id = value.StartsWith ("@android:id/") ? Framework (value.Substring (12)) : Res.Id ("Id", value.Substring (value.IndexOf ('/') + 1));
				break;
			case "text" when v is TextView t:
				t.Text = value.StartsWith ("@string/") ? Res.Element ("string", value.Substring (8)).Value : value;
				break;
			case "visibility":
				v.Visibility = value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;
				break;
			case "enabled":
				v.Enabled = value != "false";
				break;
			case "entries" when v is AdapterView a:
				a.Adapter = new ArrayAdapter (v.Context, Android.Resource.Layout.SimpleSpinnerItem, Res.Element ("array", value.Substring (7)).Elements ().Select (i => i.Value).ToArray ());
				break;
			}
		}

		static int Framework (string name) => (int)typeof (Android.Resource.Id).GetFields ().First (f => string.Equals (f.Name, name.Replace ("_", ""), StringComparison.OrdinalIgnoreCase)).GetValue (null);
	}
}

namespace Android.Views
{
	public class InflateException : Java.Lang.RuntimeException
	{
		public InflateException (string message) : base (message) { }
	}
}
