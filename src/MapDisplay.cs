/*
 * Hosts a WebView that loads a local HTML map page and drives it by calling that page's JavaScript
 * functions by name. OnCreate loads the page and then waits one second before calling createMap,
 * so the page has time to load first. The static methods let other code place a marker, center the
 * map or draw the current route. They all reach the view through the shared static MapView, so
 * they need OnCreate to have run first.
 */
using System.Text;

using Android.App;
using Android.Widget;
using Android.Webkit;
using Android.OS;
using Android.Util;

using System.Threading.Tasks;

namespace JalriZo
{
	[Activity (Label = "MapDisplay")]
	public class MapDisplay: Activity
	{
		/// <summary>
		/// Set in OnCreate; every static method below calls into it.
		/// </summary>
		public static WebView MapView;
        /// <summary>
        /// When true, the next CreateTruckPushPin call also draws the route and then clears the
        /// flag, so one set draws the route once.
        /// </summary>
        public static bool CRoute = false;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			
			SetTheme (Resource.Style.Theme_Main);
			
			SetContentView (Resource.Layout.RouteView);
            Connections.activityLst.Add(this);

			MapView = FindViewById<WebView> (Resource.Id.webView);
			MapView.Settings.JavaScriptEnabled = true;
			MapView.LoadUrl ("file:///android_asset/MapView.html");
			
			createMap();
		}
		
		protected async void createMap() {
			
			await MapTimer(1000);
		}
		
		protected async Task MapTimer(int milisec) {
			
			await Task.Delay(milisec);
			
            // These are the coordinates passed to createMap; when Connections.Rotation is 90, the
            // second pair is used instead.
            int X0 = 597;
            int Y0 = 261;
            if (Connections.Rotation == 90)
            {
                X0 = 347;
                Y0 = 358;
            }
            MapView.EvaluateJavascript(string.Format("createMap({0},{1})", X0, Y0), null);
		}
		
		
		public static void CreateRoute(){

            if (Connections.CurrentRoute != null && Connections.CurrentRoute.RoutePoints.Length > 0)
            {
                StringBuilder CoOrds = new StringBuilder();

                foreach (JalriZo.WebService.RoutePoint stopPoint in Connections.CurrentRoute.RoutePoints)
                {

                    // Each point becomes "lat,lon|", so two points give "1.5,2|3,4|"; the trailing
                    // bar is trimmed before the string is passed to createRouteLine.
                    CoOrds.Append(string.Format("{0},{1}|", stopPoint.Lat.ToString(), stopPoint.Lon.ToString()));

                }

                MapView.EvaluateJavascript(string.Format("createRouteLine('{0}')", CoOrds.ToString().TrimEnd('|')), null);
            }
			
		}
		
		public static void CreateTruckPushPin (double lat, double lon){
			MapView.EvaluateJavascript(string.Format("createMarker({0},{1})", lat, lon), null);
            if (CRoute)
            { 
                CreateRoute();
                CRoute = false;
            }
		}

        public static void CenterMap(double lat, double lon)
        {
            MapView.EvaluateJavascript(string.Format("mapCenter({0},{1})", lat, lon), null);
        }


	}
}
