// Stands in for android.widget layouts: LinearLayout, TableLayout, TableRow, FrameLayout, RelativeLayout, ScrollView, Space, RadioGroup, TabHost, TabWidget.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;

namespace Android.Widget
{
	public enum Orientation { Horizontal = 0, Vertical = 1 }
	public enum LayoutRules { CenterInParent = 13 }

	public class LinearLayout : ViewGroup
	{
		public LinearLayout (Context context) : base (context) { }
		public Orientation Orientation { get; set; }

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			public LayoutParams (int width, int height, float weight) : base (width, height) { Weight = weight; }
			public float Weight { get; set; }
		}
	}

	public class TableLayout : LinearLayout
	{
		public TableLayout (Context context) : base (context) { }
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public class TableRow : LinearLayout
	{
		public TableRow (Context context) : base (context) { }
		public new class LayoutParams : LinearLayout.LayoutParams
		{
			public LayoutParams (int width, int height, float weight) : base (width, height, weight) { }
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout (Context context) : base (context) { }
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
		}
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout (Context context) : base (context) { }
		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams (int width, int height) : base (width, height) { }
			/// <summary>
			/// The rule is dropped, so a child asking for CenterInParent is placed like any other;
			/// Android's RelativeLayout keeps the rule and lays the child out by it.
			/// </summary>
			public void AddRule (LayoutRules verb) { }
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView (Context context) : base (context) { }
	}

	public class Space : View
	{
		public Space (Context context) : base (context) { }
	}

	public class RadioGroup : LinearLayout
	{
		static int nextId = 1;
		public RadioGroup (Context context) : base (context) { }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public override void AddView (View child, int index)
		{
			if (child is RadioButton && child.Id == 0)
				child.Id = nextId++;
			base.AddView (child, index);
			if (child is RadioButton r && r.Checked)
				HostChecked (r);
		}

		/// <summary>
		/// An id that matches no button, -1 included, changes nothing here, whereas Android's
		/// check(-1) clears the group's selection.
		/// </summary>
		public void Check (int id)
		{
			if (FindViewById (id) is RadioButton r)
				r.Checked = true;
		}

		/// <summary>One button of the group checked: the others are cleared and the group's listener hears of it.</summary>
		internal void HostChecked (CompoundButton b)
		{
			foreach (var c in Children)
				if (c != b && c is RadioButton r)
					r.Checked = false;
			CheckedChange?.Invoke (this, new CheckedChangeEventArgs (b.Id));
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (int checkedId) { CheckedId = checkedId; }
			public int CheckedId { get; }
		}
	}

	public class TabWidget : LinearLayout
	{
		public TabWidget (Context context) : base (context) { }
	}

	public class TabHost : FrameLayout
	{
		readonly List<TabSpec> tabs = new List<TabSpec> ();
		FrameLayout content;
		LocalActivityManager manager;
		int current = -1;

		public TabHost (Context context) : base (context) { }
		public TabWidget TabWidget { get; private set; }
		public event EventHandler<TabChangeEventArgs> TabChanged;

		public void Setup ()
		{
			TabWidget = FindViewById (Android.Resource.Id.Tabs) as TabWidget
				?? throw new Java.Lang.RuntimeException ("Your TabHost must have a TabWidget whose id attribute is 'android.R.id.tabs'");
			content = FindViewById (Android.Resource.Id.Tabcontent) as FrameLayout
				?? throw new Java.Lang.RuntimeException ("Your TabHost must have a FrameLayout whose id attribute is 'android.R.id.tabcontent'");
		}

		public void Setup (LocalActivityManager activityGroup)
		{
			Setup ();
			manager = activityGroup;
		}

		public TabSpec NewTabSpec (string tag) => new TabSpec (tag);

		public void AddTab (TabSpec spec)
		{
			var label = new TextView (Context) { Id = Android.Resource.Id.Title, Text = spec.Label };
			spec.Indicator = new TabIndicator (Context);
			spec.Indicator.AddView (label);
			int index = tabs.Count;
			spec.Indicator.Click += (s, e) => SetCurrentTab (index);
			TabWidget.AddView (spec.Indicator);
			tabs.Add (spec);
			if (current == -1)
				SetCurrentTab (0);
		}

		public void SetCurrentTab (int index)
		{
			if (index < 0 || index >= tabs.Count || index == current)
				return;
			if (current >= 0) {
				tabs [current].Indicator.Selected = false;
				tabs [current].View.Visibility = ViewStates.Gone;
			}
			current = index;
			var spec = tabs [index];
			if (spec.View == null) {
				if (manager == null)
					throw new Java.Lang.IllegalStateException ("Did you forget to call 'public void setup(LocalActivityManager activityGroup)'?");
				// The tab's activity is started once and its decor view is kept for later
				// switches, while Android's TabHost asks the LocalActivityManager for the activity
				// each time the tab is shown.
				spec.View = manager.StartActivity (spec.Tag, spec.Intent).DecorView;
				content.AddView (spec.View);
			}
			spec.View.Visibility = ViewStates.Visible;
			spec.Indicator.Selected = true;
			TabChanged?.Invoke (this, new TabChangeEventArgs ());
		}

		public void SetCurrentTabByTag (string tag) => SetCurrentTab (tabs.FindIndex (t => t.Tag == tag));

		public class TabSpec : Java.Lang.Object
		{
			internal TabSpec (string tag) { Tag = tag; }
			public string Tag { get; }
			internal string Label;
			internal Intent Intent;
			internal TabIndicator Indicator;
			internal View View;
			public TabSpec SetIndicator (string label) { Label = label; return this; }
			public TabSpec SetContent (Intent intent) { Intent = intent; return this; }
		}

		/// <summary>
		/// Empty here, while Xamarin's event arguments carry the new tab's tag.
		/// </summary>
		public class TabChangeEventArgs : EventArgs { }

		internal sealed class TabIndicator : LinearLayout
		{
			public TabIndicator (Context c) : base (c) { }
			public bool Selected;
			public override string HostDescribe () => Selected ? "selected" : "";
		}
	}
}
