/*
 * Logs a driver in. OnCreate first requires a key file that decrypts to fields for this device;
 * without one it sends the user to Settings. With a valid key it fills the vehicle spinner from
 * the saved vehicle list. The login button stores the driver and vehicle in Connections, and a
 * background worker then fetches the customer's permissions. On completion an on-duty HOS event is
 * recorded, the event service is started once and the main screen opens. A failed settings fetch
 * is only logged, so login goes ahead with the permissions already set.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Content;
using Android.Telephony;
using Android.Widget;
using JalriZo.WebService;

namespace JalriZo
{
	[Activity (Label = "Login")]
	public class MainLogin : Activity
	{
		const string DEFAULT_USER = "ServiceUser";
		const string DEFAULT_PASSWORD = "<password>";
		private EditText txtDriver;
		private Spinner vehicleId;
		private ProgressDialog loginDialog;
		/// <summary>
		/// Handlers are attached once in OnCreate; BackgroundWorker throws if started while busy,
		/// and the non-cancelable dialog blocks a second click until the first run completes.
		/// </summary>
		private BackgroundWorker loginBW = new BackgroundWorker ();

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.MainLogin);
			txtDriver = FindViewById<EditText> (Resource.Id.txtDriver);
			vehicleId = FindViewById<Spinner> (Resource.Id.vehicleId);
			FindViewById<Button> (Resource.Id.btnLogin).Click += btnLogin_Click;
			FindViewById<Button> (Resource.Id.btnSettings).Click += delegate { StartActivity (typeof(Settings)); };
			loginBW.DoWork += loginBW_DoWork;
			loginBW.RunWorkerCompleted += loginBW_RunWorkerCompleted;
			// Without a valid key this activity finishes at once, before any vehicle list is
			// loaded.
			if (!ReadKey ()) {
				StartActivity (typeof(Settings));
				Finish ();
				return;
			}
			// The saved list is picked by the customer code and id just decoded; if no list has
			// been saved, the spinner is empty.
			Connections.VehicleList = SerializeTools.deserializeVehicleList (Connections.customerCode, Connections.customerId);
			vehicleId.Adapter = new ArrayAdapter (this, Android.Resource.Layout.SimpleSpinnerItem, Connections.VehicleList.Select (v => v.UnitNum).ToArray ());
		}

		// Key fields in the order Settings.CreateApplicationKey writes them: IMEI;custId;custCode;user;handcode;server;yardSelected;yardId
		private bool ReadKey ()
		{
			string path = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/Keys/k.txt";
			// A missing file leaves an empty key, and ReadKey returns false.
			Connections.encryptedKey = File.Exists (path) ? File.ReadAllText (path).Trim () : "";
			if (Connections.encryptedKey == "")
				return false;
			// Decrypted with the MD5-derived key, so the key must have been encrypted with hashing
			// as well.
			string[] key = CryptoEngine.Decrypt (Connections.encryptedKey, true).Split (';');
			// A key made for another device is rejected, which sends the user back to Settings.
			if (key [0] != getIMEI ())
				return false;
			Connections.customerId = key [1];
			Connections.customerCode = key [2];
			Connections.User = key [3];
			// Convert.ToInt32 throws on a non-numeric field, and a key with fewer than eight
			// fields throws when indexed; neither is caught here.
			Connections.phone = Convert.ToInt32 (key [4]);
			Connections.server = key [5];
			Connections.yardSelected = Convert.ToInt32 (key [6]);
			Connections.yardID = Convert.ToInt32 (key [7]);
			return true;
		}

		private void btnLogin_Click (object sender, EventArgs e)
		{
			if (txtDriver.Text.Trim () == "") {
				new AlertDialog.Builder (this).SetTitle ("Login").SetMessage ("Please enter the driver name").SetPositiveButton ("Ok", delegate { }).Show ();
				return;
			}
			// One assignment stores the trimmed name in both places.
			Connections.driver = DriverInfo.DriverName = txtDriver.Text.Trim ();
			// The spinner lists VehicleList in order, so its position picks the same vehicle.
			Vehicle vehicle = Connections.VehicleList [vehicleId.SelectedItemPosition];
			Connections.truck = vehicle.UnitNum;
			Connections.devID = vehicle.DevId;
			loginDialog = new ProgressDialog (this);
			loginDialog.SetMessage ("Logging In....");
			loginDialog.SetCancelable (false);
			loginDialog.Show ();
			// The device id is read here and passed as the worker's argument for the settings
			// request.
			loginBW.RunWorkerAsync (getIMEI ());
		}

		private void loginBW_DoWork (object sender, DoWorkEventArgs e)
		{
			try {
				LORDEROService service = new LORDEROService { Url = SharedMethods.GetServiceUrl (Connections.customerCode), Timeout = 9000 };
				CustomerSettings cs = service.GetCustomerSettings (RequestObj (), Connections.phone, (string)e.Argument);
				Permissions.truckStatus = cs.TruckStatus;
				Permissions.Routing = cs.Routing;
				Permissions.weatherReports = cs.WeatherReports;
				Permissions.ICreporting = cs.ICReporting;
				Permissions.FullDiag = cs.FullDiag;
				Permissions.CamPerms = cs.CamPerms;
			} catch (Exception ex) {
				Connections.messLog.Flush ("Failed to get Customer Settings: {0}", ex.Message);
			}
		}

		private void loginBW_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs whether or not the fetch succeeded.
			loginDialog.Hide ();
			SharedMethods.BuildHosEvent (LogStatus.OnDuty);
			// The shared flag keeps a repeated login from starting the service again in this
			// process.
			if (!Connections.eventServiceRunning) {
				StartService (new Intent (this, typeof(EventService)));
				Connections.eventServiceRunning = true;
			}
			StartActivity (typeof(MainActivity));
		}

		private string getIMEI ()
		{
			TelephonyManager mngr = (TelephonyManager)GetSystemService (TelephonyService);
			// Falls back to the Wi-Fi MAC address when there is no telephony device id; ReadKey
			// compares the key against whichever value this returns.
			return mngr.DeviceId ?? ((Android.Net.Wifi.WifiManager)GetSystemService (WifiService)).ConnectionInfo.MacAddress;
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
