/*
 * Runs the in-vehicle main screen: four tabs (status, map, operations, events), a live camera
 * preview, and geotagged pictures packed into records with FileUtil. Location fixes drive most of
 * the work. Each fix updates the shared Connections GPS fields, may start a dispatch fetch, feeds
 * the router, speaks one queued message, and runs a stop/move state machine that decides when to
 * photograph. Background workers poll device status, fetch routes on dispatch, and upload log
 * files. The camera and location listener are set up by OnResume and OnSurfaceTextureAvailable and
 * torn down in OnPause, so captures happen only between those calls. Two three-second timers pace
 * picture attempts and status-bar refreshes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Xml;
using JalriZo;
using JalriZo.WebService;
using Android.App;
using Android.Graphics;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Android.Content;
using Android.Util;
using OsmSharp.Routing;
using OsmSharp.Math.Primitives;
using OsmSharp.Math.Geo;
using OsmSharp.UI.Map;
using OsmSharp.UI.Map.Layers;
using OsmSharp.Android.UI;
using OsmSharp.UI.Renderer;
using OsmSharp.UI;
using Android.Locations;
using Android.Media;
using System.Xml.Serialization;
using OsmSharp.Units.Distance;
using OsmSharp.Routing.CH;
using OsmSharp.Routing.CH.PreProcessing;
using Java.Util;
using System.Threading;
using System.Timers;
using Java.Util.Zip;

using SignaturePad;
using Android.Graphics.Drawables;
using System.ComponentModel;
using Android.Speech.Tts;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
namespace JalriZo
{
    [Activity(Label = "Lordero Go", Icon = "@drawable/icon", ConfigurationChanges=Android.Content.PM.ConfigChanges.ScreenSize|Android.Content.PM.ConfigChanges.Orientation)]
    public class MainActivity : Activity, TextureView.ISurfaceTextureListener, Android.Hardware.Camera.IPictureCallback, TextToSpeech.IOnInitListener, ILocationListener
    {
        /// <summary>
        /// Full route list from GetRouteList in the last dispatch fetch, before it is filtered by
        /// yard.
        /// </summary>
        List<JalriZo.WebService.Route> routes;
        /// <summary>
        /// Uploads log files in LogBw_DoWork; the Result of its SendLogs task blocks the worker
        /// until each upload ends.
        /// </summary>
        ObjStoreAndroid ObjectSender = new ObjStoreAndroid();
        /// <summary>
        /// Fires 3000 ms after a picture attempt, re-arms CameraThreshold and stops itself, so
        /// TakeAPicture acts at most once every three seconds.
        /// </summary>
        System.Timers.Timer CameraTimer = new System.Timers.Timer(3000);
        /// <summary>
        /// Shared by the brightness methods. Each one copies the window's current attributes in,
        /// changes ScreenBrightness and assigns the copy back to Window.Attributes, which is what
        /// applies the change.
        /// </summary>
        public static WindowManagerLayoutParams windowLayout = new WindowManagerLayoutParams();
        /// <summary>
        /// True while a picture attempt is allowed; TakeAPicture clears it and CameraTimer sets it
        /// again.
        /// </summary>
        bool CameraThreshold = true;
        /// <summary>
        /// If this folder exists when the device-info worker starts, the status tab is filled from
        /// DCDstatus every second instead of from the web service.
        /// </summary>
        string documentsPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/DCDstatus/";
        private const string DEFAULT_USER = "ServiceUser";
        private const string DEFAULT_PASSWORD = "<PASSWORD>";
        /// <summary>
        /// One web service proxy shared by the UI thread and the workers; callers reset Timeout to
        /// 9000 ms before their calls.
        /// </summary>
        JalriZo.WebService.LORDEROService service = new JalriZo.WebService.LORDEROService();
        public static string errlog = null;



        public PhotoData phoda;
        static int rotation;

        /// <summary>
        /// True when the camera is open, previewing and not busy capturing. It is cleared while
        /// TakePicture runs and in OnPause, and set again by OnSurfaceTextureAvailable and
        /// OnPictureTaken.
        /// </summary>
        bool cameraFree;
        /// <summary>
        /// Static, so a new activity instance shuts down the previous engine in StartTTSService
        /// before it creates its own.
        /// </summary>
        public static Android.Speech.Tts.TextToSpeech textToSpeech;
        /// <summary>
        /// Locale applied when the speech engine reports a successful init; StartTTSService sets it
        /// to the device default.
        /// </summary>
        Java.Util.Locale lang;
        MediaPlayer player;
        /// <summary>
        /// Pictures attempted since the last OnResume, shown in the status bar.
        /// </summary>
        int picCount;
        TelephonyManager mngr;
        Meter dist = 0;
        private LocationManager _locMgr;
        private TextureView textureView;
        private Android.Hardware.Camera camera;
        private ProgressDialog LogDiag;
        private ProgressDialog DispatchDiag;
        public static bool  isGooglePlayServicesInstalled;
        /// <summary>
        /// Replaced by a new worker on each dispatch fetch; OnLocationChanged reads IsBusy so
        /// fetches never overlap.
        /// </summary>
        BackgroundWorker DispatchBw = new BackgroundWorker();
        BackgroundWorker BackBw = new BackgroundWorker();
        BackgroundWorker SleepBw = new BackgroundWorker();
        BackgroundWorker RouteBw = new BackgroundWorker();
        /// <summary>
        /// Replaced by a new worker each time sendFeedback runs, so its handlers are attached once
        /// per run.
        /// </summary>
        public BackgroundWorker LogBw = new BackgroundWorker();
        private int first = 1;
        bool SetDistance = true;
        /// <summary>
        /// Running sum of speed in metres per second, one term per location fix. When fixes arrive
        /// once a second, this approximates the metres driven.
        /// </summary>
        double distanceTravelled = 0;
        /// <summary>
        /// Value of distanceTravelled at the last actual capture; its gap to distanceTravelled is
        /// compared with Connections.interval.
        /// </summary>
        double tripOdom = 0;
        double interval = 0;
        /// <summary>
        /// Stop/move state for the picture rules in OnLocationChanged. PicTimer counts slow fixes
        /// while moving, and StopTimer counts fast fixes while stopped.
        /// </summary>
        bool Moving = false;
        int PicTimer = 0;
        int StopTimer = 0;
        /// <summary>
        /// Bearing of the last fix that had one, used to measure turns.
        /// </summary>
        double LastHeading = 0;
        /// <summary>
        /// Static latest fix, also read by the options menu before it starts SepWxRptMngr.
        /// </summary>
        public static GeoCoordinate currentLocation;
        /// <summary>
        /// Every 3000 ms, between OnResume and OnPause, refreshes the status bar on the UI thread.
        /// </summary>
        private System.Timers.Timer eventTimer = new System.Timers.Timer(3000);
         bool Said1 = false;
        bool Said2 = false;
        bool Said3 = false;
        Meter Fdistance;
        FrameLayout frm;
        
        SensorManager mSensorManager;
        Sensor mSensor;
        private static PowerManager.WakeLock sWakeLock;
        /// <summary>
        /// Polls device status for the status tab until OnDestroy cancels it.
        /// </summary>
        BackgroundWorker bwDeviceInfo = new BackgroundWorker();
        LinearLayout mainLayout;
        /// <summary>
        /// Last reply from GetDeviceInfo, or null when the call failed; read by updateStatusScreen.
        /// </summary>
        JalriZo.WebService.DeviceInfo deviceInfo;
        static public bool firstHosLogin = false;
        public static bool FStart = true;
        public static byte Glbl = 0;
        public static IsolatedStorageFile IsolFs = IsolatedStorageFile.GetUserStoreForAssembly();


        Button btnStatus, btnMap, btnOps, btnEvent;
        TableLayout tblHos, tblStatus, tblMap, tblEvent;
        FrameLayout frmMap;
        //tab 3 Status
        CheckBox spreading, spreader, modem, ecm, temperature, gpsStatus;
        TextView txtStatus, txtSpeedEvt, lastlog, lastSpread, txtSpeedEvnt, txtBoundEvent, txtOppEvent, lastTemp;
        CheckBox gps;
        CheckBox plow;
        CheckBox tow;
        CheckBox wing;

        GoogleMap _map;
        MapFragment _mapFragment;

        /// <summary>
        /// True only while the map tab is shown; OnLocationChanged then redraws the marker and
        /// recentres the map.
        /// </summary>
        bool trackme;


        /// <summary>
        /// Sets the layout and registers this activity in Connections.activityLst. It listens for
        /// signal strength, starts PhotoService unless Connections.PhotoServiceRuning is already
        /// set, wires the views and timers, and starts the device-info worker and speech engine.
        /// The camera and GPS are left to OnResume.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
           

            base.OnCreate(bundle);
            SetTheme(Resource.Style.ThemeLordero);
            foreach (Activity a in Connections.activityLst)
            {
                if (a == this)
                {
                    a.Finish();
                }
            }
            Connections.activityLst.Add(this);
 

            mngr = (TelephonyManager)this.GetSystemService(Context.TelephonyService);
            MyPhoneStateListener MyListener = new MyPhoneStateListener();
            // Both Listen calls use the same listener; the handlers attached below feed
            // Connections.signalStrl and NetworkType.
            mngr.Listen(MyListener, PhoneStateListenerFlags.SignalStrength);
            mngr.Listen(MyListener, PhoneStateListenerFlags.SignalStrengths);
            MyListener.SignalStrengthChanged += new MyPhoneStateListener.SignalStrengthChangedDelegate(SignalStrengthReceiver_SignalStrengthChanged);
            MyListener.SignalStrengthsChanged += new MyPhoneStateListener.SignalStrengthsChangedDelegate(SignalStrengthReceiver_SignalStrengthsChanged);
            if (mngr.PhoneType == PhoneType.None)
            {
                this.SetContentView(Resource.Layout.Main);
            }
            else
            {

                this.SetContentView(Resource.Layout.Main);
            }
            firstHosLogin = true;
            
            // The static flag keeps a second MainActivity from starting the service again;
            // OnDestroy stops the service and clears the flag.
            if (!Connections.PhotoServiceRuning)
            {
                StartService(new Intent(this, typeof(PhotoService)));
                Connections.PhotoServiceRuning = true;
            }
            txtSpeedEvnt = FindViewById<TextView>(Resource.Id.txtSpeedEvent);
            txtOppEvent = FindViewById<TextView>(Resource.Id.txtOpxEvent);
            txtBoundEvent = FindViewById<TextView>(Resource.Id.txtOOBEvent);
            txtStatus = FindViewById<TextView>(Resource.Id.txtStatus);
            txtSpeedEvt = FindViewById<TextView>(Resource.Id.txtSpeedEvent);
            gpsStatus = FindViewById<CheckBox>(Resource.Id.chkGPS);

            lastSpread = FindViewById<TextView>(Resource.Id.txtLastSpread);
            gps = FindViewById<CheckBox>(Resource.Id.chkGPS);
            plow = FindViewById<CheckBox>(Resource.Id.chkPlow);
            tow = FindViewById<CheckBox>(Resource.Id.chkTow);
            wing = FindViewById<CheckBox>(Resource.Id.chkWing);
            spreader = FindViewById<CheckBox>(Resource.Id.chkSpreader);
            spreading = FindViewById<CheckBox>(Resource.Id.chkSpreading);
            modem = FindViewById<CheckBox>(Resource.Id.chkModem);
            ecm = FindViewById<CheckBox>(Resource.Id.chkEcm);
            temperature = FindViewById<CheckBox>(Resource.Id.chkTemp);
            lastTemp = FindViewById<TextView>(Resource.Id.txtLastTemp);
            lastlog = FindViewById<TextView>(Resource.Id.txtLastLog);
            // The poller starts only after the status views it updates have been looked up above.
            StartBWUpdater();
            //tab stuff
            btnStatus = FindViewById<Button>(Resource.Id.btnStatus);
            btnEvent = FindViewById<Button>(Resource.Id.btnEvent);
            btnOps = FindViewById<Button>(Resource.Id.btnOps);
            btnMap = FindViewById<Button>(Resource.Id.btnGps);
            frmMap = FindViewById<FrameLayout>(Resource.Id.map);
            tblMap = FindViewById<TableLayout>(Resource.Id.tblMap);
            tblEvent = FindViewById<TableLayout>(Resource.Id.tblEvent);
            tblStatus = FindViewById<TableLayout>(Resource.Id.tblStatus);
            tblHos = FindViewById<TableLayout>(Resource.Id.tblHos);
            mainLayout = FindViewById<LinearLayout>(Resource.Id.mainLayout);
            frm = FindViewById<FrameLayout>(Resource.Id.frame);
            player = MediaPlayer.Create(this, Resource.Raw.sound);
            //set buttnos widdth to fit nicely onto screen
            btnMap.LayoutParameters.Width = Connections.ScreenWidth / 4;
            // Four tab buttons share one row, so each gets a quarter of the screen: a
            // 1080-pixel-wide screen gives 270 pixels per button.
            btnStatus.LayoutParameters.Width = Connections.ScreenWidth / 4;
            btnOps.LayoutParameters.Width = Connections.ScreenWidth / 4;
            btnEvent.LayoutParameters.Width = Connections.ScreenWidth / 4;

            // Tables and the map frame span the full width; SetScreenLayout redoes these sizes
            // from the current metrics on resume and rotation.
            tblMap.LayoutParameters.Width = Connections.ScreenWidth;
            frmMap.LayoutParameters.Width = Connections.ScreenWidth;
            tblHos.LayoutParameters.Width = Connections.ScreenWidth;


            frm.LongClick += frm_LongClick;

            mainLayout.Touch += mainLayout_Touch;
            frm.Click += frm_Click;
            StartBWPictureService();
            StartTTSService();
            // System.Timers.Timer raises Elapsed on a thread-pool thread. That is why
            // EventTimer_Elapsed posts to the UI thread, while CameraTimer's handler only flips a
            // flag.
            CameraTimer.Elapsed += CameraTimer_Elapsed;
            btnMap.Click += BtnMap_Click;
            btnOps.Click += BtnOps_Click;
            btnEvent.Click += BtnEvent_Click;
            btnStatus.Click += BtnStatus_Click;
            eventTimer.Elapsed += EventTimer_Elapsed;

            
            // Only adds the map fragment; the GoogleMap object is fetched later by
            // SetupMapIfNeeded from OnResume.
            InitMapFragment();
        }

        /// <summary>
        /// Shows the event counters and the route line. The plan is one-based, so plan 1 reads
        /// SpinnerLists.Plans[0]; a plan of 0 or a null route name shows N/A. Any exception, such
        /// as missing event data, is logged and leaves the previous text.
        /// </summary>
        public void updateStatusBar() {

            try
            {
                txtBoundEvent.Text = Connections.devntOut.outOfBounds.ToString();
                txtOppEvent.Text = Connections.devntOut.outOfOpp.ToString();
                txtSpeedEvnt.Text = Connections.devntOut.speedEvents.ToString();
                if (Connections.devntOut.plan > 0 && Connections.devntOut.routeName != null)
                {
                    txtStatus.Text = String.Format("Route: {0}-{1} Pic:{2}", SpinnerLists.Plans[Connections.devntOut.plan-1], Connections.devntOut.routeName, picCount.ToString());
                }
                else
                {
                    txtStatus.Text = String.Format("Route: N/A Pic:{0}", picCount.ToString());
                }
            }
            catch(Exception ex) { Connections.messLog.Flush(ex.Message); }
        }

        void EventTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            this.RunOnUiThread(() => updateStatusBar());
        }

        /// <summary>
        /// Stores the signal level and current network type in Connections; failures are only
        /// logged.
        /// </summary>
        void SignalStrengthReceiver_SignalStrengthsChanged(SignalStrength pStrength)
        {
            try
            {
                Connections.signalStrl = pStrength.Level;
                Connections.NetworkType = mngr.NetworkType.ToString();
            }
            catch (Exception ex) { Connections.messLog.Flush(ex.Message); }
        }

        void SignalStrengthReceiver_SignalStrengthChanged(Int32 pStrength)
        {

        }

        /// <summary>
        /// Sets each icon to the default check drawable when data is stale or missing, and to
        /// gpscheck when it is fresh. A reading is fresh when ServerDate minus its own date is at
        /// most 180 seconds; a WriteDate 200 seconds before ServerDate shows GPS as stale. When
        /// deviceInfo is null after a failed fetch, the first access throws and the catch block
        /// resets every icon.
        /// </summary>
        private void updateStatusScreen()
        {
            try
            { 
                if (deviceInfo.WriteDate == DateTime.MinValue
                    || deviceInfo.ServerDate.Subtract(deviceInfo.WriteDate).TotalSeconds > 180)
                {
                    gps.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                }
                else
                {
                    gps.SetButtonDrawable(Resource.Drawable.gpscheck);
                }
                // Road and air temperatures both exactly zero are treated as no reading.
                if (deviceInfo.RoadTemp == 0 && deviceInfo.AirTemp == 0)
                {
                    temperature.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                    lastTemp.Text = "No Temp Reading";
                }
                else
                {
                    temperature.SetButtonDrawable(Resource.Drawable.gpscheck);
                    lastTemp.Text = String.Format("ROAD: {0} AIR: {1}", deviceInfo.RoadTemp.ToString(),deviceInfo.AirTemp.ToString());
                }

                spreading.Checked = false; // Set color to gray, information not in server location.
                // DateTime.MinValue means the server has no spread time, which shows the same as a
                // stale reading.
                if (deviceInfo.SpreadDate != DateTime.MinValue)
                {
                    if (deviceInfo.ServerDate.Subtract(deviceInfo.SpreadDate).TotalSeconds > 180)
                    {
                        spreader.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                        lastSpread.Text = "No spread Data";
                    }
                    else
                    {
                        spreader.SetButtonDrawable(Resource.Drawable.gpscheck);
                        lastSpread.Text = String.Format("DRY: {0} WET: {1}", deviceInfo.SpreadDry.ToString(),  deviceInfo.SpreadWet.ToString());
                    }
                }
                else
                {
                    spreader.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                    lastSpread.Text = "No spread Data";
                }

                // Cell strength carries no time; a value of zero alone means no modem data.
                if (deviceInfo.CellStrength == 0)
                {
                    modem.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                }
                else
                {
                    modem.SetButtonDrawable(Resource.Drawable.gpscheck);
                }


                if (deviceInfo.ECMDate != DateTime.MinValue)
                {
                    if (deviceInfo.ServerDate.Subtract(deviceInfo.ECMDate).TotalSeconds > 180)
                    {
                        ecm.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                    }
                    else
                    {
                        ecm.SetButtonDrawable(Resource.Drawable.gpscheck);
                    }
                }
                else
                {
                    ecm.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                }
                // Reached only when every field above was read, so the time shown is that of the
                // last complete update.
                lastlog.Text = "Last Updated: " + DateTime.Now;
                lastlog.SetTextColor(Android.Graphics.Color.DarkGreen);
            }
            catch
            {
                gps.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                temperature.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                spreader.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                modem.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
                ecm.SetButtonDrawable(Android.Resource.Drawable.ButtonCheck);
            }
           
        }
        /// <summary>
        /// While Connections.IsCharging, mirrors DCDstatus into the check boxes; plow, tow and wing
        /// are checked when their Down flag is false. When not charging, those three are checked,
        /// the rest are cleared and the temperature text is emptied.
        /// </summary>
        private void UpdateUsbStatus()
        {
            if (Connections.IsCharging)
            {
                plow.Checked = !DCDstatus.plowDown;
                tow.Checked = !DCDstatus.towDown;
                wing.Checked = !DCDstatus.wingDown;
                gps.Checked = DCDstatus.GPSOnline;
                temperature.Checked = DCDstatus.tempOnline;

                // The temperature text is replaced only while the sensor is online, so the last
                // reading stays on screen after it drops out.
                if (DCDstatus.tempOnline)
                {
                    lastTemp.Text = string.Format("Air:{0} Surface:{1}", DCDstatus.airTemp.ToString(), DCDstatus.surfaceTemp.ToString());
                }
                
                spreader.Checked = DCDstatus.spreadOnline;
                spreading.Checked = DCDstatus.spreading;

                modem.Checked = DCDstatus.connectedToServer;
                ecm.Checked = DCDstatus.ecmOnline;
            }

            else
            {
                plow.Checked = true;
                tow.Checked = true;
                wing.Checked = true;
                gps.Checked = false;
                temperature.Checked = false;
                spreading.Checked = false;
                spreader.Checked = false;
                modem.Checked = false;
                ecm.Checked = false;
                lastTemp.Text = "";
            }
        }
        /// <summary>
        /// WorkerSupportsCancellation lets OnDestroy end the loop with CancelAsync.
        /// </summary>
        private void StartBWUpdater()
        {
            bwDeviceInfo.WorkerSupportsCancellation = true;
            bwDeviceInfo.DoWork += bwDeviceInfo_DoWork;
            bwDeviceInfo.RunWorkerCompleted += bwDeviceInfo_RunWorkerCompleted;
            bwDeviceInfo.RunWorkerAsync();
        }
        private void bwDeviceInfo_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Checked once, so the status source is fixed for the worker's life. A folder that
            // appears or vanishes later has no effect until a new worker starts.
            bool CheckUSB = Directory.Exists(documentsPath);
            // Each pass either refreshes from DCDstatus and sleeps one second, or fetches from the
            // web service and then waits 25 seconds.
            while (!worker.CancellationPending)
            {
                if (CheckUSB)
                {
                    // This worker runs off the UI thread, so the views are touched only through
                    // RunOnUiThread.
                    this.RunOnUiThread(() =>
                    {
                        plow.Visibility = ViewStates.Visible;
                        wing.Visibility = ViewStates.Visible;
                        tow.Visibility =  ViewStates.Visible;
                        UpdateUsbStatus();
                    });
                 

                    Thread.Sleep(1000);
                }
                else
                {
                    this.RunOnUiThread(() =>
                    {
                        plow.Visibility = ViewStates.Gone;
                        wing.Visibility = ViewStates.Gone;
                        tow.Visibility = ViewStates.Gone;
                    });

                    // A 9000 ms timeout bounds how long one poll can block this worker.
                    service.Timeout = 9000;
                    // On failure deviceInfo becomes null, which updateStatusScreen shows as every
                    // icon stale.
                    try { deviceInfo = service.GetDeviceInfo(RequestObj(), Connections.devID); }
                    catch (Exception ex) { deviceInfo = null; Connections.messLog.Flush("Failed to Get Device Info: {0}", ex.Message); }
                   
                    this.RunOnUiThread(() => updateStatusScreen());
                    
                    // Waits up to 50 × 500 ms = 25 s, checking for cancellation every half second
                    // so OnDestroy does not have to wait the full period.
                    int count = 0;
                    while (!worker.CancellationPending && count++ < 50)
                        Thread.Sleep(500);
                }
            }

        }

        private void bwDeviceInfo_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

        }
 
        /// <summary>
        /// Reuses a fragment tagged "map" if the FragmentManager already holds one, so a recreated
        /// activity does not add a second map. Otherwise it adds a new fragment into the map
        /// container.
        /// </summary>
        private void InitMapFragment()
        {
            _mapFragment = FragmentManager.FindFragmentByTag("map") as MapFragment;
            if (_mapFragment == null)
            {
                GoogleMapOptions mapOptions = new GoogleMapOptions()
                    .InvokeMapType(GoogleMap.MapTypeNormal)
                    .InvokeZoomControlsEnabled(false)
                    .InvokeCompassEnabled(true);

                FragmentTransaction fragTx = FragmentManager.BeginTransaction();
                _mapFragment = MapFragment.NewInstance(mapOptions);
                fragTx.Add(Resource.Id.map, _mapFragment, "map");
                fragTx.Commit();
            }
        }

        /// <summary>
        /// The fragment's Map can still be null here. Because _map is filled only while null, each
        /// OnResume tries again, and OnLocationChanged skips drawing until it is set.
        /// </summary>
        private void SetupMapIfNeeded()
        {
            if (_map == null)
            {
                _map = _mapFragment.Map;
            }
        }
        /// <summary>
        /// Hides all four tab tables and stops map tracking. Each tab handler calls this first,
        /// which is why BtnMap_Click sets trackme only afterwards.
        /// </summary>
        private void ClearView() {
            trackme = false;
            tblMap.Visibility = ViewStates.Gone;
            tblStatus.Visibility = ViewStates.Gone;
            tblHos.Visibility = ViewStates.Gone;
            tblEvent.Visibility = ViewStates.Gone;
        }
        private void BtnStatus_Click(Object sender, EventArgs e)
        {
            ClearView();
            tblStatus.Visibility = ViewStates.Visible;
        }
        private void BtnOps_Click(Object sender, EventArgs e)
        {
            ClearView();
            tblHos.Visibility = ViewStates.Visible;
        }
        private void BtnMap_Click(Object sender, EventArgs e)
        {
            ClearView();
            tblMap.Visibility = ViewStates.Visible;
            trackme = true;
        }
        private void BtnEvent_Click(Object sender, EventArgs e)
        {
            ClearView();
            tblEvent.Visibility = ViewStates.Visible;
        }

        /// <summary>
        /// When the vehicle speed is above 9, every touch is reported as handled and no view
        /// receives it.
        /// </summary>
        public override bool DispatchTouchEvent(Android.Views.MotionEvent e)
        {
            if (DCDstatus.vehicleSpeed > 9)
            {
                return true;
            }
            return base.DispatchTouchEvent(e);
        }


        /// <summary>
        /// Stops PhotoService and clears its flag so the next OnCreate starts it again, then
        /// cancels the device-info loop.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            StopService(new Intent(this, typeof(PhotoService)));
            Connections.PhotoServiceRuning = false;
            bwDeviceInfo.CancelAsync();

        }

        public void mainLayout_Touch(object sender, Android.Views.View.TouchEventArgs e)
        {
        }

        // Turn Brightness Up
        public void turnUpBrightness()
        {
            // The copy keeps the window's other attributes, and a brightness of 1 is the window's
            // maximum.
            windowLayout.CopyFrom(Window.Attributes);
            windowLayout.ScreenBrightness = 1;
            Window.Attributes = windowLayout;
        }

        /// <summary>
        /// A long press on the camera frame takes a picture through the same three-second and
        /// camera-free gates as the automatic rules.
        /// </summary>
        private void frm_LongClick(object sender, View.LongClickEventArgs e)
        {
            TakeAPicture(null, null);

        }

        /// <summary>
        /// Creates a new engine with this activity as its init listener, so OnInit sets the
        /// language again once init finishes. Any failure is logged, and textToSpeech may then hold
        /// a half-configured engine.
        /// </summary>
        private void StartTTSService()
        {
            try
            {
                textToSpeech?.Shutdown();
                textToSpeech = new Android.Speech.Tts.TextToSpeech(this, this, "com.google.android.tts");
            
                List<string> defaults = new List<string>();
                defaults.Add("Default");

            List<string> avail = defaults;

                    // Collects the display names of locales the engine reports as available at
                    // language, country or variant level, then keeps them sorted and distinct in
                    // avail.
                    foreach (Java.Util.Locale locale in Java.Util.Locale.GetAvailableLocales().ToList())
                    {
                        switch (textToSpeech.IsLanguageAvailable(locale))
                        {
                            case LanguageAvailableResult.Available: //we check to see if the language is available
                                avail.Add(locale.DisplayLanguage); //if it is we had it to our list
                                break;
                            case LanguageAvailableResult.CountryAvailable:
                                avail.Add(locale.DisplayLanguage);
                                break;
                            case LanguageAvailableResult.CountryVarAvailable:
                                avail.Add(locale.DisplayLanguage);
                                break;
                        }
                    }
                    avail = avail.OrderBy(t => t).Distinct().ToList();
                    lang = Java.Util.Locale.Default;
                    textToSpeech.SetLanguage(lang);
                    // A pitch and speech rate of 0.9 are slightly below the engine's normal 1.0.
                    textToSpeech.SetPitch(0.9f);
                    textToSpeech.SetSpeechRate(0.9f);
            }
            catch (Exception ex) { Connections.messLog.Flush("Failed to start TTS: {0}", ex.Message); }
        } 

        /// <summary>
        /// Ends the three-second lockout that TakeAPicture started.
        /// </summary>
        private void CameraTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            CameraThreshold = true;
            CameraTimer.Stop();
        }

        void tabhost_TabChanged(object sender, TabHost.TabChangeEventArgs e)
        {

        }

        /// <summary>
        /// Both branches set a language: the device default on error and lang on success, and
        /// StartTTSService set lang to the device default as well.
        /// </summary>
        void TextToSpeech.IOnInitListener.OnInit([GeneratedEnum] OperationResult status)
        {
            if (status == OperationResult.Error)
                textToSpeech.SetLanguage(Java.Util.Locale.Default);
            if(status == OperationResult.Success)
                textToSpeech.SetLanguage(lang);
        }

        /// <summary>
        /// The activity declares screen size and orientation changes, so it is not recreated; the
        /// widths and camera rotation are redone here instead. SetCameraDisplayOrientation needs an
        /// open camera.
        /// </summary>
        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);

            SetScreenLayout();
            SetCameraDisplayOrientation();
        }

        /// <summary>
        /// Recomputes widths from the current display metrics, so after a rotation the buttons
        /// again each take a quarter of the new width. Unlike OnCreate, this also sizes tblEvent.
        /// </summary>
        private void SetScreenLayout()
        {
            DisplayMetrics metrics = Resources.DisplayMetrics;
            int WidthPixels = metrics.WidthPixels;
            int HeightPixels = metrics.HeightPixels;

            btnMap.LayoutParameters.Width = WidthPixels / 4;
            btnStatus.LayoutParameters.Width = WidthPixels / 4;
            btnOps.LayoutParameters.Width = WidthPixels / 4;
            btnEvent.LayoutParameters.Width = WidthPixels / 4;

            tblMap.LayoutParameters.Width = WidthPixels;
            frmMap.LayoutParameters.Width = WidthPixels;
            tblHos.LayoutParameters.Width = WidthPixels;
            tblEvent.LayoutParameters.Width = WidthPixels;
        }

        /// <summary>
        /// Reads a native-endian int at p. A failed read returns 0, and p still advances by 4 so
        /// the following fields keep their offsets.
        /// </summary>
        int GetInt32(byte[] buf, ref int p)
        {
            int v = 0;
            try
            {
                v = BitConverter.ToInt32(buf, p);
            }
            catch (Exception ex) { Connections.messLog.Flush("Failed to convert Int32: {0}", ex.Message); }

            p += System.Runtime.InteropServices.Marshal.SizeOf(v);
            return v;
        }
        /// <summary>
        /// Same pattern for a 4-byte float: a failed read returns 0, and p always moves by 4.
        /// </summary>
        float GetFloat(byte[] buf, ref int p)
        {
            float v = 0;
            try{ v = BitConverter.ToSingle(buf, p); }
            catch (Exception ex) { Connections.messLog.Flush("Failed to get Float: {0}", ex.Message); }

            p += System.Runtime.InteropServices.Marshal.SizeOf(v);
            return v;
        }
        /// <summary>
        /// Reads a 2-byte short; p moves by 2 whether or not the read succeeds.
        /// </summary>
        short GetInt16(byte[] buf, ref int p)
        {
            short v = 0;
            try
            {
                v = BitConverter.ToInt16(buf, p);
            }
            catch (Exception ex) { Connections.messLog.Flush("Failed to Get int16: {0}", ex.Message); }

            p += System.Runtime.InteropServices.Marshal.SizeOf(v);
            return v;
        }
        /// <summary>
        /// Decodes six bytes: year offset from 2000, month, day, hour, minute and second. An
        /// invalid field, such as a month byte of 0, makes the constructor throw and the result
        /// stays DateTime.MinValue; p still moves by 6.
        /// </summary>
        DateTime TryToDecode(byte[] data, ref int p)
        {
            DateTime d = DateTime.MinValue;
            try
            {
                d = new DateTime(data[p] + 2000, data[p + 1], data[p + 2], data[p + 3], data[p + 4], data[p + 5]);
            }
            catch (Exception ex) { Connections.messLog.Flush("Failed to Encode: {0}", ex.Message); }

            p += 6;
            return d;
        }
        /// <summary>
        /// Writes one record per picture: UTC time, latitude and longitude scaled to ints, bearing
        /// as a byte, speed as a byte, GPS accuracy, image length and image bytes. With no location
        /// the picture is dropped and no record is written.
        /// </summary>
        public void SendPicture(Location location, byte[] data)
        {
            try
            {
                if (location != null)
                {
                    FileUtil file = FileUtil.NewFile();
                    file.Add(DateTime.UtcNow);
                    // Scaling by 10^7 keeps seven decimal places in an int: 45.1234567 becomes
                    // 451234567, and ±180 degrees stays inside int's range.
                    file.Add((int)(location.Latitude * 10000000));
                    file.Add((int)(location.Longitude * 10000000));
                    // Dividing by 3 maps 0–360 degrees to 0–120 so it fits a byte; 270 degrees is
                    // stored as 90.
                    file.Add((byte)(location.Bearing / 3));
                    // Metres per second times 36/10 gives km/h, so 25 m/s is stored as 90.
                    file.Add((byte)(location.Speed * 36 / 10));
                    file.Add((float)Connections.gpsAccuracy);
                    file.Add(data.Length);
                    file.Add(data);
                    file.Append(file.byteArray);
                    file.Close();
                }
            }
            catch (Exception ex) { Connections.messLog.Flush("Failed to Send Util Pic: {0}",ex.Message); }
        }
        

        /// <summary>
        /// Keeps the routes whose Yard matches Connections.yardID in Connections.routeList, then
        /// fetches each one in full, in the same order, into Connections.routes. As a result, an
        /// index into routeList also selects the matching full route. When no route matches,
        /// Connections.routes keeps its earlier contents.
        /// </summary>
        private void FilterRouteList(List<JalriZo.WebService.Route> routes) {
            Connections.routeList = new List<JalriZo.WebService.Route>();
            foreach (var rte in routes)
            {
                if (rte.Yard == Connections.yardID)
                {
                    Connections.routeList.Add(rte);
                }
            }
            if (Connections.routeList.Count > 0) {
                service.Url = SharedMethods.GetServiceUrl(Connections.customerCode);
                service.Timeout = 9000;
                Connections.routes = new List<JalriZo.WebService.Route>();
                foreach (var rte2 in Connections.routeList)
                {
                    // One blocking web call per route on the worker thread; a failing call throws
                    // out to the catch in DispatchBw_DoWork.
                    JalriZo.WebService.Route route = service.GetRoute(RequestObj(), string.Empty, rte2.Id);
                    Connections.routes.Add(route);
                }
            }
        }

        //Routing Methods
        public void DispatchBw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the dispatch worker. It refreshes routes, reports the truck and the
            // currently selected route through UpdateDispatch, and adopts the route the server
            // returns. Any exception is logged, and the completion handler still runs.
            try
            {
                service.Url = SharedMethods.GetServiceUrl(Connections.customerCode);
                service.Timeout = 9000;
                routes = new List<JalriZo.WebService.Route>(service.GetRouteList(RequestObj()));
                if (routes.Count > 0)
                {
                    FilterRouteList(routes);
                }
              

                
                JalriZo.WebService.DispatchStatus returnStatus = new JalriZo.WebService.DispatchStatus();
                returnStatus.unitNum = Connections.truck;

                // Indexes Connections.routes with the current selection, so routeSelected must be
                // a valid index into the list filled above.
                returnStatus.routeId = Connections.routes[Connections.routeSelected].Id;

                service.Url = SharedMethods.GetServiceUrl(Connections.customerCode);
                service.Timeout = 9000;
                returnStatus = service.UpdateDispatch(RequestObj(), returnStatus);
                // A null reply or a routeId of 0 or less leaves the current route, driver and
                // operations unchanged.
                if (returnStatus != null && returnStatus.routeId > 0)
                {
                    // routeList and routes are filled in the same order, so the index found in
                    // routeList picks the full route out of routes.
                    Connections.routeSelected = Connections.routeList.FindIndex(r => r.Id == returnStatus.routeId);
                    Connections.CurrentRoute = Connections.routes[Connections.routeSelected];
                    // Routing starts from the Order of the route's first waypoint.
                    Connections.nextWaypoint = Connections.CurrentRoute.WayPoints[0].Order;
                    Connections.driver = returnStatus.driver;
                    Connections.operations = returnStatus.operations;
                    OpsTab.StartRouteTracking();
                }
                
            }
            catch (Exception ex) { Connections.messLog.Flush("Get Routes Failure: {0}",ex.Message); }
        }
        /// <summary>
        /// Runs after every fetch, successful or not. It hides the progress dialog, announces by
        /// voice, and toasts the driver, the operations and the selected index.
        /// </summary>
        public void DispatchBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e1)
        {
            DispatchDiag.Hide();
            textToSpeech.Speak("New Route Information Recieved", QueueMode.Flush, null);
            Toast.MakeText(this, String.Format("Driver: {0} \n Operations: {1} \n Route Id: {2}", Connections.driver, Connections.operations, Connections.routeSelected.ToString()), ToastLength.Long).Show();
        }

        /// <summary>
        /// Only waits; a caller gets the delay only by awaiting the returned task.
        /// </summary>
        protected async Task WaitAndExecute(int milisec)
        {
            await Task.Delay(milisec);
        }

        /// <summary>
        /// Maps the display rotation to the degrees applied to both the preview and saved pictures:
        /// Rotation0 gives 90, Rotation90 gives 0, Rotation180 gives 270 and Rotation270 gives 180.
        /// The value is also kept in the static rotation and in Connections.Rotation. It needs an
        /// open camera, so it is valid only between OnSurfaceTextureAvailable and OnPause.
        /// </summary>
        public void SetCameraDisplayOrientation()
        {
            SurfaceOrientation rot = WindowManager.DefaultDisplay.Rotation;
            int iRot = 0;
            switch (rot)
            {
                case SurfaceOrientation.Rotation0:
                    iRot = 90;
                    break;
                case SurfaceOrientation.Rotation90:
                    iRot = 0;
                    break;
                case SurfaceOrientation.Rotation180:
                    iRot = 270;
                    break;
                case SurfaceOrientation.Rotation270:
                    iRot = 180;
                    break;

            }
            rotation = iRot;
            Connections.Rotation = iRot;

            camera.SetDisplayOrientation(iRot);
            Android.Hardware.Camera.Parameters p = camera.GetParameters();
            p.SetRotation(iRot);
            camera.SetParameters(p);
        }

        /// <summary>
        /// Writes the document through an XmlWriter into a StringWriter. The writer is flushed
        /// before the text is read so nothing is left buffered. Returns null if writing fails.
        /// </summary>
        public static string xmlToString(XmlDocument doc)
        {
            try
            {
                StringWriter sw = new StringWriter();
                using (XmlWriter writer = XmlWriter.Create(sw))
                {
                    doc.WriteTo(writer);
                    writer.Flush();
                    return sw.GetStringBuilder().ToString();
                }
            }
            catch (Exception ex) { Connections.messLog.Flush("XmlToString Failed: {0}",ex.Message); }
            return null;
        }
        // Texture View Interface

        public void OnSurfaceTextureAvailable(Android.Graphics.SurfaceTexture surface, int w, int h)
        {
          
            // Called once the TextureView added in OnResume has a surface. It loads camera
            // settings if no picture size is known yet, opens the camera, applies the picture
            // size, attaches the preview and marks the camera free.
            try
            {
                // The settings file is read only while Width or Height is unset. Later calls reuse
                // the values in Connections, including the picture interval that OnLocationChanged
                // compares against.
                if (Connections.Width <= 0 || Connections.Height <= 0) {
                      CamSetData settings = SerializeTools.deserializeCameraSettings(Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/CameraSettings/Settings.xml");
                       Connections.hour = settings.Hours;
                      Connections.interval = settings.Interval;
                      Connections.Quality = settings.Quality;
                      Connections.Width = settings.Width;
                      Connections.Height = settings.Height;
				   }
                // The preview gets a fixed 1100 × 950 size inside the frame, whatever w and h are.
                textureView.LayoutParameters = new FrameLayout.LayoutParams(1100, 950);

                camera = Android.Hardware.Camera.Open();
                Android.Hardware.Camera.Parameters p = camera.GetParameters();
                p.SetPictureSize(Connections.Width, Connections.Height);
                camera.SetParameters(p);

                camera.SetPreviewTexture(surface);
                SetCameraDisplayOrientation();
                camera.StartPreview();
                cameraFree = true;
            }
            catch (Exception ex)
            {
                // On failure the UI thread sleeps one second and starts a new MainActivity, whose
                // OnResume builds a new preview and opens the camera again.
                Connections.messLog.Flush("Failed to Open Camera: {0}",ex.Message);
                Thread.Sleep(1000); //slight delay to let it shutdown
                StartActivity(typeof(MainActivity));   
            }
        }

        public void OnSurfaceTextureSizeChanged(Android.Graphics.SurfaceTexture surface, int width, int height)
        {

        }

        public void OnSurfaceTextureUpdated(Android.Graphics.SurfaceTexture surface)
        {

        }

        /// <summary>
        /// Returning true lets the TextureView release the surface; the camera itself is released
        /// in OnPause.
        /// </summary>
        public bool OnSurfaceTextureDestroyed(Android.Graphics.SurfaceTexture surface)
        {
            return true;
        }

        // Saving Pictures

        public void OnPictureTaken(byte[] data, Android.Hardware.Camera camera)
        {
            try
            {
                // Tags the picture with the GPS provider's last known fix, which may be older than
                // the latest one or null; with null, SendPicture writes nothing.
                Location location = _locMgr.GetLastKnownLocation(LocationManager.GpsProvider);
                SendPicture(location, data);
       
            }
            catch (Java.Lang.Exception ex) { Connections.messLog.Flush("On Picture Taken Failure: {0}",ex.Message); }
            finally { 
                // Runs whether or not sending failed, so the preview resumes and the next
                // TakeAPicture can capture again.
                camera.StartPreview();
                 cameraFree = true;
            }
        }

        /// <summary>
        /// A tap opens CameraSetup when Permissions.CamPerms is set; otherwise it takes a picture,
        /// like a long press.
        /// </summary>
        private void frm_Click(object sender, EventArgs e)
        {
                if (Permissions.CamPerms)
                {
                    StartActivity(typeof(CameraSetup));
                }
                else
                {
                    TakeAPicture(null,null);
                }
        }

        //Exit application making sure that if we are driving we do not exit
        public override void OnBackPressed()
        {
            // Below a speed of 9, Back asks before logging out. At 9 or above Back does nothing,
            // and because base.OnBackPressed is never called, Back never closes this activity.
            if (DCDstatus.vehicleSpeed < 9)
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Logout?");
                alert.SetMessage("Would You Like to Logout?");

                // Setting Positive "Yes" Button
                alert.SetCancelable(true);
                alert.SetPositiveButton("Yes", (s, eventArgs) =>
                {
                    // Logs out and opens the login screen; this activity is not finished here.
                    LogStatus.LogoutEvent();
                    StartActivity(typeof(MainLogin));
                });

                // Setting NEgative "NO" Button
                alert.SetNegativeButton("No", (s, eventArgs) =>
                {
                    return;
                });

                // Show Alert Message
                alert.Show();
            }
        }

        public void StartBWPictureService()
        {
            try
            {
                SleepBw.WorkerReportsProgress = false;
                SleepBw.WorkerSupportsCancellation = true;
                SleepBw.DoWork += new System.ComponentModel.DoWorkEventHandler(SleepBw_DoWork);
                SleepBw.RunWorkerAsync();

            }
            catch (Exception ex) { Connections.messLog.Flush("Failed to Start BW Picture Service: {0}", ex.Message); }
        }

        /// <summary>
        /// Shows a non-cancelable progress dialog, then runs the fetch on a new worker;
        /// DispatchBw_RunWorkerCompleted hides the dialog. Creating a new worker each time keeps
        /// the handlers from being attached twice.
        /// </summary>
        public void StartBWDispatchService()
        {
            try
            {
              DispatchDiag = new ProgressDialog(this);
              DispatchDiag.SetMessage("Getting Route Info....");
              DispatchDiag.SetCancelable(false);
              DispatchDiag.Show();
              DispatchBw = new BackgroundWorker();
              DispatchBw.WorkerReportsProgress = false;
              DispatchBw.WorkerSupportsCancellation = true;
              DispatchBw.DoWork += DispatchBw_DoWork;
              DispatchBw.RunWorkerCompleted += DispatchBw_RunWorkerCompleted;
              DispatchBw.RunWorkerAsync();
            }
            catch (Exception ex) { Connections.messLog.Flush("Failed to Start BW Dispatch Service: {0}", ex.Message); }
        }

        /// <summary>
        /// Three gates apply in order: the three-second CameraThreshold, Connections.IsCharging,
        /// and cameraFree. The threshold is used up even when the device is not charging or the
        /// camera is busy, so every call starts a new lockout. A capture finishes in
        /// OnPictureTaken, which frees the camera again.
        /// </summary>
        public void TakeAPicture(object sender, EventArgs eventArgs)
        {
            if (CameraThreshold)
            {
                if (Connections.IsCharging)
                {
                    try
                    {
                        if (cameraFree)
                        {
                            cameraFree = false;
                            // Rotation is reapplied before each capture so the saved image matches
                            // the current screen orientation.
                            SetCameraDisplayOrientation();
                            tripOdom = distanceTravelled; //reset trip odometer
                            picCount++;

                            camera.TakePicture(null, null, this);
                        }
                    } 
                    catch (Exception ex) { Connections.messLog.Flush("Take A Picture: {0}", ex.Message); }
                  Connections.messLog.Flush("Picture Taken");
                }
                CameraThreshold = false;
                CameraTimer.Start();
            }
        }

        /// <summary>
        /// Restarts the status timer and points the service at the customer's URL, logging out if
        /// the local database check fails. It then builds a new TextureView, whose listener opens
        /// the camera, and requests GPS updates at most every 1000 ms with no distance filter. It
        /// ends by showing the status tab.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            SetScreenLayout();
              
            eventTimer.Start();

            Title = DriverInfo.DriverName;
            picCount = 0;

            service.Url = SharedMethods.GetServiceUrl(Connections.customerCode);
            service.Timeout = 9000;
            
            // After a failed check the login screen is started, but the rest of this method still
            // runs.
            if (!SharedMethods.CheckDBValid())
            {
                LogStatus.LogoutEvent();
                StartActivity(typeof(MainLogin));
            }
            Connections.messLog.Flush("MainActivity: On Resume Called");
            Android.Util.Log.Debug("OnResume", "OnResume called, connecting to client...");
            
            // A new view on each resume, since OnPause removed the previous one from frm.
            textureView = new TextureView(this);
            textureView.SurfaceTextureListener = this;


            frm.AddView(textureView);

            _locMgr = GetSystemService("location") as LocationManager;

            // Updates are requested only when the GPS provider exists and is enabled; otherwise a
            // toast is shown and no fixes arrive until a later resume.
            if (_locMgr.AllProviders.Contains(LocationManager.GpsProvider) && _locMgr.IsProviderEnabled(LocationManager.GpsProvider))
            {
                _locMgr.RequestLocationUpdates(LocationManager.GpsProvider, 1000, 0, this);
            }
            else
            {
                Toast.MakeText(this, "The Network Provider does not exist or is not enabled!", ToastLength.Long).Show();
            }

            SetupMapIfNeeded();
            BtnStatus_Click(null, null);
        }

        /// <summary>
        /// Takes a screen-bright wake lock that also turns the screen on. It is acquired without a
        /// timeout and kept in a static field.
        /// </summary>
        public void WakeDevice()
        {
               sWakeLock = ((PowerManager)GetSystemService(Context.PowerService)).NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, "bbbb");
            sWakeLock.Acquire();
        }

        /// <summary>
        /// Marks the camera busy before releasing it, so TakeAPicture will not capture on a
        /// released camera. It then removes the preview view, stops the status timer and GPS
        /// updates, and clears camera so the next surface opens a new one.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            Connections.messLog.Flush("MainActivity: OnPause Was Called");

            cameraFree = false;
            camera?.Release();
            frm.RemoveView(textureView);

            eventTimer.Stop();
            _locMgr.RemoveUpdates(this);

            if (camera != null) { camera = null; }

        }
        /// <summary>
        /// Returns true only for ConnectionResult.Success. A recoverable error is logged with its
        /// text, and any other result also returns false.
        /// </summary>
        private bool IsGooglePlayServicesInstalled()
        {
            int queryResult = GooglePlayServicesUtil.IsGooglePlayServicesAvailable(this);
            if (queryResult == ConnectionResult.Success)
            {
                Log.Info("MainActivity", "Google Play Services is installed on this device.");
                return true;
            }

            if (GooglePlayServicesUtil.IsUserRecoverableError(queryResult))
            {
                string errorString = GooglePlayServicesUtil.GetErrorString(queryResult);
                Log.Error("ManActivity", "There is a problem with Google Play Services on this device: {0} - {1}",
                          queryResult, errorString);
            }
            return false;
        }

        /// <summary>
        /// These three handlers only log connection changes.
        /// </summary>
        public void OnConnected(Bundle bundle)
        {
            Log.Info("LocationClient", "Now connected to client");
            Connections.messLog.Flush("GPS Connected");
        }
        public void OnDisconnected()
        {
            Log.Info("LocationClient", "Now disconnected from client");
            Connections.messLog.Flush("GPS Disconnected");
        }
        public void OnConnectionFailed(ConnectionResult connectionResult)
        {
            Log.Info("LocationClient", "Connection failed, attempting to reach google play services");
            Connections.messLog.Flush("GPS Connection failed");
        }

        /// <summary>
        /// Handles each GPS fix. It redraws the map marker when the map tab is open, stores
        /// position, bearing, speed and accuracy in Connections, and may start a dispatch fetch or
        /// feed the router. It then speaks one queued message and decides whether to take a
        /// picture.
        /// </summary>
        public void OnLocationChanged(Location location)
        {
            if (_map != null&&trackme)
            {
              _map.Clear();
              LatLng position = new  LatLng(location.Latitude,location.Longitude);
              MarkerOptions option = new MarkerOptions();
              option.SetPosition(position);
              option.SetTitle("My Pos");
              option.InvokeIcon(BitmapDescriptorFactory.DefaultMarker(BitmapDescriptorFactory.HueCyan));
              _map.AddMarker(option);
              // Recentres the map at zoom 15 on every fix while tracking.
              var cameraUpdate = CameraUpdateFactory.NewLatLngZoom(position,15);
              _map.MoveCamera(cameraUpdate);
            }

            Connections.gpsAccuracy = location.Accuracy;

            currentLocation = new GeoCoordinate(location.Latitude, location.Longitude);
            Connections.direction = location.Bearing;
            Connections.gpsLat = (decimal)currentLocation.Latitude;
            Connections.gpsLong = (decimal)currentLocation.Longitude;
            // Speed in m/s is rounded to the nearest int with ties to even, so 2.5 becomes 2.
            Connections.GpsSpeed = Convert.ToInt32(location.Speed);
            // The flag is cleared before the worker starts, so the next fix does not start a
            // second dispatch fetch. A dispatch that comes while one is fetched waits for it.
            if (Connections.dispatch && !DispatchBw.IsBusy)
            {
                Connections.dispatch = false;
                StartBWDispatchService();
            }

            // The router gets fixes only while no dispatch is waiting to be fetched.
            if (Connections.StartRouting && !Connections.dispatch)
            {
                    Connections.Router.ProcessLocation(location);
            }
            // Speaks at most one queued message per fix.
            ReadGuide();

            // The truck pin goes to MapDisplay only while Connections.tracking is set.
            if (Connections.tracking)
            {
                MapDisplay.CreateTruckPushPin(currentLocation.Latitude, currentLocation.Longitude);
            }

            if (currentLocation == (PointF2D)null)
            {
                gpsStatus.SetButtonDrawable(Resource.Drawable.gpsno);
                Connections.messLog.Flush("GPS Failed to get current Location");
            }
            else
            {
                gpsStatus.SetButtonDrawable(Resource.Drawable.gpsyes);
            }
            Android.Util.Log.Debug("LocationClient", "Location updated");

            double speed = location.Speed;

            // interval sums the metres since the truck last stopped, so the "interval > 500"
            // test below takes a picture on stopping after more than 500 m.

            if (!double.IsNaN(location.Speed))
            {
                // Fixes without a speed skip this whole block, so every stop/move counter stays as
                // it was.
                double moveRate = location.Speed; 
 
                distanceTravelled += moveRate;
                interval += moveRate;

                // Route distance grows only while Connections.trackDistance is set.
                if (Connections.trackDistance) { Connections.mRouteDistance += moveRate; }

                // 1.3888 m/s is 5 km/h; slower fixes count as stopped.
                if (moveRate < 1.3888) //Stop
                {
                    if (Moving)
                    {
                        // PicTimer is post-incremented, so a stop is confirmed on the fourth
                        // consecutive slow fix while Moving: values 0, 1 and 2 fail the > 2 test,
                        // and 3 passes.
                        if (PicTimer++ > 2)
                        {
                            // A picture on stopping follows only a drive of more than 500 m since
                            // the last stop. Either way the counters reset and the truck is marked
                            // stopped.
                            if (interval > 500)
                            {
                                //take picture
                                TakeAPicture(null, null);

                            }
                            interval = 0;
                            PicTimer = 0;
                            Moving = false;
                            StopTimer = 0;
                        }
                    }
                    else
                    {
                        StopTimer = 0;
                    }
                }
                else //Moving
                {
                    if (!Moving)
                    {

                        // Likewise, the fourth consecutive fast fix while stopped switches to
                        // Moving; a slow fix in between resets StopTimer.
                        if (StopTimer++ > 2)
                        {
                            PicTimer = 0;
                            StopTimer = 0;
                            Moving = true;
                        }
                    }
                    else
                    {
                        PicTimer = 0;

                        // Once the metres since the last capture reach Connections.interval, a
                        // picture is tried. TakeAPicture resets tripOdom only when it actually
                        // captures, so a gated attempt is retried on the next fix.
                        if (distanceTravelled - tripOdom >= Connections.interval)
                        {
                            TakeAPicture(null, null);
                        }
                        else if (!double.IsNaN(location.Bearing) && Math.Abs((location.Bearing - LastHeading + 540) % 360 - 180) > 25)
                        {
                            // The heading test yields the signed change in [-180, 180). From 350
                            // to 10 degrees: (10 - 350 + 540) % 360 - 180 = 20, so no picture.
                            // From 10 to 50: 580 % 360 - 180 = 40, which is over 25, so a picture
                            // is taken.
                            TakeAPicture(null, null);
                        }
                    }
                }
                // Only fixes that have a bearing update LastHeading, so a turn is measured from
                // the last known heading.
                if (!double.IsNaN(location.Bearing)) { LastHeading = location.Bearing; }
            }
        }


        /// <summary>
        /// Dims the window to 0.2 of full brightness through the shared windowLayout copy.
        /// </summary>
        public void TurnDownBrightness()
        {
            windowLayout.CopyFrom(Window.Attributes);
            windowLayout.ScreenBrightness = (float)0.2;
            Window.Attributes = windowLayout;
        }

        /// <summary>
        /// Full brightness while Connections.IsCharging, otherwise brightness 0, the lowest value
        /// the window accepts.
        /// </summary>
        public void CheckSleep()
        {
            if (Connections.IsCharging)
            {

                windowLayout.CopyFrom(Window.Attributes);
                windowLayout.ScreenBrightness = 1F;
                Window.Attributes = windowLayout;
            }
            else
            {
                windowLayout.CopyFrom(Window.Attributes);
                windowLayout.ScreenBrightness = 0F;
                Window.Attributes = windowLayout;
            }
        }


        public void SleepBw_DoWork(object sender, DoWorkEventArgs e)
        {
        }

        public void SleepBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e1)
        {

        }

        // Text To Speech
        public void ReadGuide()
        {
            // The oldest queued message is spoken first. QueueMode.Flush stops any speech in
            // progress, so each new message cuts off the previous one.
            if (Connections.Messages.Count > 0)
            {
                textToSpeech.Speak(Connections.Messages[0], QueueMode.Flush, null);
                Connections.Messages.RemoveAt(0);
            }
          
        }


        /// <summary>
        /// Menu items are added by Permissions.checkPermissions; returning true lets the menu show.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            Permissions.checkPermissions(menu);
            return true;
        }
        /// <summary>
        /// Shows a non-cancelable dialog and uploads the log folder on a new worker;
        /// LogBw_RunWorkerCompleted hides the dialog and reports the outcome.
        /// </summary>
        public void sendFeedback()
        {
            LogDiag = new ProgressDialog(this);
            LogDiag.SetMessage("Sending Logs....");
            LogDiag.SetCancelable(false);
            LogDiag.Show();
            LogBw = new BackgroundWorker();
            LogBw.DoWork += LogBw_DoWork;
            LogBw.RunWorkerCompleted += LogBw_RunWorkerCompleted;
            LogBw.RunWorkerAsync();
        }

        void LogBw_DoWork(object sender, DoWorkEventArgs e)
        {
            // The folder is listed before the try, so a missing log folder throws in the worker
            // and reaches the completion handler as an error, which shows the failure message.
            DirectoryInfo LogDirectory = new DirectoryInfo(Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/Logs");
            var Logs = LogDirectory.GetFiles();
            try
            {
                // The worker returns here before sending anything, and RunWorkerCompleted reports
                // nothing more.
                if (Logs.Length == 0)
                {
                    // Setting Dialog Title
                    AlertDialog.Builder builder = new AlertDialog.Builder(this);
                    builder.SetMessage("No Logs Found");
                    builder.SetCancelable(true);
                    builder.SetNegativeButton("OK",(s, eventArgs) =>
                    {
                        return;
                    });
                    // Showing Alert Message
                    RunOnUiThread(() => builder.Show());
                    // Setting e.Cancel is what the completion handler sees as Cancelled.
                    e.Cancel = true;
                    return;
                }

                foreach (var log in Logs) 
                {
                    // Each upload name is prefixed with Connections.phone: phone X and file a.log
                    // give "X-a.log".
                    var logName = string.Format("{0}-{1}",Connections.phone, log.Name);
                    var logData = System.IO.File.ReadAllBytes(log.FullName);
                    // Result blocks this worker until the upload finishes, so files are sent one
                    // at a time.
                    var result = ObjectSender.SendLogs("logs", logName, logData).Result;
                    // A failed file sets Result to false but the loop continues. Result stays null
                    // when every file succeeds, and the completion handler reads null as success.
                    if (!result) { e.Result = false; }
                }
            }
            catch (Exception ex) { e.Result = false; Connections.messLog.Flush("Failed to Send Logs: {0}", ex.Message); }
        }


        /// <summary>
        /// Builds a new credential block for each web call from the constant service user and the
        /// customer fields. Convert.ToInt32 throws if Connections.customerId is not numeric, and
        /// each caller in this class makes the call inside a try.
        /// </summary>
        public JalriZo.WebService.Request RequestObj()
        {
            return new JalriZo.WebService.Request()
            {
                UserName = DEFAULT_USER,
                Password = DEFAULT_PASSWORD,
                CustCode = Connections.customerCode,
                CustId = Convert.ToInt32(Connections.customerId)
            };
        }

        /// <summary>
        /// Hides the dialog and returns quietly when the worker cancelled for lack of logs.
        /// Otherwise it reports success only when there was no error and Result stayed null.
        /// </summary>
        private void LogBw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e1)
        {
            LogDiag.Hide();
            if (e1.Cancelled) return;

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetMessage(e1.Error == null && e1.Result == null ? "Log Files Sent" : "Failed to Send Logs");
            builder.SetCancelable(true);
            builder.SetNegativeButton("OK", (s, eventArgs) =>
            {
                return;
            });
            // Showing Alert Message
            builder.Show();

        }

        //When an item in the selected menu is picked then the decision making is handled by this
        //inheritable class and ID
        public override bool OnOptionsItemSelected(IMenuItem item)
        {

            // Menu ids 0 to 5 open LorderoReport, SepWxRptMngr, TruckDiag, the log upload, logout
            // and the received-messages dialog; any other id goes to the base class.
            switch (item.ItemId)
            {
                case 0: StartActivity(typeof(LorderoReport));
               					break;

                case 1:
                    // A missing fix, or a latitude or longitude of exactly 0, counts as no GPS.
                    if (currentLocation == (PointF2D)null || currentLocation.Latitude==0 || currentLocation.Longitude == 0)
                    {
                        // Setting Dialog Title
                        AlertDialog.Builder builder = new AlertDialog.Builder(this);
                        builder.SetTitle("GPS Not Connected");
                        builder.SetMessage("GPS is not connected, please try again later");
                        builder.SetPositiveButton("Ok", (s, eventArgs) =>
                        {
                            return;
                        }
                        );
                        // Showing Alert Message
                        builder.Show();
                    }
                    else {
                        // Copies the fix into Connections right before SepWxRptMngr starts, so
                        // Connections holds this position when it opens.
                        Connections.gpsLat = (decimal)currentLocation.Latitude;
                        Connections.gpsLong = (decimal)currentLocation.Longitude;
                        StartActivity(typeof(SepWxRptMngr));
                    }
                    break;
                case 2:
                    StartActivity(typeof(TruckDiag));
				    break;
                case 3:
                    sendFeedback();
                    break;

                case 4:
                    LogStatus.LogoutEvent();
                    StartActivity(typeof(MainLogin));
                    break;

                case 5: 
                    AlertDialog.Builder msgBuilder = new AlertDialog.Builder(this);
                    msgBuilder.SetTitle("Recent Messages");
                    msgBuilder.SetMessage(Connections.SMSlog);
                    msgBuilder.SetPositiveButton("Ok", (s, eventArgs) =>
                    {
                        return;
                    }
                    );
                    // Showing Alert Message
                    msgBuilder.Show();
                    break;
                default:
                    return base.OnOptionsItemSelected(item);

            }
            return true;
        }

        /// <summary>
        /// Provider changes are ignored here; GPS availability is checked only in OnResume.
        /// </summary>
        public void OnProviderDisabled(string provider)
        {
        }

        public void OnProviderEnabled(string provider)
        {
        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {
        }

        public void OnAccuracyChanged(Android.Hardware.Sensor sensor, [GeneratedEnum] SensorStatus accuracy)
        {
        }
    }
}
