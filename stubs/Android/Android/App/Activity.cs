// Stands in for android.app.Activity: lifecycle driven by the host's activity manager, content view, menu, dialogs, touch dispatch.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using DeviceHost;

namespace Android.App
{
	/// <summary>
	/// Only Ok is defined in this stub; Xamarin.Android's Result also has Canceled and FirstUser,
	/// so code that uses those values does not compile against it.
	/// </summary>
	public enum Result { Ok = -1 }

	public class Activity : Context
	{
		internal readonly FrameLayoutRoot Content;
		internal readonly Dictionary<int, Dialog> ManagedDialogs = new Dictionary<int, Dialog> ();
		internal bool Resumed;
		internal Activity CurrentChild;
		internal Menu OptionsMenu;
		FragmentManager fragments;

		public Activity ()
		{
			Content = new FrameLayoutRoot (this);
			var a = Host.ActivityInfo (GetType ());
			Title = a?.Label ?? GetType ().Name;
		}

		public string Title { get; set; }
		public Activity Parent { get; internal set; }
		public bool IsFinishing { get; internal set; }
		public Window Window { get; } = new Window ();
		public IWindowManager WindowManager { get; } = new WindowManagerImpl ();
		/// <summary>
		/// Always null in this stub, unlike Android, where this returns the view that currently
		/// holds focus in the activity's window.
		/// </summary>
		public View CurrentFocus => null;
		public FragmentManager FragmentManager => fragments ?? (fragments = new FragmentManager (this));

		protected virtual void OnCreate (Bundle savedInstanceState) { }
		protected virtual void OnResume () { }
		protected virtual void OnPostResume () { }
		protected virtual void OnPause () { }
		protected virtual void OnDestroy () { }
		protected virtual void OnActivityResult (int requestCode, Result resultCode, Intent data) { }
		public virtual void OnConfigurationChanged (Android.Content.Res.Configuration newConfig) { }
		public virtual bool OnCreateOptionsMenu (IMenu menu) => true;
		public virtual bool OnOptionsItemSelected (IMenuItem item) => false;
		protected virtual Dialog OnCreateDialog (int id) => null;
		public virtual void OnBackPressed () => Finish ();

		/// <summary>A touch on the screen: the default hands it to the view it lands on.</summary>
		public virtual bool DispatchTouchEvent (MotionEvent ev)
		{
			ev.Perform ();
			return true;
		}

		public void SetContentView (int layoutResID)
		{
			Content.RemoveAllViews ();
			Content.AddView (Inflater.Inflate (layoutResID, this));
		}
		public T FindViewById<T> (int id) where T : View => Content.FindViewById<T> (id);
		public View FindViewById (int id) => Content.FindViewById (id);
		public virtual void SetTheme (int resid) => Res.Check (resid, "style");

		public void RunOnUiThread (Action action)
		{
			if (Host.OnUiThread)
				action ();
			else
				Host.Post (action);
		}

		public void Finish ()
		{
			if (Parent != null) {
				Parent.Finish ();
				return;
			}
			IsFinishing = true;
			Host.Post (() => Host.Activities.Remove (this));
		}

		public void StartActivityForResult (Intent intent, int requestCode) => Host.Activities.Start (intent, this, this, requestCode);

		public void ShowDialog (int id)
		{
			if (!ManagedDialogs.TryGetValue (id, out var d)) {
				d = OnCreateDialog (id);
				if (d == null)
					return;
				ManagedDialogs [id] = d;
			}
			d.Show ();
		}

		internal void HostCreate () { OnCreate (null); fragments?.ExecutePending (); }
		internal void HostResume () { Resumed = true; OnResume (); OnPostResume (); Content.HostAttach (); }
		internal void HostPause () { Resumed = false; OnPause (); }
		internal void HostDestroy () => OnDestroy ();
		internal void HostResult (int requestCode, Result resultCode, Intent data) => OnActivityResult (requestCode, resultCode, data);
	}

	/// <summary>The window's content frame: the root of an activity's view tree.</summary>
	internal sealed class FrameLayoutRoot : Android.Widget.FrameLayout
	{
		public FrameLayoutRoot (Context c) : base (c) { }
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ActivityAttribute : Attribute
	{
		public string Label { get; set; }
		public bool MainLauncher { get; set; }
		public string Icon { get; set; }
		public bool NoHistory { get; set; }
		public Android.Content.PM.ConfigChanges ConfigurationChanges { get; set; }
	}
}
