/*
 * Edits one incident report kept in the static rptData, so the report survives while other screens
 * add weather, updates, pictures and a signature. OnResume decides which report is shown: a saved
 * one named in Connections.ReportPath, the one already in progress, or a new one; it then fills
 * the controls. OnPause copies spinner and text values back through Keep. Save writes the report
 * XML. Send uploads that XML and the picture files, and only a complete upload marks the report
 * sent and clears rptData so the next visit starts fresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Widget;
using JalriZo.WebService;

namespace JalriZo
{
	[Activity (Label = "Incident Report")]
	public class LorderoReport : Activity
	{
		/// <summary>
		/// Static so it outlives this activity instance; null means no report is in progress.
		/// </summary>
		public static ReportData rptData;
		public static TableLayout tblPpl;
		public static TableLayout tblUpdate;
		/// <summary>
		/// Set before the separate weather report opens, so SepWxRptTab4 returns here instead of to
		/// the main screen.
		/// </summary>
		public static bool ReportWeather;
		Spinner hwy, direction, locHwy;
		EditText desc;

		string PhotoDir {
			// The folder name ends with reportTime, so each report keeps its own pictures and a
			// reloaded report finds them again.
			get { return Android.OS.Environment.ExternalStorageDirectory + "/Pictures/ReportPhotos" + rptData.reportTime; }
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetTheme (Resource.Style.Theme_Lordero);
			SetContentView (Resource.Layout.LorderoReport);
			// Only an entry equal to this instance is finished; this instance is then added to the
			// shared list.
			foreach (Activity act in Connections.activityLst)
				if (act == this)
					act.Finish ();
			Connections.activityLst.Add (this);

			tblPpl = FindViewById<TableLayout> (Resource.Id.tblPpl);
			tblUpdate = FindViewById<TableLayout> (Resource.Id.tblUpdate);
			desc = FindViewById<EditText> (Resource.Id.txtDesc);
			hwy = List (Resource.Id.spnHwy, SpinnerLists.Hwys);
			direction = List (Resource.Id.spnDirection, SpinnerLists.Direction);
			locHwy = List (Resource.Id.spnLocHwy, SpinnerLists.LocHwy);

			FindViewById<Button> (Resource.Id.btnAddWeather).Click += delegate { StartActivity (typeof(WeatherReportManager)); };
			FindViewById<Button> (Resource.Id.btnWeatherReport).Click += delegate {
				ReportWeather = true;
				StartActivity (typeof(SepWxRptMngr));
			};
			FindViewById<Button> (Resource.Id.btnAddUpdate).Click += delegate { StartActivity (typeof(ReportUpdate)); };
			FindViewById<Button> (Resource.Id.btnTakePic).Click += TakePicture_Click;
			FindViewById<Button> (Resource.Id.btnPictures).Click += delegate { StartActivity (typeof(PicturePriview)); };
			FindViewById<Button> (Resource.Id.btnSignature).Click += delegate { StartActivity (typeof(sigPad)); };
			FindViewById<Button> (Resource.Id.btnReports).Click += delegate { StartActivity (typeof(ReportManager)); };
			FindViewById<Button> (Resource.Id.btnSave).Click += delegate {
				Save ();
				Toast.MakeText (this, "Report Saved", ToastLength.Short).Show ();
			};
			FindViewById<Button> (Resource.Id.btnSendReport).Click += Send_Click;
		}

		/// <summary>
		/// Binds a spinner to a fixed array; Keep and OnResume map selections through the same
		/// arrays by index.
		/// </summary>
		Spinner List (int id, string[] items)
		{
			Spinner sp = FindViewById<Spinner> (id);
			sp.Adapter = new ArrayAdapter (this, Android.Resource.Layout.SimpleSpinnerItem, items);
			return sp;
		}

		protected override void OnResume ()
		{
			base.OnResume ();
			if (!SharedMethods.CheckDBValid ()) {
				LogStatus.LogoutEvent ();
				StartActivity (typeof(MainLogin));
			}
			// A path from ReportManager or WeatherTab3 opens that saved report once; otherwise the
			// report in progress stays, or a new one starts.
			if (File.Exists (Connections.ReportPath)) {
				// Loading also reloads the picture list from that report's folder.
				Load (SerializeTools.deserializeReport (Connections.ReportPath));
				Connections.ReportPath = "";
			} else if (rptData == null)
				Load (new ReportData { reportTime = DateTime.Now.ToString ("yyyyMMddHHmmss") });

			// reportTime is always in yyyyMMddHHmmss form, whether set below or saved earlier, so
			// ParseExact can read it back for display.
			FindViewById<TextView> (Resource.Id.txtReportTime).Text = "Report Time: " + DateTime.ParseExact (rptData.reportTime, "yyyyMMddHHmmss", null).ToString ("yyyy-MM-dd HH:mm:ss");
			// A stored value that is not in the list gives IndexOf -1, which Math.Max turns into
			// the first entry.
			hwy.SetSelection (Math.Max (0, Array.IndexOf (SpinnerLists.Hwys, rptData.highway)));
			direction.SetSelection (Math.Max (0, Array.IndexOf (SpinnerLists.Direction, rptData.direction)));
			locHwy.SetSelection (Math.Max (0, Array.IndexOf (SpinnerLists.LocHwy, rptData.locType)));
			desc.Text = rptData.description ?? "";
			FindViewById<CheckBox> (Resource.Id.chkWeather).Checked = rptData.chkWeather == 1;
			// Rows are rebuilt from scratch on each resume, so updates added on other screens
			// appear without duplicates.
			tblUpdate.RemoveAllViews ();
			// updateTime and upDesc are parallel arrays indexed together; a null updateTime shows
			// no rows.
			for (int i = 0; rptData.updateTime != null && i < rptData.updateTime.Length; i++) {
				TableRow row = new TableRow (this);
				row.AddView (new TextView (this) { Text = rptData.updateTime [i].ToString ("yyyy-MM-dd HH:mm") + " " + rptData.upDesc [i] });
				tblUpdate.AddView (row);
			}
			FindViewById<TextView> (Resource.Id.lblPic).Text = "Pictures: " + Connections.Pictures.Count;
			// The signature box is checked when any signature bytes are stored.
			FindViewById<CheckBox> (Resource.Id.chkSign).Checked = rptData.Signiture != null && rptData.Signiture.Length > 0;
		}

		protected override void OnPause ()
		{
			base.OnPause ();
			// Send clears rptData before Finish, so the pause that follows has nothing to keep.
			if (rptData != null)
				Keep ();
		}

		void Load (ReportData report)
		{
			rptData = report;
			// The picture list is reloaded so it matches whichever report was just loaded; a
			// missing folder gives an empty list.
			Connections.Pictures = Directory.Exists (PhotoDir) ? new DirectoryInfo (PhotoDir).GetFiles ().ToList () : new List<FileInfo> ();
		}

		void Keep ()
		{
			// The selected positions index the same arrays that List bound to each spinner.
			rptData.highway = SpinnerLists.Hwys [hwy.SelectedItemPosition];
			rptData.direction = SpinnerLists.Direction [direction.SelectedItemPosition];
			rptData.locType = SpinnerLists.LocHwy [locHwy.SelectedItemPosition];
			rptData.description = desc.Text;
		}

		// Returns the path of the report file written.
		string Save ()
		{
			// Keep runs first so the file holds the current control values even when no pause has
			// happened.
			Keep ();
			return SerializeTools.serializeReport (rptData, rptData.reportTime, Connections.phone.ToString (), Connections.driver);
		}

		void TakePicture_Click (object sender, EventArgs e)
		{
			// The target file is kept in App._file because OnActivityResult needs it after the
			// camera returns.
			App._dir = new Java.IO.File (PhotoDir);
			App._dir.Mkdirs ();
			// The millisecond time stamp in the name keeps consecutive photos from overwriting
			// each other.
			App._file = new Java.IO.File (App._dir, string.Format ("Photo_{0:yyyyMMddHHmmssfff}.jpg", DateTime.Now));
			Intent intent = new Intent (MediaStore.ActionImageCapture);
			// The camera app writes the full-size picture to this file URI.
			intent.PutExtra (MediaStore.ExtraOutput, Android.Net.Uri.FromFile (App._file));
			StartActivityForResult (intent, 0);
		}

		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult (requestCode, resultCode, data);
			// A cancelled capture adds nothing.
			if (resultCode != Result.Ok)
				return;
			App.bitmap = App._file.Path.LoadAndResizeBitmap (400, 300);
			FindViewById<ImageView> (Resource.Id.imageView1).SetImageBitmap (App.bitmap);
			// Adding the file to the shared list updates the picture count and the gallery.
			Connections.Pictures.Add (new FileInfo (App._file.Path));
		}

		// The report XML and its pictures go to the report bucket under <phone>/<driver>/Report<reportTime>;
		// once all are stored the report is saved as sent and the next one starts new.
		async void Send_Click (object sender, EventArgs e)
		{
			// Saving first makes the uploaded XML match what is on screen.
			string file = Save ();
			ObjStoreAndroid store = new ObjStoreAndroid ();
			string bucket = SharedMethods.GetReportBucket ();
			// For example, phone 12, driver D and reportTime T give 12/D/ReportT.xml for the
			// report and 12/D/ReportT/Photo_….jpg for each picture.
			string key = string.Format ("{0}/{1}/Report{2}", Connections.phone, Connections.driver, rptData.reportTime);
			bool sent = await store.SendPictureData (bucket, key + ".xml", File.ReadAllBytes (file));
			foreach (FileInfo f in Connections.Pictures)
				sent = sent && await store.SendPictureData (bucket, key + "/" + f.Name, File.ReadAllBytes (f.FullName));
			// A failed send keeps rptData, so the driver can try again.
			if (!sent) {
				Connections.messLog.Flush ("Failed to Send Report: {0}", store.lastError);
				Toast.MakeText (this, "Report Not Sent", ToastLength.Long).Show ();
				return;
			}
			// The second Save rewrites the same file with Sent set before rptData is cleared.
			rptData.Sent = true;
			Save ();
			rptData = null;
			Toast.MakeText (this, "Report Sent", ToastLength.Short).Show ();
			Finish ();
		}
	}
}
