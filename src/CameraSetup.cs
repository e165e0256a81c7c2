/*
 * Edits the camera capture settings. OnCreate fills five number fields from the saved settings
 * file, or from defaults when there is none. The save button parses the fields, writes the file,
 * copies the values into the shared Connections camera fields and then closes the screen. Nothing
 * is written unless all five fields parse as integers.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;

namespace JalriZo
{
	[Activity (Label = "Camera Setup")]
	public class CameraSetup : Activity
	{
		/// <summary>
		/// The same path is read on open and written on save, so edits persist from one run to the
		/// next.
		/// </summary>
		string settingsPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/CameraSettings/Settings.xml";
		EditText txtHours, txtInterval, txtQuality, txtWidth, txtHeight;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetContentView (Resource.Layout.CameraSetup);
			txtHours = FindViewById<EditText> (Resource.Id.txtHours);
			txtInterval = FindViewById<EditText> (Resource.Id.txtInterval);
			txtQuality = FindViewById<EditText> (Resource.Id.txtQuality);
			txtWidth = FindViewById<EditText> (Resource.Id.txtWidth);
			txtHeight = FindViewById<EditText> (Resource.Id.txtHeight);
			// With no file, deserializeCameraSettings returns 24, 200, 80, 640 and 480, so the
			// fields are never blank on the first open.
			CamSetData settings = SerializeTools.deserializeCameraSettings (settingsPath);
			txtHours.Text = settings.Hours.ToString ();
			txtInterval.Text = settings.Interval.ToString ();
			txtQuality.Text = settings.Quality.ToString ();
			txtWidth.Text = settings.Width.ToString ();
			txtHeight.Text = settings.Height.ToString ();
			FindViewById<Button> (Resource.Id.btnSave).Click += btnSave_Click;
		}

		void btnSave_Click (object sender, EventArgs e)
		{
			CamSetData settings = new CamSetData ();
			// The || chain stops at the first field that fails, so later fields stay zero; the
			// whole object is discarded in that case anyway.
			if (!int.TryParse (txtHours.Text, out settings.Hours) || !int.TryParse (txtInterval.Text, out settings.Interval)
			    || !int.TryParse (txtQuality.Text, out settings.Quality) || !int.TryParse (txtWidth.Text, out settings.Width)
			    || !int.TryParse (txtHeight.Text, out settings.Height)) {
				AlertDialog.Builder builder = new AlertDialog.Builder (this);
				builder.SetTitle ("Camera Setup");
				builder.SetMessage ("Please enter a number in every field");
				builder.SetPositiveButton ("Ok", (s, eventArgs) => {
					return;
				});
				builder.Show ();
				return;
			}
			// The file is written before the shared fields change.
			SerializeTools.serializeCameraSettings (settings, settingsPath);
			Connections.hour = settings.Hours;
			Connections.interval = settings.Interval;
			Connections.Quality = settings.Quality;
			Connections.Width = settings.Width;
			Connections.Height = settings.Height;
			// Finish is reached only after a successful save; the error path leaves the screen
			// open so the entry can be corrected.
			Finish ();
		}
	}
}
