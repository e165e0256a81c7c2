// Stands in for android.content.Intent, IntentFilter and BroadcastReceiver: what to start or broadcast, with extras.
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

		public Intent () { }
		public Intent (string action) { Action = action; }
		public Intent (string action, Android.Net.Uri uri) { Action = action; Data = uri; }
		public Intent (Context packageContext, Type type) { Component = type; }

		public string Action { get; set; }
		public Android.Net.Uri Data { get; set; }
		public Type Component { get; set; }
		internal readonly Bundle Extras = new Bundle ();

		public Intent PutExtra (string name, IParcelable value)
		{
			Extras.Map [name] = value;
			return this;
		}
		internal object GetExtra (string name) => Extras.Map.TryGetValue (name, out var v) ? v : null;
	}

	public class IntentFilter : Java.Lang.Object
	{
		internal readonly List<string> Actions = new List<string> ();
		public IntentFilter () { }
		public IntentFilter (string action) { Actions.Add (action); }
		public void AddAction (string action) => Actions.Add (action);
	}

	public abstract class BroadcastReceiver : Java.Lang.Object
	{
		public abstract void OnReceive (Context context, Intent intent);
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class BroadcastReceiverAttribute : Attribute
	{
		public bool Enabled { get; set; } = true;
		public bool Exported { get; set; }
	}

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
