// Stands in for android.app.Dialog, AlertDialog, ProgressDialog, DatePickerDialog and TimePickerDialog: shown on the device's screen.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using DeviceHost;

namespace Android.App
{
	public class DialogClickEventArgs : EventArgs { }

	public class Dialog : Java.Lang.Object
	{
		internal static readonly List<Dialog> Showing = new List<Dialog> ();
		internal readonly Context Owner;
		internal readonly List<(string text, int which, EventHandler<DialogClickEventArgs> click)> Buttons = new List<(string, int, EventHandler<DialogClickEventArgs>)> ();
		internal string TitleText, MessageText;
		internal bool Cancelable = true;

		public Dialog (Context context) { Owner = context; }
		public void SetCancelable (bool flag) => Cancelable = flag;

		public void Show ()
		{
			lock (Showing)
				if (!Showing.Contains (this))
					Showing.Add (this);
		}
		/// <summary>
		/// In this stub Hide takes the dialog off the screen list just as Dismiss does, while
		/// Android's hide keeps the dialog for a later show.
		/// </summary>
		public void Hide () { lock (Showing) Showing.Remove (this); }
		public void Dismiss () => Hide ();

		/// <summary>The screen line of this dialog, after "[dialog]".</summary>
		internal virtual string HostDescribe () => string.Join (" ", new [] { TitleText, MessageText == null ? null : $"\"{MessageText}\"" }.Where (s => s != null));

		/// <summary>A button pressed: the dialog closes and the app's handler runs.</summary>
		internal virtual bool HostPress (string text)
		{
			var b = Buttons.FirstOrDefault (x => string.Equals (x.text, text, StringComparison.OrdinalIgnoreCase));
			if (b.text == null)
				return false;
			Dismiss ();
			b.click?.Invoke (this, new DialogClickEventArgs ());
			return true;
		}
	}

	public class AlertDialog : Dialog
	{
		protected AlertDialog (Context context) : base (context) { }

		/// <summary>A picker's buttons: OK hands the picked value to the app.</summary>
		internal void OkCancel (Action ok)
		{
			Buttons.Add (("OK", -1, (s, e) => ok ()));
			Buttons.Add (("Cancel", -2, null));
		}

		public class Builder : Java.Lang.Object
		{
			readonly AlertDialog d;
			public Builder (Context context) { d = new AlertDialog (context); }
			public Builder SetTitle (string title) { d.TitleText = title; return this; }
			public Builder SetMessage (string message) { d.MessageText = message; return this; }
			public Builder SetCancelable (bool cancelable) { d.Cancelable = cancelable; return this; }
			public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (text, -1, handler);
			public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (text, -2, handler);
			public Builder SetNeutralButton (string text, EventHandler<DialogClickEventArgs> handler) => Button (text, -3, handler);
			Builder Button (string text, int which, EventHandler<DialogClickEventArgs> handler)
			{
				d.Buttons.RemoveAll (b => b.which == which);
				d.Buttons.Add ((text, which, handler));
				d.Buttons.Sort ((x, y) => x.which.CompareTo (y.which));
				return this;
			}
			/// <summary>
			/// Create returns the same dialog on every call in this stub, whereas Android's Builder
			/// makes a new AlertDialog each time.
			/// </summary>
			public AlertDialog Create () => d;
			public AlertDialog Show ()
			{
				d.Show ();
				return d;
			}
		}
	}

	public class ProgressDialog : AlertDialog
	{
		public ProgressDialog (Context context) : base (context) { }
		public void SetMessage (string message) => MessageText = message;
	}

	public class DatePickerDialog : AlertDialog
	{
		internal DateTime Date;

		public DatePickerDialog (Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base (context)
		{
			Date = new DateTime (year, monthOfYear + 1, dayOfMonth);
			OkCancel (() => callBack?.Invoke (this, new DateSetEventArgs (Date.Year, Date.Month - 1, Date.Day)));
		}
		internal override string HostDescribe () => "date " + Date.ToString ("yyyy-MM-dd");

		public class DateSetEventArgs : EventArgs
		{
			public DateSetEventArgs (int year, int monthOfYear, int dayOfMonth) { Year = year; MonthOfYear = monthOfYear; DayOfMonth = dayOfMonth; }
			public int Year { get; }
			public int MonthOfYear { get; }
			public int DayOfMonth { get; }
		}
	}

	public class TimePickerDialog : AlertDialog
	{
		internal int Hour, Minute;

		/// <summary>
		/// is24HourView is ignored in this stub, which always shows the time as 24-hour HH:mm,
		/// while Android picks a 12- or 24-hour picker from it.
		/// </summary>
		public TimePickerDialog (Context context, EventHandler<TimeSetEventArgs> callBack, int hourOfDay, int minute, bool is24HourView) : base (context)
		{
			Hour = hourOfDay;
			Minute = minute;
			OkCancel (() => callBack?.Invoke (this, new TimeSetEventArgs (Hour, Minute)));
		}
		internal override string HostDescribe () => $"time {Hour:00}:{Minute:00}";

		public class TimeSetEventArgs : EventArgs
		{
			public TimeSetEventArgs (int hourOfDay, int minute) { HourOfDay = hourOfDay; Minute = minute; }
			public int HourOfDay { get; }
			public int Minute { get; }
		}
	}
}
