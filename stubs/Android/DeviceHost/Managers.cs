// The device's activity manager, service manager and broadcast dispatch, found by the app's attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Provider;
using Android.Views;

namespace DeviceHost
{
	public sealed class ActivityManager
	{
		internal readonly List<Activity> Stack = new List<Activity> ();
		public Activity Top { get { lock (Stack) return Stack.LastOrDefault (); } }

		public Type Find (string name) => Host.App.GetTypes ().FirstOrDefault (t => (t.Name == name || t.FullName == name) && Host.ActivityInfo (t) != null);

		/// <summary>startActivity: queued for the UI thread, from whichever thread asks.</summary>
		public void Start (Intent intent, Context from, Activity forResult, int requestCode) => Host.Post (() => Launch (intent, forResult, requestCode));

		void Launch (Intent intent, Activity forResult, int requestCode)
		{
			if (intent.Component == null) {
				Implicit (intent, forResult, requestCode);
				return;
			}
			var a = Create (intent);
			var icon = Host.ActivityInfo (intent.Component).Icon;
			if (icon != null)
				Res.Check (Res.Id ("Drawable", icon.Substring (icon.IndexOf ('/') + 1)), "drawable");
			var prev = Top;
			if (prev != null && prev.Resumed)
				Host.Run (prev.HostPause);
			lock (Stack)
				Stack.Add (a);
			Host.Run (a.HostCreate);
			if (!a.IsFinishing)
				Host.Run (a.HostResume);
			if (prev != null && !prev.IsFinishing && Host.ActivityInfo (prev.GetType ()).NoHistory)
				prev.Finish ();
		}

		/// <summary>An explicit intent's activity, as the manifest declares it.</summary>
		internal static Activity Create (Intent intent) => Host.ActivityInfo (intent.Component) != null ? (Activity)Activator.CreateInstance (intent.Component)
			: throw new ActivityNotFoundException ($"Unable to find explicit activity class {{{intent.Component.FullName}}}; have you declared this activity in your AndroidManifest.xml?");

		/// <summary>Intents for the device's own apps: the dialer and the camera.</summary>
		void Implicit (Intent intent, Activity caller, int requestCode)
		{
			if (intent.Action == Intent.ActionDial) {
				Host.Print ("[dial] " + intent.Data?.SchemeSpecificPart);
			} else if (intent.Action == MediaStore.ActionImageCapture) {
				if (caller.Resumed)
					Host.Run (caller.HostPause);
				var screen = Android.Content.Res.Resources.System.DisplayMetrics;
				// No camera app runs: a gray JPEG the size of the screen is written to the
				// ExtraOutput path, and the result comes back Ok at once with no data Intent.
				File.WriteAllBytes (((Android.Net.Uri)intent.Extras [MediaStore.ExtraOutput]).Path, Host.PlaceholderJpeg (screen.WidthPixels, screen.HeightPixels));
				Host.Run (() => caller.HostResult (requestCode, Result.Ok, null));
				if (caller == Top)
					Host.Run (caller.HostResume);
			} else
				throw new ActivityNotFoundException ($"No Activity found to handle Intent {{ act={intent.Action} }}");
		}

		/// <summary>A finished activity leaves the stack; the one below resumes if it was on top.</summary>
		internal void Remove (Activity a)
		{
			bool top = a == Top;
			lock (Stack)
				if (!Stack.Remove (a))
					return;
			if (a.Resumed)
				Host.Run (a.HostPause);
			Host.Run (a.HostDestroy);
			var next = Top;
			if (top && next != null && !next.Resumed)
				Host.Run (next.HostResume);
		}

		/// <summary>The layout pass of the foreground window.</summary>
		internal void Layout ()
		{
			var top = Top;
			if (top != null)
				Walk (top.Content);
		}

		static void Walk (View v)
		{
			if (v.Visibility == ViewStates.Gone)
				return;
			Host.Run (v.HostLayout);
			if (v is ViewGroup g)
				foreach (var c in g.Children.ToArray ())
					Walk (c);
		}
	}

	public sealed class ServiceManager
	{
		readonly Dictionary<Type, Service> running = new Dictionary<Type, Service> ();
		int startId;

		public ComponentName Start (Intent intent)
		{
			var t = intent.Component;
			if (t?.GetCustomAttribute<ServiceAttribute> () == null)
				return null;
			Host.Post (() => {
				if (!running.TryGetValue (t, out var s)) {
					running [t] = s = (Service)Activator.CreateInstance (t);
					s.OnCreate ();
				}
				s.OnStartCommand (intent, 0, ++startId);
			});
			// The name returned is a blank ComponentName, not one naming the service as Android's
			// startService gives.
			return new ComponentName ();
		}

		public bool Stop (Intent intent)
		{
			var t = intent.Component;
			Host.Post (() => {
				if (t != null && running.TryGetValue (t, out var s)) {
					running.Remove (t);
					s.OnDestroy ();
				}
			});
			// True for any intent that names a component, decided before the queued stop runs,
			// whereas Android's stopService returns true only when a running service was stopped.
			return t != null;
		}
	}

	public sealed class ReceiverManager
	{
		/// <summary>A broadcast to each manifest receiver whose filter names the action.</summary>
		public void Send (Intent intent) => Host.Post (() => {
			foreach (var t in Host.App.GetTypes ())
				if (t.GetCustomAttribute<BroadcastReceiverAttribute> () != null
					&& t.GetCustomAttributes<IntentFilterAttribute> ().Any (f => f.Actions.Contains (intent.Action)))
					Host.Run (() => ((BroadcastReceiver)Activator.CreateInstance (t)).OnReceive (Host.AppContext, intent));
		});
	}
}
