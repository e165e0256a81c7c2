/*
 * Lets the driver pick an operation type and confirm the selected route. Four buttons each set
 * OpsType and highlight themselves; the checkbox is usable only after choosing Full. Confirm
 * records the choice and sends a confirmation event when a location is known. For a selected route
 * with more than one waypoint, it also resets the waypoints and hands their coordinates to the
 * shared router. The back key offers logout below a speed of 9, and each resume logs out when the
 * database check fails.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.OS;

using Android.Support.V4.Widget;

using OsmSharp.Math.Geo;

using OsmSharp.Math.Primitives;

namespace JalriZo
{

	
	[Activity (Label = "Operations")]			
	public class OpsTab : Activity
	{
		
		/// <summary>
		/// Stays null until an operation button is pressed; Confirm passes it on as it is.
		/// </summary>
		private string OpsType;
        private TableLayout OpsLayout;
		
		private Button Full;
		private Button Spott;
		private Button Clean;
		private Button Drift;
		private Button Confirm;
        private CheckBox chkEch;

        protected override void OnCreate (Bundle bundle) {
			
			base.OnCreate (bundle);
			
			SetTheme (Resource.Style.Theme_Main);
			
			SetContentView (Resource.Layout.Operations);

            // Finishes this instance if it is already in the shared activity list, then adds it.
            foreach (Activity ListItem in JalriZo.Connections.activityLst)
            {
                if(ListItem == this){
                    ListItem.Finish();
                }
            }

            JalriZo.Connections.activityLst.Add(this);
			Full = FindViewById<Button>(Resource.Id.Full);
			Spott = FindViewById<Button>(Resource.Id.Spott);
			Clean = FindViewById<Button>(Resource.Id.Clean);
			Drift = FindViewById<Button>(Resource.Id.Drift);
			Confirm = FindViewById<Button>(Resource.Id.Confirm);
			
            chkEch = FindViewById<CheckBox>(Resource.Id.chkECH);
            OpsLayout = FindViewById<TableLayout>(Resource.Id.OperationsTable);
            // Any touch on the table sets the shared touch flag.
            OpsLayout.Touch += OpsLayout_Touch;

			Full.Click += Full_Click;
			Spott.Click += Spott_Click;
			Clean.Click += Clean_Click;
			Drift.Click += Drift_Click;
			Confirm.Click += Confirm_Click;
			
            
		}

        void OpsLayout_Touch(object sender, Android.Views.View.TouchEventArgs e)
        {
            Connections.ScreenToutch = true;
        }
        
        public override void OnBackPressed(){
            // At a speed of 9 or more, back does nothing. Below it, a dialog opens: Yes logs out
            // and opens the login screen, No just closes the dialog. The base handler is never
            // called, so back never closes this screen by itself.
            if(JalriZo.DCDstatus.vehicleSpeed <9){
				AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle("Logout?");
				builder.SetMessage("Would You Like to Logout?");
                builder.SetCancelable(true);
                builder.SetPositiveButton("Yes", delegate
                {
                    LogStatus.LogoutEvent();
                    StartActivity(typeof(MainLogin));     
				});
                builder.SetNegativeButton("No", delegate {});
				
				builder.Show();
			}
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Checked on every resume, including the first one after OnCreate.
            if (!SharedMethods.CheckDBValid())
            { 
                LogStatus.LogoutEvent();
                StartActivity(typeof(MainLogin)); 
            }
        }
		private void Confirm_Click (object sender, System.EventArgs e)
        {
            // Makes the next truck marker update in MapDisplay also draw the route line.
            MapDisplay.CRoute = true;          
            Connections.operations = OpsType;
            // Without a known location, no event is sent, but the route below is still set up.
            if (MainActivity.currentLocation != null)
            {
                Connections.trackDistance = true;
                WebService.evntRecord eRecord = new WebService.evntRecord();
                eRecord.eventTime = System.DateTime.UtcNow;
                eRecord.EventType = 1;
                eRecord.eventMessage = "Driver Confrimed Route";
                eRecord.lat = MainActivity.currentLocation.Latitude;
                eRecord.lon = MainActivity.currentLocation.Longitude;
                // routeList and routes are both indexed by routeSelected, so both must hold that
                // index.
                eRecord.routeId = Connections.routeList[Connections.routeSelected].Id;
                eRecord.driver = Connections.driver;
                eRecord.truck = Connections.truck;
                eRecord.handcode = Connections.phone;
                eRecord.dcdHC = JalriZo.DCDstatus.dcdHandcode;
                eRecord.Ops = OpsType;

                if (chkEch.Checked == true)
                {
                    // ech keeps its default unless the box is ticked; Drift, Clean and Spott
                    // untick and disable the box.
                    eRecord.ech = 1;
                }

                SerializeTools.serializeEventRecord(eRecord, "DriverConfirmed", eRecord.eventTime);
                Toast.MakeText(this, "Message Sent", ToastLength.Long).Show();

            }
            
            // A route with only one waypoint neither becomes CurrentRoute nor starts tracking.
            if (Connections.routes[Connections.routeSelected].WayPoints.Length > 1)
            {
                Connections.CurrentRoute = Connections.routes[Connections.routeSelected];
                foreach (JalriZo.WebService.WayPoint stopPoints in Connections.CurrentRoute.WayPoints)
                {
                    stopPoints.done = false;
                }
                // nextWaypoint takes the Order value of the first waypoint, not the index 0.
                Connections.nextWaypoint = Connections.CurrentRoute.WayPoints[0].Order;     // set to first waypoint
                StartRouteTracking();
            }
		}

		/// <summary>
		/// Copies each waypoint into a GeoCoordinate list, gives it to the router and sets
		/// StartRouting. Nothing happens when there is no current route.
		/// </summary>
		public static void StartRouteTracking()
        {
            System.Collections.Generic.List<GeoCoordinate> wayPoints = new System.Collections.Generic.List<GeoCoordinate>();
            if (Connections.CurrentRoute != null)
            { 
			    foreach (JalriZo.WebService.WayPoint stopPoint in Connections.CurrentRoute.WayPoints)
                { 
				    wayPoints.Add(new GeoCoordinate(stopPoint.Lat, stopPoint.Lon));
			    }
			    Connections.Router.WayPoints = wayPoints;
			    Connections.StartRouting = true;
            }
		}

        

		
		private void Drift_Click (object sender, System.EventArgs e)
		{
			OpsType = "Drift";
            chkEch.Checked = false;
            chkEch.Enabled = false;
            resetButtons();
			Drift.SetBackgroundResource(Resource.Drawable.CRedBtn);
		}

		private void Clean_Click (object sender, System.EventArgs e)
		{
			OpsType = "Clean";
            chkEch.Checked = false;
            chkEch.Enabled = false;
            resetButtons();
			Clean.SetBackgroundResource(Resource.Drawable.CRedBtn);
		}

		private void Spott_Click (object sender, System.EventArgs e)
		{
			OpsType = "Spott";
            chkEch.Checked = false;
            chkEch.Enabled = false;
			resetButtons();
			Spott.SetBackgroundResource(Resource.Drawable.CRedBtn);
		}

		private void Full_Click (object sender, System.EventArgs e)
		{
			OpsType = "Full";
            // Enables the box but leaves its ticked state as it was.
            chkEch.Enabled = true;
			resetButtons();
			Full.SetBackgroundResource(Resource.Drawable.CRedBtn);
		}
		
		/// <summary>
		/// Sets all four buttons to blue so that only the one chosen next is red.
		/// </summary>
		private void resetButtons(){
			Full.SetBackgroundResource(Resource.Drawable.CBlueBtn);
			Spott.SetBackgroundResource(Resource.Drawable.CBlueBtn);
			Clean.SetBackgroundResource(Resource.Drawable.CBlueBtn);
			Drift.SetBackgroundResource(Resource.Drawable.CBlueBtn);
		}
	}
}
