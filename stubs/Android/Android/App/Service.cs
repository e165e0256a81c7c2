// Stands in for android.app.Service, Application and the service attribute.
using System;
using Android.Content;
using Android.OS;

namespace Android.App
{
	public enum StartCommandResult { Sticky = 1 }
	/// <summary>
	/// No flags are defined here, unlike Xamarin's StartCommandFlags, which has Redelivery and
	/// Retry.
	/// </summary>
	[Flags] public enum StartCommandFlags { }

	public abstract class Service : Context
	{
		public virtual void OnCreate () { }
		public virtual StartCommandResult OnStartCommand (Intent intent, StartCommandFlags flags, int startId) => StartCommandResult.Sticky;
		public abstract IBinder OnBind (Intent intent);
		public virtual void OnDestroy () { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ServiceAttribute : Attribute { }

	public class Application : Context
	{
		public static Context Context => DeviceHost.Host.AppContext;
	}

	public class ActivityNotFoundException : Java.Lang.RuntimeException
	{
		public ActivityNotFoundException (string message) : base (message) { }
	}
}
