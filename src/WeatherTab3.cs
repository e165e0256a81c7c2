/*
 * Collects the road step and ends the report. Eight buttons stand for road conditions, and a click
 * stores the button's list index in road and highlights it. Save appends road to roadCondition,
 * sets chkWeather, builds Connections.ReportPath, serializes rptData through SerializeTools and
 * starts LorderoReport. loadReport resets the eight backgrounds and highlights the last saved
 * entry.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Database;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Util;

namespace JalriZo
{
    [Activity(Label = "WeatherTab3")]
    public class WeatherTab3 : Activity
    {
        /// <summary>
        /// List order is the saved value: dryRoad 0, wetRoad 1, snowRoadSD 2, snowRoadHD 3,
        /// icyRoadSD 4, icyRoadHD 5, deepRoadSG 6, deepRoadLN 7.
        /// </summary>
        List<Button> roadCondtion = new List<Button>();
        int roadLength;
        private int road;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.Theme_Dialog);
            SetContentView(Resource.Layout.WeatherTab3);
            foreach (Activity act in Connections.activityLst)
            {
                if (act == this)
                {
                    act.Finish();
                }
            }
            Connections.activityLst.Add(this);
            Button save = FindViewById<Button>(Resource.Id.saveBtn);

            // getButtons must run before loadReport, which indexes roadCondtion by the saved
            // value.
            getButtons();
            loadReport();
            save.Click += new EventHandler(save_Click);
        }
        protected override void OnResume()
        {
            base.OnResume();
            getButtons();
            loadReport();
        }
        /// <summary>
        /// road is the restored last entry if no button was clicked, or 0 (dry) when there is none.
        /// </summary>
        private void save_Click(object sender, EventArgs e)
        {
            // A null roadCondition becomes an empty list, so the first save stores an array of
            // one.
            List<int> roads = WeatherReportManager.CreateIntList(LorderoReport.rptData.roadCondition);
            roads.Add(road); 
            LorderoReport.rptData.roadCondition = roads.ToArray();
            // chkWeather becomes 1 before serializing, so the written report carries it.
            LorderoReport.rptData.chkWeather = 1;
            // The path is
            // ExternalStorage/LORDEROServices/<phone>/<driver>/Report<reportTime>.xml. reportTime
            // is formatted with its default ToString.
            Connections.ReportPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/" + Connections.phone
                + "/" + Connections.driver + String.Format("/Report{0}.xml", LorderoReport.rptData.reportTime);
            // The serializer is given reportTime, phone and driver, not ReportPath, and
            // LorderoReport starts only after it returns.
            SerializeTools.serializeReport(LorderoReport.rptData,LorderoReport.rptData.reportTime, Connections.phone.ToString(), Connections.driver);
            StartActivity(typeof(LorderoReport));
        }

        private void getButtons()
        {
            // The list is filled once; a later call (a resume) keeps it and its handlers.
            if (roadCondtion.Count != 0)
                return;
            Button dryRoad = FindViewById<Button>(Resource.Id.dryRoad);
            Button wetRoad = FindViewById<Button>(Resource.Id.wetRoad);
            Button snowRoadSD = FindViewById<Button>(Resource.Id.snowRoadSD);
            Button snowRoadHD = FindViewById<Button>(Resource.Id.snowRoadHD);
            Button icyRoadSD = FindViewById<Button>(Resource.Id.icyRoadSD);
            Button icyRoadHD = FindViewById<Button>(Resource.Id.icyRoadHD);
            Button deepRoadSG = FindViewById<Button>(Resource.Id.deepRoadSG);
            Button deepRoadLN = FindViewById<Button>(Resource.Id.deepRoadLN);

            roadCondtion.Add(dryRoad);
            roadCondtion.Add(wetRoad);
            roadCondtion.Add(snowRoadSD);
            roadCondtion.Add(snowRoadHD);
            roadCondtion.Add(icyRoadSD);
            roadCondtion.Add(icyRoadHD);
            roadCondtion.Add(deepRoadSG);
            roadCondtion.Add(deepRoadLN);

            foreach ( Button btn in roadCondtion) {
                // Each delegate captures its own btn; a click stores its index, resets all eight
                // backgrounds and highlights this one.
                btn.Click += delegate { road =  roadCondtion.IndexOf(btn); resetButtons(); btn.SetBackgroundResource(Resource.Drawable.tab2selected); };
            }
           
        }

        /// <summary>
        /// Buttons are looked up again by id: dry and wet get tab2SelectorTop, the SD and SG
        /// buttons tab2SelectorMid, and the HD and LN buttons tab2SelectorBot.
        /// </summary>
        private void resetButtons()
        {
            Button dryRoad = FindViewById<Button>(Resource.Id.dryRoad);
            Button wetRoad = FindViewById<Button>(Resource.Id.wetRoad);
            Button snowRoadSD = FindViewById<Button>(Resource.Id.snowRoadSD);
            Button snowRoadHD = FindViewById<Button>(Resource.Id.snowRoadHD);
            Button icyRoadSD = FindViewById<Button>(Resource.Id.icyRoadSD);
            Button icyRoadHD = FindViewById<Button>(Resource.Id.icyRoadHD);
            Button deepRoadSG = FindViewById<Button>(Resource.Id.deepRoadSG);
            Button deepRoadLN = FindViewById<Button>(Resource.Id.deepRoadLN);
            
            dryRoad.SetBackgroundResource(Resource.Drawable.tab2SelectorTop);
            wetRoad.SetBackgroundResource(Resource.Drawable.tab2SelectorTop);

            
            snowRoadSD.SetBackgroundResource(Resource.Drawable.tab2SelectorMid);
            icyRoadSD.SetBackgroundResource(Resource.Drawable.tab2SelectorMid);
            deepRoadSG.SetBackgroundResource(Resource.Drawable.tab2SelectorMid);
            
            snowRoadHD.SetBackgroundResource(Resource.Drawable.tab2SelectorBot);
            icyRoadHD.SetBackgroundResource(Resource.Drawable.tab2SelectorBot);
            deepRoadLN.SetBackgroundResource(Resource.Drawable.tab2SelectorBot);
        }
        private void loadReport()
        {
            // Resetting first leaves at most one button highlighted after a restore.
            resetButtons();
            // Read on each load, so a resume shows the entry saved last.
            roadLength = ArrayLength(LorderoReport.rptData.roadCondition);
           
                if (roadLength != 0)
                {
                    // Kept in road too, so saving without a click stores the condition shown.
                    road = LorderoReport.rptData.roadCondition[roadLength - 1];

                    // A saved value above 7 lies outside the list and throws
                    // ArgumentOutOfRangeException.
                    roadCondtion[road].SetBackgroundResource(Resource.Drawable.tab2selected);
					
                }
           

        }
        /// <summary>
        /// A null array throws on Length, which is caught, so it counts as length 0.
        /// </summary>
        private int ArrayLength(Array values)
        {
            try
            {
                return values.Length;
            }
            catch (Exception e)
            {
                return 0;
            }
        }
    }
    
}
