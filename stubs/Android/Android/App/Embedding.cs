// Stands in for android.app.LocalActivityManager (activities embedded in a TabHost) and the fragment classes.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using DeviceHost;

namespace Android.App
{
	public class LocalActivityManager : Java.Lang.Object
	{
		readonly Activity parent;
		readonly Dictionary<string, Activity> activities = new Dictionary<string, Activity> ();

		public LocalActivityManager (Activity parent, bool singleMode) { this.parent = parent; }
		public void DispatchCreate (Bundle state) { }

		/// <summary>Starts (once per id) the activity embedded in the parent, and gives its window.</summary>
		public Window StartActivity (string id, Intent intent)
		{
			// A later call with a known id reuses the running activity whatever its intent in this
			// stub, while Android's manager may finish and restart it when the intent differs.
			if (!activities.TryGetValue (id, out var a)) {
				a = ActivityManager.Create (intent);
				a.Parent = parent;
				activities [id] = a;
				a.Window.DecorView = a.Content;
				a.HostCreate ();
			}
			parent.CurrentChild = a;
			return a.Window;
		}
	}

	public class Fragment : Java.Lang.Object
	{
		public Activity Activity { get; internal set; }
		public string Tag { get; internal set; }
		public virtual View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;
	}

	public class DialogFragment : Fragment
	{
		public void Show (FragmentManager manager, string tag) => manager.BeginTransaction ().Add (0, this, tag).Commit ();
	}

	public class FragmentManager : Java.Lang.Object
	{
		readonly Activity activity;
		readonly List<Fragment> added = new List<Fragment> ();
		internal readonly List<(int container, Fragment f, string tag)> Pending = new List<(int, Fragment, string)> ();
		internal FragmentManager (Activity activity) { this.activity = activity; }
		public Fragment FindFragmentByTag (string tag) => added.Find (f => f.Tag == tag);
		public FragmentTransaction BeginTransaction () => new FragmentTransaction (this);

		/// <summary>Runs committed transactions (on the UI thread, at the latest when the activity starts): each fragment's view goes into its container.</summary>
		internal void ExecutePending ()
		{
			var ops = Pending.ToArray ();
			Pending.Clear ();
			foreach (var (id, f, tag) in ops) {
				f.Activity = activity;
				f.Tag = tag;
				added.Add (f);
				var container = id == 0 ? null : activity.FindViewById<ViewGroup> (id);
				if (id != 0 && container == null)
					throw new Java.Lang.IllegalArgumentException ($"No view found for id 0x{id:x} ({Res.Name (id, "Id")}) for fragment {f.GetType ().Name}");
				var v = f.OnCreateView (new LayoutInflater (), container, null);
				if (v != null)
					container?.AddView (v);
			}
		}
	}

	public class FragmentTransaction : Java.Lang.Object
	{
		readonly FragmentManager manager;
		internal FragmentTransaction (FragmentManager manager) { this.manager = manager; }

		public FragmentTransaction Add (int containerViewId, Fragment fragment, string tag)
		{
			manager.Pending.Add ((containerViewId, fragment, tag));
			return this;
		}

		public int Commit ()
		{
			// Always returns 0 in this stub, while Android returns a negative number unless the
			// transaction was added to the back stack.
			Host.Post (manager.ExecutePending);
			return 0;
		}
	}
}
