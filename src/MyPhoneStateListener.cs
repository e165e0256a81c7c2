/*
 * Turns Android's signal callbacks into C# events, so code can subscribe instead of subclassing.
 * Each override calls the base first and then raises its event if there are subscribers.
 */
using Android.Telephony;

namespace JalriZo
{
	/// <summary>
	/// Raises the phone's signal callbacks as events.
	/// </summary>
	public class MyPhoneStateListener : PhoneStateListener
	{
		/// <summary>
		/// The int form passes on the value from the single-number callback unchanged.
		/// </summary>
		public delegate void SignalStrengthChangedDelegate (int strength);
		public delegate void SignalStrengthsChangedDelegate (SignalStrength strength);
		public event SignalStrengthChangedDelegate SignalStrengthChanged;
		public event SignalStrengthsChangedDelegate SignalStrengthsChanged;

		public override void OnSignalStrengthChanged (int asu)
		{
			base.OnSignalStrengthChanged (asu);
			// The null check makes the callback do nothing when there are no subscribers.
			if (SignalStrengthChanged != null)
				SignalStrengthChanged (asu);
		}

		public override void OnSignalStrengthsChanged (SignalStrength signalStrength)
		{
			base.OnSignalStrengthsChanged (signalStrength);
			if (SignalStrengthsChanged != null)
				SignalStrengthsChanged (signalStrength);
		}
	}
}
