// Stands in for android.widget adapter views: AdapterView, Spinner, Gallery, BaseAdapter, ArrayAdapter.
using System;
using System.Collections;
using Android.Content;
using Android.Views;
using DeviceHost;

namespace Android.Widget
{
	public abstract class BaseAdapter : Java.Lang.Object
	{
		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem (int position);
		public abstract long GetItemId (int position);
		public abstract View GetView (int position, View convertView, ViewGroup parent);
		internal virtual string HostText (int position) => GetItem (position)?.ToString ();
	}

	public class ArrayAdapter : BaseAdapter
	{
		readonly IList items;
		public ArrayAdapter (Context context, int textViewResourceId, IList objects)
		{
			Res.Check (textViewResourceId, "layout");
			items = objects;
		}
		public override int Count => items.Count;
		public override Java.Lang.Object GetItem (int position) => items [position] as Java.Lang.Object;
		public override long GetItemId (int position) => position;
		/// <summary>
		/// In this stub a new TextView is made on every call, ignoring convertView and the layout
		/// resource, which Android reuses and inflates.
		/// </summary>
		public override View GetView (int position, View convertView, ViewGroup parent) => new TextView (parent.Context) { Text = HostText (position) };
		internal override string HostText (int position) => items [position]?.ToString ();
	}

	/// <summary>The selection of an adapter view is reported to its listener in the layout pass after it changes, as on Android.</summary>
	public abstract class AdapterView : ViewGroup
	{
		BaseAdapter adapter;
		int selected = -1, reported = -1;
		protected AdapterView (Context context) : base (context) { }
		public event EventHandler<ItemSelectedEventArgs> ItemSelected;

		public BaseAdapter Adapter {
			get => adapter;
			set {
				adapter = value;
				selected = value != null && value.Count > 0 ? 0 : -1;
				reported = -1;
				RemoveAllViews ();
			}
		}
		public int SelectedItemPosition => selected;
		public void SetSelection (int position)
		{
			if (adapter != null && position >= 0 && position < adapter.Count)
				selected = position;
		}

		public override void HostLayout ()
		{
			if (adapter != null && ChildCount != adapter.Count && HostShowsItems)
				for (int i = ChildCount; i < adapter.Count; i++)
					AddView (adapter.GetView (i, null, this));
			if (selected == reported)
				return;
			reported = selected;
			if (selected >= 0)
				ItemSelected?.Invoke (this, new ItemSelectedEventArgs (selected));
		}

		internal virtual bool HostShowsItems => true;
		public override string HostDescribe () => adapter == null ? "no items" : $"[{selected}/{adapter.Count}]" + (HostShowsItems || selected < 0 ? "" : $" \"{adapter.HostText (selected)}\"");

		public class ItemSelectedEventArgs : EventArgs
		{
			public ItemSelectedEventArgs (int position) { Position = position; }
			public int Position { get; }
		}
	}

	public class Spinner : AdapterView
	{
		public Spinner (Context context) : base (context) { }
		internal override bool HostShowsItems => false;
	}

	public class Gallery : AdapterView
	{
		public Gallery (Context context) : base (context) { }
	}
}
