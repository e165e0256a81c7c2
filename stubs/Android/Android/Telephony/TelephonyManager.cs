// Stands in for android.telephony (TelephonyManager, PhoneStateListener, SignalStrength): a GSM/LTE phone with a fixed IMEI; signal level 4 until the shell's `signal`.
using System;
using System.Collections.Generic;
using System.Linq;
using DeviceHost;

namespace Android.Telephony
{
	[Flags]
	public enum PhoneStateListenerFlags { None = 0, SignalStrength = 2, SignalStrengths = 256 }
	public enum PhoneType { None, Gsm }
	public enum NetworkType { Lte = 13 }

	public class SignalStrength : Java.Lang.Object
	{
		internal SignalStrength (int level) { Level = level; }
		public int Level { get; }
	}

	public class PhoneStateListener : Java.Lang.Object
	{
		public virtual void OnSignalStrengthChanged (int asu) { }
		public virtual void OnSignalStrengthsChanged (SignalStrength signalStrength) { }
	}

	public class TelephonyManager : Java.Lang.Object
	{
		static readonly Dictionary<PhoneStateListener, PhoneStateListenerFlags> listeners = new Dictionary<PhoneStateListener, PhoneStateListenerFlags> ();
		static int level = 4;

		public string DeviceId => "356938035643809";
		public PhoneType PhoneType => PhoneType.Gsm;
		public NetworkType NetworkType => NetworkType.Lte;

		// Registering (flags replace the listener's earlier ones) delivers the current state once, through the UI thread, as Android does.
		public void Listen (PhoneStateListener listener, PhoneStateListenerFlags events)
		{
			lock (listeners) {
				if (events == PhoneStateListenerFlags.None)
					listeners.Remove (listener);
				else
					listeners [listener] = events;
			}
			int now = level;
			Host.Post (() => Deliver (listener, events, now));
		}

		static void Deliver (PhoneStateListener l, PhoneStateListenerFlags events, int lvl)
		{
			if (events.HasFlag (PhoneStateListenerFlags.SignalStrength))
				l.OnSignalStrengthChanged (new[] { 0, 3, 5, 8, 12 } [lvl]);
			if (events.HasFlag (PhoneStateListenerFlags.SignalStrengths))
				l.OnSignalStrengthsChanged (new SignalStrength (lvl));
		}

		// A new signal level (0-4) from the host (shell `signal`), on the UI thread, to every registered listener.
		public static void HostSignal (int level)
		{
			TelephonyManager.level = level;
			KeyValuePair<PhoneStateListener, PhoneStateListenerFlags>[] all;
			lock (listeners)
				all = listeners.ToArray ();
			foreach (var e in all)
				Deliver (e.Key, e.Value, level);
		}
	}
}
