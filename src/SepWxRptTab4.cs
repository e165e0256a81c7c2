/*
 * The last tab of the separate weather report. It lets the driver pick a second road condition and
 * sends the WeatherData held in SepWxRptMngr.wxData to the fleet service. The road buttons act as
 * a single-choice group: a tap resets every background and then highlights the tapped button.
 * Sending runs on a background worker behind a non-cancelable progress dialog. The completion
 * handler shows the server's number or a failure, then leaves through OnBackPressed to either the
 * incident report or the main screen.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Android.App;
using Android.OS;
using Android.Widget;

using JalriZo.WebService;

namespace JalriZo
{
    [Activity(Label = "SepWxRptTab4")]
    public class SepWxRptTab4 : Activity
    {
        /// <summary>
        /// Written on the worker thread and read in the completion handler, which BackgroundWorker
        /// runs after DoWork ends; a positive value means the report was accepted, and 0 marks a
        /// failure.
        /// </summary>
        int ServerResponse;
        List<Button> roadCondtion = new List<Button>();
        private ProgressDialog SendDialog;
        private BackgroundWorker bwSendReport = new BackgroundWorker();
        private LORDEROService service = new LORDEROService();

        const string DEFAULT_USER = "SERVICE_USER";
        const string DEFAULT_PASSWORD = "SERVICE_PASSWORD";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.DarkTheme);
            SetContentView(Resource.Layout.SepWxRptTab4);

            // Only an entry equal to this instance is finished; this instance is then added to the
            // shared list.
            foreach (Activity eachActivity in Connections.activityLst)
            {
                if (eachActivity == this)
                {
                    eachActivity.Finish();
                }
            }

            Connections.activityLst.Add(this);

            getButtons();

            service.Url = SharedMethods.GetServiceUrl(Connections.customerCode);
            service.Timeout = 9000;
            bwSendReport.DoWork += bwSendReport_DoWork;
            bwSendReport.RunWorkerCompleted += bwSendReport_RunWorkerCompleted;

            FindViewById<Button>(Resource.Id.roadSendBtn).Click += new EventHandler(send_Click);
        }

        private void getButtons()
        {
            // Same order and unselected drawables as SepWxRptTab3, with this tab's own ids.
            int[] ids = { Resource.Id.buttonDryPav2, Resource.Id.buttonWetPav2, Resource.Id.buttonSlushy2, Resource.Id.buttonPuddled2,
                Resource.Id.buttonPavcold2, Resource.Id.buttonPavwet2, Resource.Id.buttonPellets2, Resource.Id.buttonSnow2 };
            // drawables[i] is the unselected background of ids[i], so the two arrays must keep the
            // same length and order.
            int[] drawables = { Resource.Drawable.silverb, Resource.Drawable.silverb, Resource.Drawable.metal1, Resource.Drawable.metal2,
                Resource.Drawable.metal1, Resource.Drawable.metal2, Resource.Drawable.metal1, Resource.Drawable.metal2 };

            foreach (int id in ids)
            {
                roadCondtion.Add(FindViewById<Button>(id));
            }

            foreach (Button btn in roadCondtion)
            {
                // Each handler captures its own btn from the foreach.
                btn.Click += (a, c) =>
                {
                    // Stored as a 1-based position: the first button gives 1 and the eighth gives
                    // 8.
                    SepWxRptMngr.wxData.roadCondition2 = roadCondtion.IndexOf(btn) + 1;
                    // Every button is reset before the tapped one is highlighted, so only one
                    // button shows as selected.
                    for (int i = 0; i < roadCondtion.Count; i++)
                    {
                        roadCondtion[i].SetBackgroundResource(drawables[i]);
                    }
                    btn.SetBackgroundResource(Resource.Drawable.emerald);
                };
            }
        }

        private void send_Click(object sender, EventArgs e)
        {
            SendDialog = new ProgressDialog(this);
            SendDialog.SetMessage("Sending Report....");
            SendDialog.SetCancelable(false);
            SendDialog.Show();
            // The non-cancelable dialog blocks another tap until the completion handler dismisses
            // it, so the worker is never started while busy.
            bwSendReport.RunWorkerAsync();
        }

        private void bwSendReport_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The GPS position is read from Connections at the moment of sending.
                ServerResponse = service.SendPatrol511(RequestObj(), PatrolReport(SepWxRptMngr.wxData), Connections.gpsLat, Connections.gpsLong);
            }
            catch (Exception ex)
            {
                // Any exception counts as not sent and is logged.
                ServerResponse = 0;
                Connections.messLog.Flush("Failed to send weather report: {0}", ex.Message);
            }
        }

        private void bwSendReport_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SendDialog.Dismiss();
            AlertDialog.Builder bd = new AlertDialog.Builder(this);
            bd.SetTitle("Weather Report");
            bd.SetMessage(ServerResponse > 0 ? "Weather report " + ServerResponse + " sent" : "Weather report was not sent, please try again");
            bd.SetCancelable(false);
            // OK leaves through OnBackPressed, so the destination follows the same rule as the
            // back key.
            bd.SetPositiveButton("OK", (a, b) => { OnBackPressed(); });
            bd.Show();
        }

        /// <summary>
        /// The record sent to the fleet service; the second road condition goes in RoadConditionsAN.
        /// </summary>
        public static TPatrol511 PatrolReport(WeatherData wx)
        {
            // FromDate keeps only the date part of fromTime, and the wind direction is sent as
            // text.
            return new TPatrol511()
            {
                HandCode = Connections.phone,
                FromDate = wx.fromTime.Date,
                FromTime = wx.fromTime,
                PCPercipitationConditions = wx.percipitationType,
                PCPercipitation = wx.percipitationLvl,
                ACWind = wx.windStrength,
                ACWindDirection = wx.windDirection.ToString(),
                ACVisibility = wx.visibility,
                ACSkyCloudConditions = wx.cloudCondition,
                ACFog = wx.fogLvl,
                ACDrifting = wx.drifting,
                RoadConditions = wx.roadCondition,
                RoadConditionsAN = wx.roadCondition2,
            };
        }

        public override void OnBackPressed()
        {
            // The flag is cleared, so a later weather report opened from another screen returns to
            // the main screen.
            if (LorderoReport.ReportWeather == true)
            {
                LorderoReport.ReportWeather = false;
                StartActivity(typeof(LorderoReport));
            }
            else
            {
                StartActivity(typeof(MainActivity));
            }
        }

        public JalriZo.WebService.Request RequestObj()
        {
            // Convert.ToInt32 throws on a non-numeric customerId; in DoWork that is caught and
            // reported as not sent.
            return new Request()
            {
                UserName = DEFAULT_USER,
                Password = DEFAULT_PASSWORD,
                CustCode = Connections.customerCode,
                CustId = Convert.ToInt32(Connections.customerId),
            };
        }
    }
}
