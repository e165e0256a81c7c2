// The app's resources as the device finds them: Resource constants by reflection, files under Resources/, values/*.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace DeviceHost
{
	public static class Res
	{
		static Type resource;
		static List<XElement> values;

		/// <summary>The app's Resource class: the one with nested Layout and Id classes.</summary>
		internal static Type Resource => resource ?? (resource = Host.App.GetTypes ().First (t => t.Name == "Resource" && t.GetNestedType ("Layout") != null && t.GetNestedType ("Id") != null));

		static IEnumerable<FieldInfo> Fields (Type owner, string kind) => owner.GetNestedType (kind)?.GetFields (BindingFlags.Public | BindingFlags.Static) ?? new FieldInfo [0];

		/// <summary>The constant's name in Resource.&lt;kind&gt; (kind as "Layout", "Id"...), "android:" and its name for a framework id, or null.</summary>
		public static string Name (int id, string kind)
		{
			var name = Fields (IsFramework (id) ? typeof (Android.Resource) : Resource, kind).FirstOrDefault (f => f.FieldType == typeof (int) && (int)f.GetValue (null) == id)?.Name;
			return name != null && IsFramework (id) ? "android:" + name : name;
		}

		/// <summary>Resource.&lt;kind&gt;.&lt;name&gt;; a name the app does not define fails as aapt would.</summary>
		public static int Id (string kind, string name)
		{
			var f = Fields (Resource, kind).FirstOrDefault (x => x.Name == name.Replace ('.', '_'));
			if (f == null)
				throw new InvalidOperationException ($"No resource found that matches the given name ({kind.ToLowerInvariant ()} '{name}'): Resource.{kind}.{name} is missing");
			return (int)f.GetValue (null);
		}

		internal static bool IsFramework (int id) => (id >> 24) == 0x01;

		/// <summary>An app resource that a call names must exist under Resources/, or the call fails as on Android.</summary>
		public static int Check (int id, string type)
		{
			if (IsFramework (id))
				return id;
			var kind = char.ToUpperInvariant (type [0]) + type.Substring (1);
			var name = Name (id, kind);
			bool found = name != null && (type == "drawable" || type == "layout" || type == "raw" ? File (type, name) != null : Element (type, name) != null);
			if (!found)
				throw new Android.Content.Res.Resources.NotFoundException ($"Resource ID #0x{id:x}" + (name == null ? "" : $" ({type} {name} has no file in Resources/)"));
			return id;
		}

		/// <summary>Resources/&lt;type&gt;*/&lt;name&gt;.*, or null.</summary>
		public static string File (string type, string name)
		{
			if (!Directory.Exists (Host.ResourcesDir))
				return null;
			return Directory.GetDirectories (Host.ResourcesDir, type + "*").SelectMany (Directory.GetFiles)
				.FirstOrDefault (f => string.Equals (Path.GetFileNameWithoutExtension (f), name, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>The element of values/*.xml that defines &lt;type name="name"&gt; (arrays: string-array, integer-array, array).</summary>
		public static XElement Element (string type, string name)
		{
			if (values == null) {
				var dir = Path.Combine (Host.ResourcesDir, "values");
				values = (Directory.Exists (dir) ? Directory.GetFiles (dir, "*.xml") : new string [0])
					.SelectMany (f => XDocument.Load (f).Root.Elements ()).ToList ();
			}
			return values.FirstOrDefault (e => (e.Name.LocalName == type || type == "array" && e.Name.LocalName.EndsWith ("-array"))
				&& ((string)e.Attribute ("name"))?.Replace ('.', '_') == name.Replace ('.', '_'));
		}
	}
}
