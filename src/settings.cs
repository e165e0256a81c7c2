/*
 * Commissions the device with the fleet web service, downloads its settings, and saves an
 * encrypted key that marks the device as configured. Commissioning sends the device ID through one
 * BackgroundWorker. A positive reply becomes the customer ID and enables the save button. Save
 * runs the login sequence in a second worker: PhoneSoft permission, then yards, vehicles and
 * handcode, then the key. Results move between workers and UI through instance fields and static
 * values on Connections. Each completion handler writes the key file and refreshes the screen, and
 * whether the Keys directory exists decides which controls GetControlStatus enables.
 */
using Android.App;
using Android.Content;
using System;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Telephony;
using System.IO;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.ComponentModel;
using JalriZo.WebService;
using System.Web.Services.Protocols;


namespace JalriZo
{
    /// <summary>
    /// Listing orientation and screen size means rotation calls OnConfigurationChanged instead of
    /// recreating the activity, so fields, workers and open dialogs are kept. NoHistory drops the
    /// activity from the back stack once it is left.
    /// </summary>
    [Activity(Label = "JalriZo", NoHistory = true, ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class Settings : Activity
    {
        #region Variables
        List<string> vehicleIDList = new List<string>();
        public static Comissioninfo comInfo = new Comissioninfo();
        /// <summary>
        /// Written by the login worker and read by its completion handler; null until the first
        /// login attempt.
        /// </summary>
        public CommResponse resp;
        public string servResp;
        private const string DEFAULT_USER = "YOUR_SERVICE_USER";
        private const string DEFAULT_PASSWORD = "YOUR_SERVICE_PASSWORD";
        private string keyToEncrypt;
        List<Vehicle> VehicleList;
        List<Yard> yards;
        /// <summary>
        /// Yard adapter rebuilt by every GetYardList call and bound to the yard spinner by
        /// RetrieveSetting.
        /// </summary>
        public static ArrayAdapter adapter;
        public static ArrayAdapter WebAdapter;
        public string[] yardnames;
        /// <summary>
        /// Parallel to yardnames: index i holds the FleetId of the yard shown at spinner position
        /// i.
        /// </summary>
        public int[] yardID;
        private LORDEROService service;
        /// <summary>
        /// Each worker is created once, and its handlers are re-attached on every click.
        /// </summary>
        BackgroundWorker settingsBW = new BackgroundWorker();
        BackgroundWorker ComissionBW = new BackgroundWorker();
        #endregion

        #region View controls
        private ProgressDialog settingsDialog;
        private ProgressDialog CommisionDialog;
        private AlertDialog ContactSupport;
        private AlertDialog Sucess;

        /// <summary>
        /// Result of SendCommision. When the call throws, this keeps its previous value (0 at
        /// first), which the completion handler treats as a failure.
        /// </summary>
        private int response;
        private Button btnSave;
        private TextView lblWarning;
        private TextView lblDatabase;
        private TextView lblVersion;
        private EditText txtServer;
        private EditText txtPhone;
        private TableLayout tblSettingMain;
        private EditText txtID;
        private Spinner lstYard;
        private Spinner lstWebService;
        private TextView lblWebService;
        private Button btnCommision;
        private Button btnDone;
        #endregion
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.Theme_Dialog);
            // Create your application here
            SetContentView(Resource.Layout.settings);
            //Update activity List and check for uneccary activities
            foreach (Android.App.Activity act in Connections.activityLst)
            {
                if (act == this)
                {
                    act.Finish();
                }
            }
            Connections.activityLst.Add(this);

            //References to controls
            tblSettingMain = FindViewById<TableLayout>(Resource.Id.tblSettingMain);
            btnSave = FindViewById<Button>(Resource.Id.btnGenReport);
            btnCommision = FindViewById<Button>(Resource.Id.btnCommision);
            btnDone = FindViewById<Button>(Resource.Id.btnDone);
            lblWarning = FindViewById<TextView>(Resource.Id.lblWarning);
            lblDatabase = FindViewById<TextView>(Resource.Id.lblDatabase);
            lblVersion = FindViewById<TextView>(Resource.Id.lblVersion);
            lblWebService  = FindViewById<TextView>(Resource.Id.lblWebService);
            txtServer = FindViewById<EditText>(Resource.Id.lblServer);
            txtPhone = FindViewById<EditText>(Resource.Id.txtPhone);
            txtID = FindViewById<EditText>(Resource.Id.txtId);
            lstYard = FindViewById<Spinner>(Resource.Id.lstYard);
            lstWebService = FindViewById<Spinner>(Resource.Id.lstWebService);

            service = new LORDEROService();
            // This timeout applies to every call made through this proxy, and each call site wraps
            // its call in a try block.
            service.Timeout = 9000;
                        
            RetrieveSetting();
            // Save stays disabled until a commission succeeds or GetControlStatus finds the key
            // directory.
            btnSave.Enabled = false;
            lblVersion.Text = Connections.version;
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
            
            //Spinner clicklisteren
            lstYard.ItemSelected += new EventHandler<Spinner.ItemSelectedEventArgs>(lstYard_ItemSelected);
            lstWebService.ItemSelected += new EventHandler<Spinner.ItemSelectedEventArgs>(lstWebService_ItemSelected);
            btnDone.Click += new EventHandler(btnDone_Click);
            btnCommision.Click += new EventHandler(btnCommision_Click);

            //Actual Login sequence takes palce in Background, called by butten press
            btnSave.Click += delegate
            {
                lblWarning.Text = "";
                settingsDialog = new ProgressDialog(this);
                settingsDialog.SetMessage("Updating Settings....");
                // The dialog cannot be cancelled, so it blocks further clicks while the worker
                // runs; calling RunWorkerAsync on a busy worker would throw.
                settingsDialog.SetCancelable(false);
                settingsDialog.Show();
                // Removing the handlers before adding them keeps exactly one subscription each.
                // Without this, each click would add another copy and the login would run once per
                // earlier click.
                settingsBW.DoWork -= new DoWorkEventHandler(settingsBW_DoWork);
                settingsBW.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(settingsBW_RunWorkerCompleted);
                settingsBW.DoWork += new DoWorkEventHandler(settingsBW_DoWork);
                settingsBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(settingsBW_RunWorkerCompleted);
                settingsBW.RunWorkerAsync();      
            };
        } 
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            //handle rotation changes here
            base.OnConfigurationChanged(newConfig);
            SetScreenLayout();
        }
        /// <summary>
        /// Widths over 800 pixels count as tablets and get the full width. Narrower screens get 34
        /// pixels less; for example, 720 becomes 686.
        /// </summary>
        private void SetScreenLayout()
        {
            var metrics = Resources.DisplayMetrics;
            float width = metrics.WidthPixels;
            float height = metrics.HeightPixels;
            Boolean isTablet = false;
            if (width > 800)
            {
                isTablet = true;
            }
            if (isTablet)
            {
                tblSettingMain.LayoutParameters.Width = (int)width;
            }
            else
            {
                tblSettingMain.LayoutParameters.Width = (int)width - 34;
            }
        }
        private void lstYard_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
            // The position indexes yardID, so the adapter and yardID must come from the same
            // GetYardList run. Routes and routeList are cleared because they belong to the
            // previous yard.
            Connections.yardSelected = lstYard.SelectedItemPosition;
            Connections.yardID = yardID[Connections.yardSelected];
            Connections.routes = null;
            Connections.routeList = null;
        }
        private void lstWebService_ItemSelected(object sender, Spinner.ItemSelectedEventArgs e)
        {
            Spinner spinner = (Spinner)sender;
        }

        private void btnDone_Click(object sender, EventArgs e)
        {
            // Rebuilds the key from the current Connections values and writes it before moving on
            // to the login screen.
            CreateApplicationKey();
            Saveset();
            StartActivity(typeof(MainLogin));
        }
        private void btnCommision_Click(object sender, EventArgs e)
        {
            lblWarning.Text = "";
            comInfo.IMEI = getIMEI();
            // Positions follow SpinnerLists.ServiceNames. Any other position keeps the URL that
            // RetrieveSetting set earlier.
            switch (lstWebService.SelectedItemPosition)
            {
                case 0:
                    service.Url = "https://first.fleetservice.example/webserv/main.asmx";
                   break;
                case 1:
                    service.Url = "https://fleetservice.example/webservice/main.asmx";
                   break;
                case 2:
                   service.Url = "https://second.fleetservice.example/webserv/main.asmx";
                   break;
            }
            // When the FLEETSERVICE_URL environment variable is set, it overrides the chosen
            // address.
            service.Url = System.Environment.GetEnvironmentVariable("FLEETSERVICE_URL") ?? service.Url;
            CommisionDialog = new ProgressDialog(this);
            CommisionDialog.SetMessage("Please Wait....");
            CommisionDialog.SetCancelable(false);
            CommisionDialog.Show();
            // Uses the same detach-then-attach pattern as the save button, so the commission runs
            // once per click.
            ComissionBW.DoWork -= new DoWorkEventHandler(ComissionBW_DoWork);
            ComissionBW.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(ComissionBW_RunWorkerCompleted);
            ComissionBW.DoWork += new DoWorkEventHandler(ComissionBW_DoWork);
            ComissionBW.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ComissionBW_RunWorkerCompleted);
            ComissionBW.RunWorkerAsync();      

        }
        public void CallSupport()
        {
            var uri = Android.Net.Uri.Parse("tel:5550100199");
            var intent = new Intent(Intent.ActionDial, uri);
            this.StartActivity(intent);
        }
        #region events
        //Lifecycle events
        protected override void OnResume()
        {
            base.OnResume();
            // GetControlStatus runs after RetrieveSetting so that its spinner selection applies to
            // the adapter RetrieveSetting has just bound.
            RetrieveSetting();
            GetControlStatus();
            SetScreenLayout();
        }
        public void GetControlStatus()
        {
            //Web service number
            if (Connections.customerCode != null)
            {
                // Only "JALRAREL" selects position 0; every other non-null code selects position
                // 1. A null code leaves the selection alone.
                if (Connections.customerCode == "JALRAREL")
                {
                    lstWebService.SetSelection(0);
                }
                else
                {
                    lstWebService.SetSelection(1);
                }
            }
            // The test for a commissioned device is whether the Keys directory exists, not whether
            // k.txt exists.
            if (!Directory.Exists(Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/Keys/"))
            {
                btnCommision.Enabled = true;
                lstWebService.Enabled = true;
                lstWebService.Visibility = ViewStates.Visible;
                lblWebService.Visibility = ViewStates.Visible;
                return;
            }
            else
            {
               //Key file exsists enable login button
                    btnCommision.Enabled = false;
                // With a key present, commissioning and the service choice are hidden and only
                // saving is offered.
                lstWebService.Enabled = false;
                lblWebService.Visibility = ViewStates.Gone;
                lstWebService.Visibility = ViewStates.Gone;
                btnSave.Enabled = true;
            }
                
        }
        #endregion
        #region thread method for login
        private void ComissionBW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                 // This runs off the UI thread, so the error text reaches the label through
                 // RunOnUiThread.
                 response = service.SendCommision(RequestObj(), comInfo);
            }
            catch (Exception ex)
            {
                RunOnUiThread(() => lblWarning.Text = ex.Message + ex.InnerException);
            }
        }
        private void ComissionBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Only a positive result counts as success. For example, 42 becomes customer ID "42"
            // and enables save, while 0 or a negative code is shown in the warning.
            if (response > 0)
            {
                Connections.customerId = response.ToString();
                txtID.Text = response.ToString();
                btnSave.Enabled = true;
                btnCommision.Enabled = false;
                // Writes whatever key is already in Connections.encryptedKey; commissioning by
                // itself does not rebuild the key.
                Saveset();
            }
            else
            {
                lblWarning.Text = "Failed to Send Commsion Please Try again " + response.ToString(); 
            }
            RetrieveSetting();
            CommisionDialog.Dismiss();
        }
        private void settingsBW_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // LoginToLorderoService catches its own exceptions and turns them into resp.
                LoginToLorderoService();
            }
            catch
            {
            }
        }
        private bool ContactSupportF = true;
        private bool SucessF = true;
        private void settingsBW_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Success requires a reply with CommFlag set. A thrown exception leaves a reply
            // holding only its message, which the failure dialog shows.
            if (resp != null && resp.CommFlag)
            {
                //Sucess Message
                if (SucessF)
                {
                    // Each dialog is built once, and later results reuse it through Show, so
                    // repeated attempts do not stack new dialog objects.
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Sucess!");
                    alert.SetMessage("Your Settings have been Updated");
                    alert.SetCancelable(true);
                    alert.SetPositiveButton("Ok", (a, b) => { return; });
                    Sucess = alert.Show();
                    SucessF = false;
                }
                else
                {
                    Sucess.Show();
                }
            }
            else
            {
                if (ContactSupportF)
                {
                    AlertDialog.Builder alert = new AlertDialog.Builder(this);
                    alert.SetTitle("Failed to get Settings");
                    alert.SetMessage((resp != null ? resp.Mesg : "") + " Your ID: " + Connections.customerId);
                    alert.SetCancelable(true);
                    alert.SetPositiveButton("Call Support", delegate { CallSupport(); });
                    alert.SetNegativeButton("Cancel", delegate { return; });
                    ContactSupport = alert.Show();
                    ContactSupportF = false;
                }
                else
                {
                    ContactSupport.Show();
                }
            }


            // A positive handcode gets its own working folder; CreateDirectory also creates any
            // missing parent folders.
            if (Connections.phone > 0)
            {
                String workingDir = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/" + Connections.phone;
                //create new working directory as settings have changed
                if (!Directory.Exists(workingDir))
                {
                    Directory.CreateDirectory(workingDir);
                }
            }
            // The key file is written before the progress dialog closes, and the refresh that
            // follows lets the controls see the new Keys directory.
            Saveset();
            settingsDialog.Dismiss();
            RetrieveSetting();
            GetControlStatus();
        }
        #endregion
        #region Key File Readers/ Writers
        /// <summary>
        /// Creates the Keys directory on first use, which is what GetControlStatus later detects.
        /// It then overwrites k.txt with one line holding Connections.encryptedKey.
        /// </summary>
        public void writeKeyFile(String key)
        {
            string path = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/Keys/";
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            using (StreamWriter outputFile = new StreamWriter(path + "k.txt"))
            {
                outputFile.WriteLine(Connections.encryptedKey);
            }

        }
        protected void Saveset()
        {
            writeKeyFile(Connections.encryptedKey);
        }
        #endregion
        #region Web service calls
        /// <summary>
        /// Requests customer settings using the current phone value and device ID, then replaces
        /// phone with the returned Handcode and server with the returned CameraIP.
        /// </summary>
        public void GetNextHandcode()
        {
            try
            {
                CustomerSettings cs = service.GetCustomerSettings(RequestObj(), Connections.phone, getIMEI());
                Connections.phone = cs.Handcode;
                Connections.server = cs.CameraIP;
            }
            catch (Exception ex)
            {
                RunOnUiThread(() => lblWarning.Text = "Failed to Get Customer Settings");
            }
        }
        public void GetVehicleList()
        {
            try
            {
                // Tries up to three times and stops at the first non-null result, then caches the
                // list under the customer code and ID.
                for (int i = 0; i < 3; i++)
                {
                    VehicleList = new List<Vehicle>(service.GetVehicleList(RequestObj(), null));
                    if (VehicleList != null) break;
                }
                SerializeTools.serializeVehicleList(VehicleList, Connections.customerCode, Connections.customerId);
            }
            catch (Exception ex)
            {
                RunOnUiThread(() => lblWarning.Text = "Failed to Get Vehicle list");
            }
        }
        private void LoginToLorderoService()
        {
            try
            {//Request Permission
                // The permission request uses RequestObjDB, which sends Connections.User as the
                // customer code; later calls send Connections.customerCode instead.
                resp = service.PhoneSoft(RequestObjDB(), getIMEI());
                servResp = resp.Mesg;
                if (resp.CommFlag)
                {
                    // These values must be stored first, because RequestObj reads customerCode and
                    // customerId for the yard, vehicle and settings calls that follow.
                    Connections.customerId = resp.Id.ToString();
                    Connections.User = resp.pcCode;
                    Connections.customerCode = resp.dbCodes;
                    Connections.description = resp.desc;
                }
                //Aquire lists and server settings
                if (resp.CommFlag)
                {
                    // Yards, vehicles and handcode are fetched before the key is built, so the key
                    // includes the yard, phone and server values just received.
                    GetYardList(true);
                    GetVehicleList();
                    GetNextHandcode();
                    //Concatenate answers for key
                    CreateApplicationKey();
                }
                else
                {
                    RunOnUiThread(() => lblWarning.Text = resp.Mesg);
                }

            }
            catch (Exception ex)
            {
                // Any failure replaces resp with a reply carrying only the exception message. Its
                // CommFlag is therefore false, and the completion handler shows the failure
                // dialog.
                resp = new CommResponse { Mesg = ex.Message };
            }

        }
        #endregion
        #region getters
        /// <summary>
        /// Falls back to the Wi-Fi MAC address when the telephony device ID is null.
        /// </summary>
        public string getIMEI()
        {
            TelephonyManager mTelephonyMgr;
            mTelephonyMgr = (TelephonyManager)GetSystemService(TelephonyService);
            if (mTelephonyMgr.DeviceId == null)
            {
                var cxnManager = (Android.Net.Wifi.WifiManager)GetSystemService(WifiService);
                var info = cxnManager.ConnectionInfo;
                return info.MacAddress;

            }
            else
                return mTelephonyMgr.DeviceId.ToString();
        }
        /// <summary>
        /// Convert.ToInt32 returns 0 for a null customer ID and throws FormatException on
        /// non-numeric text.
        /// </summary>
        public Request RequestObj()
        {
            return new Request()
            {
                UserName = DEFAULT_USER,
                Password = DEFAULT_PASSWORD,
                CustCode = Connections.customerCode,
                CustId = Convert.ToInt32(Connections.customerId),
            };
        }
        /// <summary>
        /// Identical to RequestObj except that CustCode comes from Connections.User.
        /// </summary>
        public Request RequestObjDB()
        {
            return new Request()
            {
                UserName = DEFAULT_USER,
                Password = DEFAULT_PASSWORD,
                CustCode = Connections.User,
                CustId = Convert.ToInt32(Connections.customerId),
            };
        }
        private void CreateApplicationKey()
        {
            try
            {
                // The key is eight fields joined by semicolons in a fixed order: device ID,
                // customer ID, customer code, user, phone, server, yard position, yard ID. For
                // example, yard position 1 with FleetId 9 ends the string with ";1;9". The
                // encrypted result only goes to Connections.encryptedKey; Saveset is what writes
                // it to disk.
                keyToEncrypt = System.String.Format("{0};{1};{2};{3};{4};{5};{6};{7}", getIMEI(), Convert.ToInt32(Connections.customerId), Connections.customerCode, Connections.User, Connections.phone.ToString(), Connections.server, Connections.yardSelected.ToString(), Connections.yardID);
                Connections.encryptedKey = CryptoEngine.Encrypt(keyToEncrypt, true);
            }
            catch
            {
                // One way to reach this is a non-numeric customer ID failing the conversion.
                RunOnUiThread(() => lblWarning.Text = "Failed to create key");
            }
        }
        #endregion
        #region Gui Management
        private void RetrieveSetting()
        {
            txtServer.Text = Connections.server;
            txtPhone.Text = Connections.phone.ToString();
            txtID.Text = Connections.customerId;
            lblDatabase.Text = Connections.customerCode;
            WebAdapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, SpinnerLists.ServiceNames);
            lstWebService.Adapter = WebAdapter;
            if (Connections.customerCode != null)
            {
                // Passing false loads yards only from the local cache, so this refresh makes no
                // service call on the UI thread.
                GetYardList(false);
                lstYard.Adapter = adapter;
                // Restores the stored yard position in the freshly bound adapter.
                lstYard.SetSelection(Connections.yardSelected);
                // The service address follows the stored customer code, replacing whatever the
                // commission spinner chose.
                service.Url = SharedMethods.GetServiceUrl(Connections.customerCode);
            }
        }
        public void GetYardList(bool connect)
        {
            try
            {
                // The cached list is loaded first; when connect is true, the server's list
                // replaces it.
                yards = SerializeTools.deserializeYardList(Connections.customerCode, Connections.customerId);
                if (connect)
                {
                    yards = new List<Yard>(service.RequestYards(RequestObj()));
                }
                // For example, yards A (FleetId 5) and B (FleetId 9) give names ["A","B"] and IDs
                // [5,9], so spinner position 1 means yard 9.
                yardnames = new String[yards.Count];
                yardID = new int[yards.Count];
                int x = 0;
                foreach (Yard yard in yards)
                {
                    yardnames[x] = yard.Name;
                    yardID[x] = yard.FleetId;
                    x++;
                }
                adapter = new ArrayAdapter(this, Android.Resource.Layout.SimpleSpinnerItem, yardnames);
                // Writes the list back to the cache, so the next offline load sees the last server
                // reply.
                SerializeTools.serializeYardList(yards, Connections.customerCode, Connections.customerId);
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
        }
        #endregion
    }
}
