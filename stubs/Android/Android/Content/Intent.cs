// Stands in for android.content.Intent and BroadcastReceiver: what to start or broadcast, with extras.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Content
{
	public class Intent : Java.Lang.Object
	{
		public const string ActionDial = "android.intent.action.DIAL",
			ActionPowerConnected = "android.intent.action.ACTION_POWER_CONNECTED",
			ActionPowerDisconnected = "android.intent.action.ACTION_POWER_DISCONNECTED";

		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		/// <summary>
		/// packageContext is ignored in this stub and only the type is kept, while Android takes
		/// the component's package from it.
		/// </summary>
		public Intent (Context packageContext, Type type) { Component = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public Type Component { get; set; }
		internal readonly Dictionary<string, IParcelable> Extras = new Dictionary<string, IParcelable> ();

		public Intent PutExtra (string name, IParcelable value)
		{
			Extras [name] = value;
			return this;
		}
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute
	{
		public IntentFilterAttribute (string[] actions) { Actions = actions; }
		public string[] Actions { get; }
	}
}

namespace Android.OS
{
	public interface IParcelable { }
}
