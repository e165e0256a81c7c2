// Stands in for android.view.View, ViewGroup and their layout params: the view tree that the host prints and taps.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using DeviceHost;

namespace Android.Views
{
	public enum ViewStates { Visible = 0, Invisible = 4, Gone = 8 }

	public class View : Java.Lang.Object
	{
		public View (Context context) { Context = context; }
		public Context Context { get; }
		public int Id { get; set; }
		public ViewStates Visibility { get; set; }
		public bool Enabled { get; set; } = true;
		public bool FocusableInTouchMode { get; set; } = true;
		public ViewGroup Parent { get; internal set; }
		public ViewGroup.LayoutParams LayoutParameters { get; set; } = new ViewGroup.LayoutParams (ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
		public int PaddingLeft { get; private set; }
		public int PaddingRight { get; private set; }
		/// <summary>
		/// Always null in this stub, while Android returns the attached window's token, which
		/// HideSoftInputFromWindow needs.
		/// </summary>
		public Android.OS.IBinder WindowToken => null;

		public event EventHandler Click;
		public event EventHandler<LongClickEventArgs> LongClick;
		public event EventHandler<TouchEventArgs> Touch;

		public T FindViewById<T> (int id) where T : View => (T)FindViewById (id);
		public View FindViewById (int id) => Host.Find (this, v => v.Id == id);

		public void SetBackgroundResource (int resid) => HostBackground = Res.Name (Res.Check (resid, "drawable"), "Drawable");
		internal string HostBackground;
		/// <summary>
		/// Background color and minimum sizes are dropped in this stub, while Android applies them
		/// when drawing and measuring.
		/// </summary>
		public void SetBackgroundColor (Android.Graphics.Color color) { }
		public void SetMinimumHeight (int h) { }
		public void SetMinimumWidth (int w) { }
		/// <summary>
		/// Top and bottom padding are dropped in this stub, while Android keeps all four sides.
		/// </summary>
		public void SetPadding (int left, int top, int right, int bottom) { PaddingLeft = left; PaddingRight = right; }

		public virtual bool PerformClick ()
		{
			if (Click == null)
				return false;
			Click (this, EventArgs.Empty);
			return true;
		}

		/// <summary>A finger pressed (held when hold) and lifted on this view: the touch listener, else the (long) click, of it or of the first parent that takes it.</summary>
		internal void HostTouch (bool hold)
		{
			for (View v = this; v != null; v = v.Parent) {
				if (v.Touch != null && v.Enabled) {
					var e = new TouchEventArgs (true);
					v.Touch (v, e);
					if (e.Handled)
						return;
				}
				if (v.HostClickable) {
					if (!v.Enabled)
						return;
					var l = new LongClickEventArgs (true);
					if (hold && v.LongClick != null)
						v.LongClick (v, l);
					if (!hold || v.LongClick == null || !l.Handled)
						v.PerformClick ();
					return;
				}
			}
		}

		internal virtual bool HostClickable => Click != null || LongClick != null;

		/// <summary>Called on each shown view in the host's layout pass.</summary>
		public virtual void HostLayout () { }

		internal bool attached;
		protected virtual void OnAttachedToWindow () { }
		internal void HostAttach ()
		{
			if (attached)
				return;
			attached = true;
			OnAttachedToWindow ();
			if (this is ViewGroup g)
				foreach (var c in g.Children.ToArray ())
					c.HostAttach ();
		}

		/// <summary>Text and state of this view's screen line (the host adds type, id, disabled and gone).</summary>
		public virtual string HostDescribe () => "";

		public class LongClickEventArgs : EventArgs
		{
			public LongClickEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}

		public class TouchEventArgs : EventArgs
		{
			public TouchEventArgs (bool handled) { Handled = handled; }
			public bool Handled { get; set; }
		}
	}

	public class ViewGroup : View
	{
		internal readonly List<View> Children = new List<View> ();
		public ViewGroup (Context context) : base (context) { }

		public int ChildCount => Children.Count;
		public View GetChildAt (int index) => index >= 0 && index < Children.Count ? Children [index] : null;
		public int IndexOfChild (View child) => Children.IndexOf (child);
		public virtual void AddView (View child) => AddView (child, -1);
		public void AddView (View child, LayoutParams p) { child.LayoutParameters = p; AddView (child); }
		public virtual void AddView (View child, int index)
		{
			if (child.Parent != null)
				throw new Java.Lang.IllegalStateException ("The specified child already has a parent. You must call removeView() on the child's parent first.");
			child.Parent = this;
			Children.Insert (index < 0 ? Children.Count : index, child);
			if (attached)
				child.HostAttach ();
		}
		public void RemoveView (View view) { if (Children.Remove (view)) view.Parent = null; }
		public void RemoveAllViews () { foreach (var c in Children) c.Parent = null; Children.Clear (); }

		public class LayoutParams : Java.Lang.Object
		{
			public const int MatchParent = -1, WrapContent = -2;
			public LayoutParams (int width, int height) { Width = width; Height = height; }
			public int Width { get; set; }
			public int Height { get; set; }
		}

		public class MarginLayoutParams : LayoutParams
		{
			public MarginLayoutParams (int width, int height) : base (width, height) { }
			/// <summary>
			/// Margins are dropped in this stub, while Android stores them on the params.
			/// </summary>
			public void SetMargins (int left, int top, int right, int bottom) { }
		}
	}

	public sealed class MotionEvent : Java.Lang.Object
	{
		internal MotionEvent (Action perform) { Perform = perform; }
		internal readonly Action Perform;
	}
}
