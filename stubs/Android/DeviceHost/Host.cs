// The device host: the UI thread's loop, output, storage, system services and the app's assembly.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Views;

namespace DeviceHost
{
	public static class Host
	{
		static readonly object outLock = new object (), qLock = new object ();
		static readonly Queue<Action> queue = new Queue<Action> ();
		static readonly Dictionary<string, Java.Lang.Object> services = new Dictionary<string, Java.Lang.Object> ();
		static readonly AutoResetEvent posted = new AutoResetEvent (false);
		static Thread uiThread;

		public static Assembly App { get; private set; }
		public static string AppDir => Path.GetDirectoryName (App.Location);
		public static string ResourcesDir => Path.Combine (AppDir, "Resources");
		public static string AssetsDir => Path.Combine (AppDir, "Assets");
		public static string Storage => System.Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE") ?? "/sdcard";
		public static Context AppContext { get; } = new Application ();
		public static Activity Foreground => Activities.Top;
		public static readonly ActivityManager Activities = new ActivityManager ();
		public static readonly ServiceManager Services = new ServiceManager ();
		public static readonly ReceiverManager Receivers = new ReceiverManager ();
		public static bool OnUiThread => Thread.CurrentThread == uiThread;

		public static void Print (string line)
		{
			lock (outLock) {
				Console.Out.WriteLine (line);
				Console.Out.Flush ();
			}
		}

		public static void Post (Action a)
		{
			lock (qLock)
				queue.Enqueue (a);
			posted.Set ();
		}

		/// <summary>Makes the calling thread the UI thread and loads the app.</summary>
		public static void Boot (Assembly app)
		{
			App = app;
			uiThread = Thread.CurrentThread;
			SynchronizationContext.SetSynchronizationContext (new UiContext ());
		}

		/// <summary>Runs posted work for ms milliseconds; with ms &lt; 0, until none is left and none comes for 100 ms (at most 2 s).</summary>
		public static void Pump (int ms)
		{
			const int quietMs = 100;
			var end = DateTime.UtcNow.AddMilliseconds (ms < 0 ? 2000 : ms);
			while (true) {
				Action a = null;
				lock (qLock)
					if (queue.Count > 0)
						a = queue.Dequeue ();
				if (a != null) {
					Run (a);
					continue;
				}
				Activities.Layout ();
				lock (qLock)
					if (queue.Count > 0)
						continue;
				var left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
				if (left <= 0 || !posted.WaitOne (ms < 0 ? Math.Min (left, quietMs) : left) && ms < 0)
					return;
			}
		}

		/// <summary>Runs app code on the UI thread; what escapes it is the app's crash, logged as Android logs it.</summary>
		internal static void Run (Action a)
		{
			try {
				a ();
			} catch (Exception e) {
				// An exception that escapes app code is printed and the pump goes on with the app
				// still running, whereas on Android an uncaught exception on the UI thread ends
				// the app's process.
				if (e is TargetInvocationException && e.InnerException != null)
					e = e.InnerException;
				Print ("[crash] " + e);
			}
		}

		internal static Java.Lang.Object SystemService (string name)
		{
			lock (services) {
				if (!services.TryGetValue (name, out var s)) {
					var type = name switch {
						Context.TelephonyService => "Android.Telephony.TelephonyManager",
						Context.LocationService => "Android.Locations.LocationManager",
						Context.WifiService => "Android.Net.Wifi.WifiManager",
						Context.PowerService => "Android.OS.PowerManager",
						Context.InputMethodService => "Android.Views.InputMethods.InputMethodManager",
						_ => null
					};
					var t = type == null ? null : typeof (Host).Assembly.GetType (type);
					services [name] = s = t == null ? null : (Java.Lang.Object)Activator.CreateInstance (t, true);
				}
				return s;
			}
		}

		public static byte[] PlaceholderJpeg (int width, int height)
		{
			using (var bmp = new Bitmap (Math.Max (1, width), Math.Max (1, height)))
			using (var g = Graphics.FromImage (bmp))
			using (var ms = new MemoryStream ()) {
				g.Clear (System.Drawing.Color.Gray);
				bmp.Save (ms, ImageFormat.Jpeg);
				return ms.ToArray ();
			}
		}

		internal static ActivityAttribute ActivityInfo (Type t) => t.GetCustomAttribute<ActivityAttribute> ();

		/// <summary>The first view of the tree that matches, in tree order; with shown, among the views shown only.</summary>
		internal static View Find (View root, Predicate<View> match, bool shown = false)
		{
			if (shown && root.Visibility != ViewStates.Visible)
				return null;
			if (match (root))
				return root;
			return (root as ViewGroup)?.Children.ToArray ().Select (c => Find (c, match, shown)).FirstOrDefault (v => v != null);
		}

		sealed class UiContext : SynchronizationContext
		{
			public override void Post (SendOrPostCallback d, object state) => Host.Post (() => d (state));
			public override SynchronizationContext CreateCopy () => this;
		}
	}
}
