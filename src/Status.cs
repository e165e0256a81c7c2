/*
 * Shows a status screen of vehicle equipment checks. A BackgroundWorker started in OnCreate picks
 * its data source once. When the DCDstatus folder exists, it refreshes checkboxes each second from
 * the static DCDstatus values. Otherwise it calls the web service for device info about every 25
 * seconds and redraws tick or cross icons from how recent each reading is relative to the server's
 * clock. All UI updates go through RunOnUiThread. A back press offers logout only while vehicle
 * speed is under 9.
 */
using System;
using System.ComponentModel;
using System.Timers;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Widget;
using Android.Content;
using Android.Util;
using Environment = Android.OS.Environment;
using Directory = System.IO.Directory;
using JalriZo.WebService;
using System.Web.Services.Protocols;
using Convert = System.Convert;
using File = System.IO.File;
using FileInfo = System.IO.FileInfo;
using MemoryStream = System.IO.MemoryStream;
using NumberStyles = System.Globalization.NumberStyles;
using StreamReader = System.IO.StreamReader;
using TextReader = System.IO.TextReader;

namespace JalriZo
{	
	[Activity (Label = "Status")]			
	public class Status : Activity
	{
		const string DEFAULT_USER = "ServiceUser";
		const string DEFAULT_PASSWORD = "<password>";
		const string MULTIUSER_DESCRIPTION = "Phone App";
		/// <summary>
		/// Both customer values are read when the activity is constructed, so later changes in
		/// Connections are not seen by this screen.
		/// </summary>
		private string custID = Connections.customerId;
		private string custCode = Connections.customerCode;
		private LORDEROService service;
		private CheckBox gps, plow, tow, wing, spreader, modem, ecm, temperature;			
		private TextView lastlog, lastSpread, lastTemp;
		/// <summary>
		/// Whether this folder exists selects the USB status source over the web service; its
		/// contents are not read here.
		/// </summary>
		private string documentsPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/DCDstatus/";

		private BackgroundWorker bwDeviceInfo = new BackgroundWorker ();
		DeviceInfo deviceInfo;
					

		public  Timer timer = new Timer ();

		protected override void OnCreate (Bundle bundle)
		{			
			base.OnCreate (bundle);
			this.SetTheme (Resource.Style.StatusTheme);
			SetContentView (Resource.Layout.status);
			lastSpread = FindViewById<TextView> (Resource.Id.lastSpread);
			gps = FindViewById<CheckBox> (Resource.Id.gpsBox);
			plow = FindViewById<CheckBox> (Resource.Id.plowBox);
			tow = FindViewById<CheckBox> (Resource.Id.towBox);
			wing = FindViewById<CheckBox> (Resource.Id.wingBox);
			spreader = FindViewById<CheckBox> (Resource.Id.spreaderBox);
			modem = FindViewById<CheckBox> (Resource.Id.modemBox);
			ecm = FindViewById<CheckBox> (Resource.Id.ECMBox);
			temperature = FindViewById<CheckBox> (Resource.Id.TemperatureBox);
			lastTemp = FindViewById<TextView> (Resource.Id.lastTemp);
			lastlog = FindViewById<TextView> (Resource.Id.lastlog);
			StartBWUpdater ();

		}		

		public override void OnBackPressed ()
		{			
			// At speed 9 or more the press is ignored entirely, since base.OnBackPressed is never
			// called and no dialog appears.
			if (DCDstatus.vehicleSpeed < 9) { //only allow back in if not moving
				AlertDialog.Builder alert = new AlertDialog.Builder (this);
				alert.SetTitle ("Logout?");
				alert.SetMessage ("Would You Like to Logout?");
				alert.SetCancelable (true);
				// Logs the logout and opens MainLogin; this activity is not finished here.
				alert.SetPositiveButton ("Yes", delegate {
					LogStatus.LogoutEvent ();					
					StartActivity (typeof(MainLogin));									
				});
				alert.SetNegativeButton ("No", delegate {
					return;
				});
				alert.Show ();
			}
		}		


		private void StartBWUpdater ()
		{
			bwDeviceInfo.DoWork += new DoWorkEventHandler (bwDeviceInfo_DoWork);
			bwDeviceInfo.RunWorkerCompleted += new RunWorkerCompletedEventHandler (bwDeviceInfo_RunWorkerCompleted);
			bwDeviceInfo.RunWorkerAsync ();
		}
			
