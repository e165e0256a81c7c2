// Stands in for android.location (LocationManager, Location, ILocationListener): one "gps" provider fed by the shell's `gps` command.
using System.Collections.Generic;
using Android.OS;

namespace Android.Locations
{
	public enum Availability { Available = 2 }

	public interface ILocationListener
	{
		void OnLocationChanged (Location location);
		void OnProviderDisabled (string provider);
		void OnProviderEnabled (string provider);
		void OnStatusChanged (string provider, Availability status, Bundle extras);
	}

	public class Location : Java.Lang.Object
	{
		public Location (string provider) { Provider = provider; }
		public string Provider { get; }
		public double Latitude { get; set; }
		public double Longitude { get; set; }
		public float Speed { get; set; }
		public float Bearing { get; set; }
		public float Accuracy { get; set; }
	}

	public class LocationManager : Java.Lang.Object
	{
		public const string GpsProvider = "gps";
		static readonly List<ILocationListener> listeners = new List<ILocationListener> ();
		static Location last;

		public IList<string> AllProviders => new List<string> { GpsProvider };
		public bool IsProviderEnabled (string provider) => provider == GpsProvider;
		public Location GetLastKnownLocation (string provider) => provider == GpsProvider ? last : null;

		/// <summary>
		/// minTime and minDistance are ignored in this stub, so every host fix reaches each
		/// listener at once, unlike Android, which spaces updates by them.
		/// </summary>
		public void RequestLocationUpdates (string provider, long minTime, float minDistance, ILocationListener listener)
		{
			lock (listeners)
				if (!listeners.Contains (listener))
					listeners.Add (listener);
		}

		public void RemoveUpdates (ILocationListener listener)
		{
			lock (listeners)
				listeners.Remove (listener);
		}

		// A GPS fix from the host (shell `gps`), on the UI thread: becomes the last known location and goes to every listener.
		public static void HostFix (double lat, double lon, float speed, float bearing, float accuracy)
		{
			var fix = new Location (GpsProvider) { Latitude = lat, Longitude = lon, Speed = speed, Bearing = bearing, Accuracy = accuracy };
			last = fix;
			ILocationListener[] all;
			lock (listeners)
				all = listeners.ToArray ();
			foreach (var l in all)
				l.OnLocationChanged (fix);
		}
	}
}
