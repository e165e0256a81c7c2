/*
 * Shows the files in Connections.Pictures in a gallery and lets the user delete the selected one.
 * After a delete the activity starts itself again so the gallery reloads.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using System;

namespace JalriZo
{
	[Activity (Label = "Report Pictures", NoHistory=true)]			
	public class PicturePriview : Activity
	{
		int position;
		string filePath;
		public static bool fromPreview = false;
		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			SetTheme(Resource.Style.LorderoStyle); 
			SetContentView (Resource.Layout.PicturePriview);
			Gallery gallery = FindViewById<Gallery> (Resource.Id.gallery1);
			Button delete = FindViewById<Button> (Resource.Id.deletePictureGallery);
			// Finishes any earlier instance tracked in activityLst and keeps only this one
			// registered.
			foreach (Activity Act in Connections.activityLst) {
				if(Act is PicturePriview)
				{
					Act.Finish();
				}
			}
			Connections.activityLst.RemoveAll(a => a is PicturePriview);
			Connections.activityLst.Add(this);
			gallery.Adapter = new ImageAdapter (this);
			gallery.ItemSelected += gallery_ItemSelected;
			delete.Click += delete_Click;
		}

		protected override void OnResume ()
		{
			base.OnResume ();

			// A failed database check logs the user out and opens the login screen.
			if (!SharedMethods.CheckDBValid ()) {
				LogStatus.LogoutEvent ();
				StartActivity (typeof(MainLogin));		
			}
			fromPreview = true;
			Button delete = FindViewById<Button> (Resource.Id.deletePictureGallery);
			// Delete is usable only while there is a picture to remove.
			if (Connections.Pictures.Count > 0) {
				delete.Enabled = true;
			} else {
				delete.Enabled = false;
			}
		}

		private void delete_Click(object sender, EventArgs e){
			// filePath and position come from the last ItemSelected event.
			System.IO.File.Delete (filePath);
			Connections.Pictures.RemoveAt(position);
			StartActivity (typeof(PicturePriview));
		}

		void gallery_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
		{
			filePath = (Connections.Pictures [e.Position]).FullName;
			position = e.Position;	
		}


	}
}
