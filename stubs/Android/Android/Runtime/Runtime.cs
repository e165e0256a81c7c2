// Stands in for Android.Runtime: the resource id manager and the binding attributes the app names.
using System;
using System.Reflection;

namespace Android.Runtime
{
	public static class ResourceIdManager
	{
		static bool done;
		/// <summary>Once, the app's Resource.UpdateIdValues: library resource ids take the app's values.</summary>
		public static void UpdateIdValues ()
		{
			if (done || DeviceHost.Host.App == null)
				return;
			done = true;
			DeviceHost.Res.Resource.GetMethod ("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)?.Invoke (null, null);
		}
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class GeneratedEnumAttribute : Attribute { }
}
