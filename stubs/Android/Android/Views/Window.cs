// Stands in for android.view.Window, WindowManager, Display, the options menu and the layout inflater.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.Views
{
	[Flags] public enum SoftInput { StateHidden = 2, StateAlwaysHidden = 3 }
	public enum SurfaceOrientation { Rotation0, Rotation90, Rotation180, Rotation270 }
	[Flags] public enum GravityFlags { Center = 17 }

	public class WindowManagerLayoutParams : ViewGroup.LayoutParams
	{
		public WindowManagerLayoutParams () : base (MatchParent, MatchParent) { }
		public float ScreenBrightness { get; set; } = -1;
		/// <summary>
		/// Only ScreenBrightness is copied and 0 is returned in this stub, while Android copies
		/// every set field and returns a mask of what changed.
		/// </summary>
		public int CopyFrom (WindowManagerLayoutParams o)
		{
			ScreenBrightness = o.ScreenBrightness;
			return 0;
		}
	}

	public class Window : Java.Lang.Object
	{
		WindowManagerLayoutParams attributes = new WindowManagerLayoutParams ();
		public WindowManagerLayoutParams Attributes {
			get => attributes;
			set { attributes = new WindowManagerLayoutParams (); attributes.CopyFrom (value); }
		}
		public View DecorView { get; internal set; }
		public void SetSoftInputMode (SoftInput mode) { }
	}

	public interface IWindowManager
	{
		Display DefaultDisplay { get; }
	}

	internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
	{
		public Display DefaultDisplay { get; } = new Display ();
	}

	public class Display : Java.Lang.Object
	{
		public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;
	}

	public interface IMenuItem
	{
		int ItemId { get; }
	}

	public interface IMenu
	{
		IMenuItem Add (int groupId, int itemId, int order, string title);
	}

	internal sealed class Menu : IMenu
	{
		internal readonly List<(int order, Item item)> Items = new List<(int, Item)> ();
		public IMenuItem Add (int groupId, int itemId, int order, string title)
		{
			var i = new Item { ItemId = itemId, Title = title };
			Items.Add ((order, i));
			return i;
		}
		internal sealed class Item : IMenuItem
		{
			public int ItemId { get; set; }
			public string Title { get; set; }
		}
	}

	public class LayoutInflater : Java.Lang.Object
	{
		internal LayoutInflater () { }
	}
}

namespace Android.Views.InputMethods
{
	public enum HideSoftInputFlags { NotAlways = 2 }

	public class InputMethodManager : Java.Lang.Object
	{
		InputMethodManager () { }
		/// <summary>
		/// Always false in this stub, while Android returns true when the keyboard was hidden.
		/// </summary>
		public bool HideSoftInputFromWindow (Android.OS.IBinder windowToken, HideSoftInputFlags flags) => false;
	}
}
