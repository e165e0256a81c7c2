// Stands in for android.widget text views and buttons: TextView, EditText, Button, CompoundButton, CheckBox, RadioButton, ImageView, Toast.
using System;
using Android.Content;
using Android.Graphics;
using Android.Views;
using DeviceHost;

namespace Android.Widget
{
	public enum ToastLength { Short, Long }

	public class Toast : Java.Lang.Object
	{
		readonly string text;
		Toast (string text) { this.text = text; }
		/// <summary>
		/// The context and duration are ignored: Show prints the text once instead of displaying it
		/// on screen for a short or long time.
		/// </summary>
		public static Toast MakeText (Context context, string text, ToastLength duration) => new Toast (text);
		public void Show () => Host.Print ("[toast] " + text);
	}

	public class TextView : View
	{
		public TextView (Context context) : base (context) { }
		public TextView (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context) { if (defStyle != 0) Res.Check (defStyle, "style"); }
		public virtual string Text { get; set; } = "";
		public float TextSize { get; set; } = 14;
		public GravityFlags Gravity { get; set; }
		Color? textColor;
		public void SetTextColor (Color color) => textColor = color;
		/// <summary>
		/// The unit is ignored and the number is stored as given, where Android converts the size
		/// to pixels by its unit.
		/// </summary>
		public void SetTextSize (Android.Util.ComplexUnitType unit, float size) => TextSize = size;
		public void SetTypeface (Typeface tf, TypefaceStyle style) { }
		public void SetTextAppearance (Context context, int resId) => Res.Check (resId, "style");
		public void SetRawInputType (Android.Text.InputTypes type) { }
		public override string HostDescribe () => $"\"{Text}\"" + (textColor == null ? "" : $" color #{textColor.Value.ToArgb & 0xffffff:X6}");
	}

	public class EditText : TextView
	{
		public EditText (Context context) : base (context) { }
		public EditText (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		internal override bool HostClickable => true;
	}

	public class Button : TextView
	{
		public Button (Context context) : base (context) { }
		public Button (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }
		internal override bool HostClickable => true;
	}

	public abstract class CompoundButton : Button
	{
		bool isChecked;
		protected CompoundButton (Context context) : base (context) { }
		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public bool Checked {
			get => isChecked;
			set {
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke (this, new CheckedChangeEventArgs (value));
				if (value && Parent is RadioGroup g)
					g.HostChecked (this);
			}
		}
		int button;
		public void SetButtonDrawable (int resid) => button = Res.Check (resid, "drawable");
		public virtual void Toggle () => Checked = !Checked;
		public override bool PerformClick ()
		{
			Toggle ();
			return base.PerformClick ();
		}
		public override string HostDescribe () => base.HostDescribe () + (Checked ? " checked" : "") + (button == 0 ? "" : " button " + Res.Name (button, "Drawable"));

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs (bool isChecked) { IsChecked = isChecked; }
			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox (Context context) : base (context) { }
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton (Context context) : base (context) { }
		public override void Toggle () { if (!Checked) Checked = true; }
	}

	public class ImageView : View
	{
		Bitmap bitmap;
		public ImageView (Context context) : base (context) { }
		public void SetImageBitmap (Bitmap bm) => bitmap = bm;
		public void SetImageResource (int resId) => Res.Check (resId, "drawable");
		public void SetAlpha (int alpha) { }
		public void SetAdjustViewBounds (bool adjust) { }
		public override string HostDescribe () => bitmap == null ? "" : $"picture {bitmap.Width}x{bitmap.Height}";
	}
}
