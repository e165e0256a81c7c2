/*
 * Shows the splash screen while startup work runs on a BackgroundWorker. The telephony listener
 * writes signal level and network type into Connections, and the worker waits on that level before
 * continuing. On each resume the worker is started if it is idle. It launches the USB reading
 * service once, waits for signal unless logging in offline, hides the connecting dialog, prepares
 * storage folders and a marker file, then pauses and opens MainLogin. OnDestroy undoes this by
 * stopping the listener, stopping both services and deleting the marker.
 */
using System;
using System.ComponentModel;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.OS;
using Android.Telephony;
using Android.Util;
using Java.Lang;
using Java.IO;
using Android.Runtime;
using Environment = Android.OS.Environment;
using IOException = Java.IO.IOException;
using Android.Widget;
using Stream = System.IO.Stream;
using StreamReader = System.IO.StreamReader;
using StreamWriter = System.IO.StreamWriter;
using File = System.IO.File;
using FileInfo = System.IO.FileInfo;
using Directory = System.IO.Directory;

namespace JalriZo
{
	/// <summary>
	/// Orientation and screen size changes are handled without recreating the activity, so OnCreate
	/// and its listener registration are not repeated on rotation.
	/// </summary>
	[Activity(Label = "Lordero Go", MainLauncher = true, Icon = "@drawable/icon", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
	public class Splash : Activity
	{
		private BackgroundWorker BackBw = new BackgroundWorker();
		/// <summary>
		/// Milliseconds the splash stays up after setup, slept on the worker thread before
		/// MainLogin starts.
		/// </summary>
		private int DISPLAY_LENGTH = 3000;
		private TelephonyManager mngr;
		private MyPhoneStateListener ListnerSS;
		private ProgressDialog Celld;
		/// <summary>
		/// Parent folder of the marker file; the code here creates it only as a side effect of
		/// creating the Config folder beneath it.
		/// </summary>
		private string OnlinePath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/";

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.splash);
			Connections.activityLst.Add (this);
			mngr = (TelephonyManager)GetSystemService (Android.Content.Context.TelephonyService);
			ListnerSS = new MyPhoneStateListener ();
			mngr.Listen (ListnerSS, PhoneStateListenerFlags.SignalStrength); // listen for signal strength changes
			mngr.Listen (ListnerSS, PhoneStateListenerFlags.SignalStrengths); // listen for signal strengths changes
			ListnerSS.SignalStrengthChanged += new MyPhoneStateListener.SignalStrengthChangedDelegate (SignalStrengthReceiver_SignalStrengthChanged); 
			ListnerSS.SignalStrengthsChanged += new MyPhoneStateListener.SignalStrengthsChangedDelegate (SignalStrengthReceiver_SignalStrengthsChanged);
			var image = FindViewById<ImageView> (Resource.Id.head_image);
		}

		private void SignalStrengthReceiver_SignalStrengthsChanged (SignalStrength pStrength)
		{
			try {
				// SignalStrength.Level runs from 0 (none or unknown) to 4, and the worker's wait
				// ends once this reaches 1. Any exception here is swallowed and the previous
				// values stay.
				Connections.signalStrl = pStrength.Level;
				Connections.NetworkType = mngr.NetworkType.ToString ();
			} catch (System.Exception e) {
			}
		}

		private void SignalStrengthReceiver_SignalStrengthChanged (int pStrength)
		{
		}

		protected override void OnPostResume ()
		{
			base.OnPostResume ();
			if (Connections.adbOn) {//start usb accessory comms pipe
							Java.Lang.Process adb = new Java.Lang.ProcessBuilder (new string[] { "adb", "devices"}).Start ();
							new StreamReader (adb.InputStream).ReadToEnd ();
			}			
						
			//show connecting to Service Provider screen
			if (Connections.OfflineLogin==false && Connections.signalStrl<1 && !BackBw.IsBusy) {
				// Reached only when online login is waiting for signal and no worker is already
				// running; otherwise Celld stays null and the worker skips hiding it.
				Celld = new ProgressDialog (this);
				Celld.SetMessage ("Connecting to Service Provider....");
				// Not cancelable, so it stays up until the worker hides it after signal arrives.
				Celld.SetCancelable (false);
				Celld.Show (); 
			}
			// start background worker to update USB devices
			BackBw.WorkerReportsProgress = false;
			BackBw.WorkerSupportsCancellation = true;
			// OnPostResume runs on every resume: the handler is added once, and a worker still busy
			// from an earlier resume is left to finish.
			BackBw.DoWork -= new DoWorkEventHandler (BackBw_DoWork);
			BackBw.DoWork += new DoWorkEventHandler (BackBw_DoWork);
			if (!BackBw.IsBusy)
				BackBw.RunWorkerAsync ();

		}

		public  async void BackBw_DoWork (object sender, DoWorkEventArgs e)
		{				
			// The static flag keeps later workers from starting the service again.
			if (!Connections.ReadUsbServiceRunning) {
				//start readusb service
				StartService (new Intent (this, typeof(ReadUsbService)));
				Connections.ReadUsbServiceRunning = true;
			}						
			string ConfigPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/Config/";
			if (Connections.OfflineLogin==false){
				// wait for signal - as we now run send event
				while (Connections.signalStrl < 1) {
					// Polls every 300 ms; with online login the worker stays here until the
					// listener reports level 1 or more, and MainLogin is not opened before then.
					System.Threading.Thread.Sleep (300);
				}
			}
			// close connecting to Service Provider screen
			if (Connections.OfflineLogin==false && Celld != null) {
				// Hide must run on the UI thread because DoWork runs on a pool thread.
				this.RunOnUiThread (() => Celld.Hide ());	
			}
						
			try {//set up folders
				StreamWriter sw;
				if (!System.IO.Directory.Exists (ConfigPath)) {
					// CreateDirectory also creates the LORDEROServices parent, which the
					// online.bin write below depends on; the default config file is written only
					// when the folder is first made.
					System.IO.Directory.CreateDirectory (ConfigPath);
					using (sw = new StreamWriter (ConfigPath + "config.txt")) {
						sw.Write ("DEMO,sampledepot");
					}
					sw.Close ();
				}								
				// make sure stops next time if app crashes
				using (sw = new StreamWriter (OnlinePath + "online.bin")) {
					sw.Write ("Alive");
				}
				sw.Close ();
			} catch (System.Exception ex) {
				// A failure here is only logged, and StartMainDelay still runs so the login screen
				// opens.
				Connections.messLog.Flush (ex.Message);
			}				
			StartMainDelay ();		
		}
			
		protected override void OnDestroy ()
		{
			base.OnDestroy ();
			// Passing None removes the listener, so signal updates stop reaching Connections once
			// the splash is gone.
			mngr.Listen (ListnerSS, PhoneStateListenerFlags.None);
			StopService (new Intent (this, typeof(EventService)));
			StopService (new Intent (this, typeof(ReadUsbService)));
			Connections.eventServiceRunning = false;
			// File.Delete does nothing when the file is absent, but throws if the LORDEROServices
			// folder itself does not exist.
			System.IO.File.Delete (new FileInfo (OnlinePath + "online.bin").FullName);
		}

		public void BackBw_RunWorkerCompleted (object sender, RunWorkerCompletedEventArgs e1)
		{
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			GetSettings ();
		}

		private void GetSettings ()
		{
			var window = Resources.DisplayMetrics; //Get window metrics to deal with orientation
			// Stored in Connections in raw pixels and refreshed on every resume.
			Connections.ScreenWidth = window.WidthPixels;
			Connections.ScreenHeight = window.HeightPixels;

		}

		private int ConvertPixelsToDp (float pixelValue)
		{
			// Divides by the density scale and truncates, e.g. 300 px at density 2.0 gives 150 dp,
			// and 301 px also gives 150.
			return (int)((pixelValue) / Resources.DisplayMetrics.Density);
		}
	

		private void StartMainDelay ()
		{
			// Called from DoWork on the worker thread, so this sleep does not block the UI and the
			// splash stays visible for the full 3000 ms.
			System.Threading.Thread.Sleep (DISPLAY_LENGTH);					
			StartActivity (typeof(MainLogin));
		}
	}
}
