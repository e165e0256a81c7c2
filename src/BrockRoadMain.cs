/*
 * Main menu screen after login: it applies the app theme, stretches its table to the screen size
 * stored in Connections, registers itself in the shared activity list and starts PhotoService. The
 * diagnostics and report buttons open their screens, while both the logout button and the back key
 * go through the same confirmation dialog.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Content;




namespace JalriZo
{
	[Activity(Label = "Lordero Go", Icon = "@drawable/icon")]
    public class BrockRoadMain : Activity
    {
        Button btnDiag, btnReport, btnLogout;

		TableLayout tblBrockRoad;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            this.SetTheme(Resource.Style.AppTheme);
            SetContentView(Resource.Layout.BrockRoad);
            // Finishes this instance if it is already registered in the shared list, before adding
            // it again.
            foreach (Activity act in Connections.activityLst)
            {
                if (act == this) act.Finish();
            }
            Connections.activityLst.Add(this);

            btnDiag = FindViewById<Button>(Resource.Id.btnDiag);
            btnReport = FindViewById<Button>(Resource.Id.btnReport);
            btnLogout = FindViewById<Button>(Resource.Id.btnLogout);
            tblBrockRoad = FindViewById<TableLayout>(Resource.Id.tblBrockRoad);

            tblBrockRoad.SetMinimumHeight(Connections.ScreenHeight);
            tblBrockRoad.SetMinimumWidth(Connections.ScreenWidth);

            btnDiag.Click += BtnDiag_Click;
            btnLogout.Click += BtnLogout_Click;
            btnReport.Click += BtnReport_Click;

            StartService(new Intent(this, typeof(PhotoService)));
        }

        void BtnReport_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(LorderoReport));
        }

        void BtnLogout_Click(object sender, EventArgs e)
        {
            logout();
        }

        void BtnDiag_Click(object sender, EventArgs e)
        {
            StartActivity(typeof(TruckDiag));
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        public void logout()
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Logout?");
            alert.SetMessage("Would You Like to Logout?");
            alert.SetCancelable(true);
            // Only Yes logs the event and returns to the login screen; No and cancelling leave the
            // menu open.
            alert.SetPositiveButton("Yes", delegate
            {
                LogStatus.LogoutEvent();
                StartActivity(typeof(MainLogin));
            });
            alert.SetNegativeButton("No", delegate { });
            alert.Show();
        }

        /// <summary>
        /// Back does not leave the menu directly; it asks to log out instead.
        /// </summary>
        public override void OnBackPressed()
        {
            logout();
        }



    }
}
