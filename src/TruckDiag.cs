/*
 * Shows a truck's equipment and device status, refreshed once a second by a cancellable background
 * loop. While the DCD status folder exists on external storage, values come from the static
 * DCDstatus fields. Otherwise each pass asks the fleet service for the device's info and judges
 * each part by how old its date is. Both sources are drawn through one Show method on the UI
 * thread, so the screen looks the same either way.
 */
using System;
using System.ComponentModel;
using System.IO;
using Android.App;
using Android.OS;
using Android.Widget;
using JalriZo.WebService;

namespace JalriZo
{
	[Activity (Label = "Truck Status")]
	public class TruckDiag : Activity
	{
		const string DEFAULT_USER = "ServiceUser";
		const string DEFAULT_PASSWORD = "<password>";
		private string documentsPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/DCDstatus/";
		/// <summary>
		/// WorkerSupportsCancellation must be true for the CancelAsync call in OnDestroy; otherwise
		/// CancelAsync throws.
		/// </summary>
		private BackgroundWorker bwDiag = new BackgroundWorker { WorkerSupportsCancellation = true };
		private CheckBox plow, wing, tow, spreader, spreading, temperature, ecm, gps, ignition, modem, cell;
		private TextView vehicleId, deviceId, lastUpdated;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.TruckDiag);
			vehicleId = FindViewById<TextView> (Resource.Id.vehicleId);
			deviceId = FindViewById<TextView> (Resource.Id.deviceId);
			plow = FindViewById<CheckBox> (Resource.Id.Plow);
			wing = FindViewById<CheckBox> (Resource.Id.Wing);
			tow = FindViewById<CheckBox> (Resource.Id.Tow);
			spreader = FindViewById<CheckBox> (Resource.Id.spreader);
			spreading = FindViewById<CheckBox> (Resource.Id.spreading);
			temperature = FindViewById<CheckBox> (Resource.Id.temperature);
			ecm = FindViewById<CheckBox> (Resource.Id.ecm);
			gps = FindViewById<CheckBox> (Resource.Id.gps);
			ignition = FindViewById<CheckBox> (Resource.Id.gpsStatus);
			modem = FindViewById<CheckBox> (Resource.Id.modem);
			cell = FindViewById<CheckBox> (Resource.Id.modemCell);
			lastUpdated = FindViewById<TextView> (Resource.Id.txtLastUpdated);
			bwDiag.DoWork += bwDiag_DoWork;
			// The loop starts as soon as the views are found and runs until the activity is
			// destroyed.
			bwDiag.RunWorkerAsync ();
		}

		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			// Cancellation is noticed only at the top of the loop, so a pass already running,
			// including a service call of up to nine seconds, finishes first.
			bwDiag.CancelAsync ();
		}

		// Each second: the DCD's decoded status while its folder exists, else the fleet service's view of the device.
		private void bwDiag_DoWork (object sender, DoWorkEventArgs e)
		{
			while (!bwDiag.CancellationPending) {
				try {
					if (Directory.Exists (documentsPath)) {
						// The source is chosen again on every pass, so the screen switches if the
						// folder appears or disappears.
						RunOnUiThread (() => ShowUsbStatus ());
					} else {
						// A new client on each pass picks up the current customer's URL.
						LORDEROService service = new LORDEROService { Url = SharedMethods.GetServiceUrl (Connections.customerCode), Timeout = 9000 };
						DeviceInfo info = service.GetDeviceInfo (RequestObj (), Connections.devID);
						// The service call runs on the worker thread; only the drawing is posted
						// to the UI thread.
						RunOnUiThread (() => ShowDeviceInfo (info));
					}
				} catch (Exception ex) {
					Connections.messLog.Flush ("Truck Status: {0}", ex.Message);
				}
				// The one-second wait also follows failures, so errors are logged at most once a
				// second plus the call time.
				System.Threading.Thread.Sleep (1000);
			}
		}

		private void ShowUsbStatus ()
		{
			// The local source supplies its own online flags, no spread text, and the current time
			// as the update time.
			Show (new DeviceInfo {
				PlowDown = DCDstatus.plowDown, WingDown = DCDstatus.wingDown, TowDown = DCDstatus.towDown, Spreading = DCDstatus.spreading,
				RoadTemp = DCDstatus.surfaceTemp, AirTemp = DCDstatus.airTemp, VehicleSpeed = DCDstatus.vehicleSpeed, EngineRPM = DCDstatus.engineRPM,
				Latitude = DCDstatus.Latitude, Longitude = DCDstatus.Longitude, COG = DCDstatus.COG, SOG = DCDstatus.SOG, IgnitionOn = DCDstatus.IgnitionOn,
				Handcode = DCDstatus.dcdHandcode, ModemOnline = DCDstatus.connectedToServer, CellStrength = DCDstatus.signalStrength
			}, DCDstatus.spreadOnline, "", DCDstatus.tempOnline, DCDstatus.ecmOnline, DCDstatus.GPSOnline, DCDstatus.cellOnline, DateTime.Now);
		}

		// As on the status screens: a date over 180 seconds older than the server's is stale, 0/0 is no temperature reading.
		private void ShowDeviceInfo (DeviceInfo d)
		{
			// Spread, ECM and GPS count as online when fresh; temperature counts unless both
			// readings are exactly 0, and cell unless strength is 0; the time shown is WriteDate.
			Show (d, Fresh (d, d.SpreadDate), string.Format (" DRY: {0} WET: {1}", d.SpreadDry, d.SpreadWet), d.RoadTemp != 0 || d.AirTemp != 0,
				Fresh (d, d.ECMDate), Fresh (d, d.WriteDate), d.CellStrength != 0, d.WriteDate);
		}

		private static bool Fresh (DeviceInfo d, DateTime date)
		{
			// For example, with ServerDate at 12:00:00, a date of 11:57:00 is 180 seconds old and
			// still fresh, while 11:56:59 is stale; an unset DateTime.MinValue is never fresh, and
			// a date after ServerDate gives a negative difference and counts as fresh.
			return date != DateTime.MinValue && (d.ServerDate - date).TotalSeconds <= 180;
		}

		private void Show (DeviceInfo d, bool spreadOnline, string spread, bool tempOnline, bool ecmOnline, bool gpsOnline, bool cellOnline, DateTime updated)
		{
			// Every label is rewritten on each pass, so values from the other source never linger.
			vehicleId.Text = "Truck: " + Connections.truck;
			deviceId.Text = "Handcode: " + d.Handcode;
			plow.Checked = d.PlowDown;
			wing.Checked = d.WingDown;
			tow.Checked = d.TowDown;
			spreader.Checked = spreadOnline;
			// The service source appends its dry and wet amounts; the local source passes an empty
			// string.
			spreader.Text = "Spreader" + spread;
			spreading.Checked = d.Spreading;
			temperature.Checked = tempOnline;
			temperature.Text = string.Format ("Road: {0} Air: {1}", d.RoadTemp, d.AirTemp);
			ecm.Checked = ecmOnline;
			ecm.Text = string.Format ("ECM Speed: {0} RPM: {1}", d.VehicleSpeed, d.EngineRPM);
			gps.Checked = gpsOnline;
			gps.Text = string.Format ("GPS {0}, {1} Course: {2} Speed: {3}", d.Latitude, d.Longitude, d.COG, d.SOG);
			ignition.Checked = d.IgnitionOn;
			modem.Checked = d.ModemOnline;
			cell.Checked = cellOnline;
			cell.Text = "Cell: " + d.CellStrength;
			lastUpdated.Text = "Last Updated: " + updated;
		}

		public Request RequestObj ()
		{
			return new Request () {
				UserName = DEFAULT_USER,
				Password = DEFAULT_PASSWORD,
				CustCode = Connections.customerCode,
				CustId = Convert.ToInt32 (Connections.customerId)
			};
		}
	}
}
