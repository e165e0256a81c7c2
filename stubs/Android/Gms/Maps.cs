// Stands in for Google Play services maps (Xamarin.GooglePlayServices.Maps: Android.Gms.Maps, Android.Gms.Maps.Model):
// a map keeps its markers and camera, prints "[map] ..." on each change, and its view lists them on the screen.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Views;
using DeviceHost;

namespace Android.Gms.Maps.Model
{
	public class LatLng : Java.Lang.Object
	{
		public readonly double Latitude, Longitude;
		public LatLng (double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "lat/lng: ({0},{1})", Latitude, Longitude);
	}

	public class BitmapDescriptor : Java.Lang.Object
	{
		internal float Hue;
	}

	public static class BitmapDescriptorFactory
	{
		public const float HueCyan = 180f;
		public static BitmapDescriptor DefaultMarker (float hue) => new BitmapDescriptor { Hue = hue };
	}

	public class MarkerOptions : Java.Lang.Object
	{
		public LatLng Position { get; private set; }
		public string Title { get; private set; }
		public BitmapDescriptor Icon { get; private set; }
		public MarkerOptions SetPosition (LatLng latlng) { Position = latlng; return this; }
		public MarkerOptions SetTitle (string title) { Title = title; return this; }
		public MarkerOptions InvokeIcon (BitmapDescriptor icon) { Icon = icon; return this; }
	}

	public class Marker : Java.Lang.Object
	{
		internal Marker (MarkerOptions o) { Title = o.Title; Position = o.Position; Hue = o.Icon?.Hue; }
		public string Title { get; }
		public LatLng Position { get; }
		internal float? Hue;
		public override string ToString () => Title + " " + Position + (Hue == null ? "" : " hue " + Hue.Value.ToString (CultureInfo.InvariantCulture));
	}
}

namespace Android.Gms.Maps
{
	public class CameraUpdate : Java.Lang.Object
	{
		internal LatLng Target;
		internal float Zoom;
		public override string ToString () => Target + " zoom " + Zoom.ToString (CultureInfo.InvariantCulture);
	}

	public static class CameraUpdateFactory
	{
		public static CameraUpdate NewLatLngZoom (LatLng latLng, float zoom) => new CameraUpdate { Target = latLng, Zoom = zoom };
	}

	public class GoogleMapOptions : Java.Lang.Object
	{
		internal int MapType = GoogleMap.MapTypeNormal;
		public GoogleMapOptions InvokeMapType (int mapType) { MapType = mapType; return this; }
		/// <summary>
		/// Ignores its flag, as InvokeCompassEnabled does, while the library turns the zoom
		/// controls or the compass on or off.
		/// </summary>
		public GoogleMapOptions InvokeZoomControlsEnabled (bool enabled) => this;
		public GoogleMapOptions InvokeCompassEnabled (bool enabled) => this;
	}

	public class GoogleMap : Java.Lang.Object
	{
		public const int MapTypeNormal = 1, MapTypeSatellite = 2;
		readonly List<Marker> markers = new List<Marker> ();
		readonly int mapType;
		CameraUpdate camera;

		internal GoogleMap (int mapType) { this.mapType = mapType; }

		public void Clear ()
		{
			markers.Clear ();
			Host.Print ("[map] clear");
		}

		public Marker AddMarker (MarkerOptions options)
		{
			var m = new Marker (options);
			markers.Add (m);
			Host.Print ("[map] marker " + m);
			return m;
		}

		/// <summary>
		/// Only records the update for the text the view reports, while the library moves the shown
		/// map at once.
		/// </summary>
		public void MoveCamera (CameraUpdate update)
		{
			camera = update;
			Host.Print ("[map] camera " + update);
		}

		internal string Describe () => (mapType == MapTypeSatellite ? "satellite" : "normal") + " camera " + (camera?.ToString () ?? "-")
			+ " markers [" + string.Join ("; ", markers) + "]";
	}

	public class MapView : View
	{
		internal readonly GoogleMap Map;
		public MapView (Content.Context context, GoogleMapOptions options) : base (context) { Map = new GoogleMap (options.MapType); }
		public override string HostDescribe () => Map.Describe ();
	}

	public class MapFragment : App.Fragment
	{
		GoogleMapOptions options = new GoogleMapOptions ();
		MapView view;

		public static MapFragment NewInstance (GoogleMapOptions options) => new MapFragment { options = options };

		// As getMap(): null until the fragment's view exists.
		public GoogleMap Map => view?.Map;

		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => view = new MapView (Activity, options);
	}
}