		private void updateStatusScreen ()
		{
			// Each dated check compares a reading's timestamp with ServerDate rather than the
			// phone clock and fails beyond 180 s; e.g. server 12:00:00 with a GPS write at
			// 11:57:30 is 150 s old and gets a tick, while 11:56:50 is 190 s and gets a cross.
			try {				
				//check GPS
				if (deviceInfo.WriteDate == DateTime.MinValue) {
					gps.SetButtonDrawable (Android.Resource.Drawable.IcDelete);				
				} else if ((deviceInfo.ServerDate - deviceInfo.WriteDate).TotalSeconds > 180) {
					gps.SetButtonDrawable (Android.Resource.Drawable.IcDelete);				
				} else {
					gps.SetButtonDrawable (Resource.Drawable.tick);
				}

				//check Temperature
				if (deviceInfo.RoadTemp == 0.0 && deviceInfo.AirTemp == 0.0) {
					// Both readings exactly 0.0 are treated as no temperature; a non-zero value in
					// either shows both values.
					temperature.SetButtonDrawable (Android.Resource.Drawable.IcDelete);			
					lastTemp.Text = "No Temp Reading";
				} else {
					temperature.SetButtonDrawable (Resource.Drawable.tick); 
					lastTemp.Text = string.Format ("ROAD: {0} AIR: {1}", deviceInfo.RoadTemp.ToString (), deviceInfo.AirTemp.ToString ());
				}
				//check Spreader control
				if (deviceInfo.SpreadDate != DateTime.MinValue) {
					// A spread date of MinValue and a stale one give the same cross and message.
					if ((deviceInfo.ServerDate - deviceInfo.SpreadDate).TotalSeconds > 180) {
						spreader.SetButtonDrawable (Android.Resource.Drawable.IcDelete);												
						lastSpread.Text = "No spread Data";					
					} else {
						spreader.SetButtonDrawable (Resource.Drawable.tick);
						lastSpread.Text = string.Format ("DRY: {0} WET: {1}", deviceInfo.SpreadDry.ToString (), deviceInfo.SpreadWet.ToString ());
					}
				} else {
					spreader.SetButtonDrawable (Android.Resource.Drawable.IcDelete);												
					lastSpread.Text = "No spread Data";		
				}
				//check cell strength
				if (deviceInfo.CellStrength==0){
					// Only zero fails this check; any non-zero CellStrength gives a tick.
					modem.SetButtonDrawable (Android.Resource.Drawable.IcDelete);																	
				} else {
					modem.SetButtonDrawable (Resource.Drawable.tick);
				}
				//check ECM
				if (deviceInfo.ECMDate != DateTime.MinValue) {
					if ((deviceInfo.ServerDate - deviceInfo.ECMDate).TotalSeconds > 180) {
							ecm.SetButtonDrawable (Android.Resource.Drawable.IcDelete);
						}else {
						ecm.SetButtonDrawable (Resource.Drawable.tick);																				
						}
				} else {
						ecm.SetButtonDrawable (Android.Resource.Drawable.IcDelete);
				}



				//update display
				lastlog.Text = "Last Updated: " + System.DateTime.Now.ToString ();
				lastlog.SetTextColor (Color.DarkGreen);
			} catch {
				// Only the five web-backed icons are reset here; plow, tow and wing are untouched,
				// and lastlog keeps its previous time because it is set after the checks.
				gps.SetButtonDrawable (Android.Resource.Drawable.IcDelete);				
				temperature.SetButtonDrawable (Android.Resource.Drawable.IcDelete);			
				spreader.SetButtonDrawable (Android.Resource.Drawable.IcDelete);												
				modem.SetButtonDrawable (Android.Resource.Drawable.IcDelete);																	
				ecm.SetButtonDrawable (Android.Resource.Drawable.IcDelete);
			}
		}


		private void UpdateUsbStatus ()
		{
			if (Connections.IsCharging) { //only show status when USB is connected.			
				// The boxes show the opposite of the down flags, so a checked plow box means the
				// plow is not down.
				plow.Checked = !DCDstatus.plowDown;
				tow.Checked = !DCDstatus.towDown;
				wing.Checked = !DCDstatus.wingDown;				
				gps.Checked = DCDstatus.GPSOnline;
				temperature.Checked = DCDstatus.tempOnline;
				if (DCDstatus.tempOnline) {
					lastTemp.Text = string.Format ("Air:{0} Surface:{1}", DCDstatus.airTemp.ToString (), DCDstatus.surfaceTemp.ToString ());
				}
				spreader.Checked = DCDstatus.spreadOnline;
				modem.Checked = DCDstatus.connectedToServer;
				ecm.Checked = DCDstatus.ecmOnline;
			} else {
				// Without USB power the plow, tow and wing boxes default to checked, every online
				// check to unchecked, and the temperature text is cleared.
				plow.Checked = true;
				tow.Checked = true;
				wing.Checked = true;				
				gps.Checked = false;
				temperature.Checked = false;
				spreader.Checked = false;
				modem.Checked = false;
				ecm.Checked = false;
				lastTemp.Text = "";
			}
		}
			
		private void bwDeviceInfo_DoWork (object sender, DoWorkEventArgs e)
		{
			BackgroundWorker worker = sender as BackgroundWorker;
			// Fixed once at start, so creating the folder later does not switch sources until the
			// screen is reopened.
			bool dcdFolderExists = Directory.Exists (documentsPath);						
			while (!worker.CancellationPending) {					
				if (dcdFolderExists) {
					// In the USB branch the loop runs once per second and never calls the web
					// service.
					this.RunOnUiThread (() => UpdateUsbStatus ());
					System.Threading.Thread.Sleep (1000);
				} else {					
					// A new service proxy is built on each poll, with the URL resolved from the
					// current customer code.
					service = new LORDEROService ();
					//check if on new url format
					service.Url = SharedMethods.GetServiceUrl (Connections.customerCode); ;
					service.Timeout = 9000; //9 seconds wait max
					// A timeout or SOAP fault leaves no device info, so the screen shows every check
					// failed and the next poll tries again.
					try {
						// RequestObj runs inside the try, so a non-numeric customer ID throwing
						// from Convert.ToInt32 is caught the same way as a timeout.
						deviceInfo = service.GetDeviceInfo (RequestObj (), Connections.devID);
					} catch (Exception) {
						deviceInfo = null;
					}
					this.RunOnUiThread (() => updateStatusScreen ());
					int loop = 0;
					// 50 waits of 500 ms give about 25 s between polls, on top of up to 9 s for
					// the call itself, while cancellation is still checked every half second.
					while (!worker.CancellationPending && loop++ < 50) {
						System.Threading.Thread.Sleep (500);
					}
				}
			}
		}

		private void bwDeviceInfo_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
		{			
		}

		public Request RequestObj ()
		{
			// Fixed service credentials combined with the IDs captured at construction; CustId
			// must parse as an Int32.
			return new Request () {
				UserName = DEFAULT_USER,
				Password = DEFAULT_PASSWORD,
				CustCode = custCode,
				CustId = Convert.ToInt32 (custID)
			};
		}
	}
}
