/*
 * Hosts a Google map fragment showing two fixed markers. OnCreate adds a satellite map fragment
 * only when Google Play Services reports success. Otherwise a resolvable problem shows the
 * platform's error dialog and no map is created. SetupMapIfNeeded, called from OnResume, takes the
 * GoogleMap from the fragment once it is available and sets up the markers and camera position a
 * single time.
 */
using System;
using System.IO;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Widget;
using Android.Views;
using Android.Content.PM;
using System.Linq.Expressions;
using Stream = System.IO.Stream;
using File = System.IO.File;
using FileInfo = System.IO.FileInfo;
using Environment = Android.OS.Environment;

namespace JalriZo
{
	[Activity (Label = "Map")]				
	public class TestMap : Activity
	{
		bool _isGooglePlayServicesInstalled;
		GoogleMap _map;
		MapFragment _mapFragment;

		/// <summary>
		/// Request code handed to the Play Services error dialog.
		/// </summary>
		public static readonly int InstallGooglePlayServicesId = 1000;
		public static readonly string Tag = "LorderoGo";
		private BackgroundWorker MapBw = new BackgroundWorker ();

		private static readonly LatLng Passchendaele = new LatLng (50.897778, 3.013333);
		private static readonly LatLng VimyRidge = new LatLng (50.379444, 2.773611);

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.map);
			//close if allready open
			foreach (Activity x in Connections.activityLst) {
				if (x == this) {
					x.Finish ();
				}
			}
			Connections.activityLst.Add (this);

			if (TestIfGooglePlayServicesIsInstalled ()) {
				InitMapFragment ();
			}
							
		}

		private void InitMapFragment ()
		{			
			// An existing fragment tagged "map" is reused, so a recreated activity does not add a
			// second map.
			_mapFragment = FragmentManager.FindFragmentByTag ("map") as MapFragment;
			if (_mapFragment == null) {
				GoogleMapOptions mapOptions = new GoogleMapOptions ()
					.InvokeMapType (GoogleMap.MapTypeSatellite)
					.InvokeZoomControlsEnabled (false)
					.InvokeCompassEnabled (true);

				FragmentTransaction fragTx = FragmentManager.BeginTransaction ();
				_mapFragment = MapFragment.NewInstance (mapOptions);
				fragTx.Add (Resource.Id.mapFrame, _mapFragment, "map");
				fragTx.Commit ();
			}		
		}




		protected override void OnResume ()
		{
			base.OnResume ();
			SetupMapIfNeeded ();
		}

		bool TestIfGooglePlayServicesIsInstalled ()
		{
			int queryResult = GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable (this);
			// Only Success returns true; a non-resolvable error returns false without any dialog,
			// leaving _mapFragment null so SetupMapIfNeeded does nothing.
			if (queryResult == ConnectionResult.Success) {
				Log.Info (Tag, "Google Play Services is installed on this device.");
				return true;
			}

			if (GoogleApiAvailability.Instance.IsUserResolvableError (queryResult)) {
				string errorString = GoogleApiAvailability.Instance.GetErrorString (queryResult);
				Log.Error (Tag, "There is a problem with Google Play Services on this device: {0} - {1}", queryResult, errorString);

				// Show error dialog to let user debug google play services
				Dialog errorDialog = GoogleApiAvailability.Instance.GetErrorDialog (this, queryResult, InstallGooglePlayServicesId);
				// Create and show the dialog.
				var newFragment = ErrorDialogFragment.NewInstance (errorDialog);
				newFragment.Show (FragmentManager, "GooglePlayServicesDialog");
			}
							
			return false;
		}


		public  void MapBw_DoWork (object sender, DoWorkEventArgs e)
		{			
			InitMapFragment ();
		}

		public void MapBw_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e1)
		{			
			System.Threading.Thread.Sleep (2000);
			this.RunOnUiThread (() => SetupMapIfNeeded ());
		}

		void SetupMapIfNeeded ()
		{		
			// A non-null _map marks setup as done, so the markers are added once even though this
			// runs on every resume.
			if (_map == null && _mapFragment != null) {
				// Map can still be null before the fragment's view exists; _map then stays null
				// and the next resume tries again.
				_map = _mapFragment.Map;
				if (_map != null) {
					var marker1 = new MarkerOptions ();
					marker1.SetPosition (VimyRidge);
					marker1.SetTitle ("Vimy Ridge");
					// Only the first marker gets a cyan hue; the second uses the default colour.
					marker1.InvokeIcon (BitmapDescriptorFactory.DefaultMarker (BitmapDescriptorFactory.HueCyan));
					_map.AddMarker (marker1);

					var marker2 = new MarkerOptions ();
					marker2.SetPosition (Passchendaele);
					marker2.SetTitle ("Passchendaele");
					_map.AddMarker (marker2);

					// Zoom 15 centres on the cyan marker, so the second marker, about 58 km north,
					// is outside the initial view.
					var center = CameraUpdateFactory.NewLatLngZoom (VimyRidge, 15);
					_map.MoveCamera (center);
				}
			}
		}
	}
}
