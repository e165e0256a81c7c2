/*
 * Collects the atmospheric step from five button groups: wind strength, visibility, sky, fog and
 * drifting. A click stores the button's index within its group and highlights it, and a wind
 * direction spinner becomes usable once a wind strength is chosen or restored. Next appends one
 * int per field to six arrays of LorderoReport.rptData and moves the host to "Tab 3". loadReport
 * restores the last entries by indexing the button lists, so getButtons has to fill them first.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace JalriZo
{
    [Activity(Label = "WeatherTab2")]
    public class WeatherTab2 : Activity
    {
        /// <summary>
        /// Button order in each list is the saved value: Sky stores 0 for cloudy, 1 for overcast
        /// and 2 for clearBlue, and Drifting has two buttons, so drift is 0 or 1.
        /// </summary>
        List<Button> Wind = new List<Button>();
        List<Button> Visibility = new List<Button>();
        List<Button> Sky = new List<Button>();
        List<Button> Fog = new List<Button>();
        List<Button> Drifting = new List<Button>();
        /// <summary>
        /// The current choices appended by Next. Each is an index into its button list, except
        /// windD, which is a spinner position; all start at 0.
        /// </summary>
        private int windS;
        private int windD, visib, sky, fog, drift;
        /// <summary>
        /// As in step 1, loadReport reads these each time it runs, to show the last saved entry.
        /// </summary>
        int windSLength, windDLength, visibLength, skyLength, fogLength, driftLength;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.Theme_Dialog);
            SetContentView(Resource.Layout.WeatherTab2); 
            foreach (Activity act in Connections.activityLst)
            {
                if (act == this)
                {
                    act.Finish();
                }
            }
            Connections.activityLst.Add(this);
            Button next = FindViewById<Button>(Resource.Id.weatherTab2NextBtn);
            Spinner windDirection = FindViewById<Spinner>(Resource.Id.windDirection);
            // getButtons must run before loadReport, which indexes the button lists by the saved
            // values.
            getButtons();
            loadReport();

            // Attached once here, since OnResume adds no handler to the spinner.
            windDirection.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(windDirection_ItemSelected);
            next.Click += new EventHandler(next_Click);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // getButtons fills the lists and subscribes the click handlers only once, so a resume
            // adds none and leaves the wind direction as it was.
            getButtons();
            loadReport();
        }

        private void next_Click(object sender, EventArgs e)
        {

            // CreateIntList turns a null array into an empty list, so the first Next makes six
            // arrays of length one.
            List<int> windStrs = WeatherReportManager.CreateIntList(LorderoReport.rptData.windStrength);
            List<int> windDs = WeatherReportManager.CreateIntList(LorderoReport.rptData.windDirection);
            List<int> visibs = WeatherReportManager.CreateIntList(LorderoReport.rptData.visibility);
            List<int> skys = WeatherReportManager.CreateIntList(LorderoReport.rptData.cloudCondition);
            List<int> fogs = WeatherReportManager.CreateIntList(LorderoReport.rptData.fogLvl);
            List<int> drifts = WeatherReportManager.CreateIntList(LorderoReport.rptData.drifting);

            // Fields never clicked nor restored stay at 0, so such a group is saved as its first
            // option.
            windStrs.Add(windS);
            windDs.Add(windD);
            visibs.Add(visib);
            skys.Add(sky);
            fogs.Add(fog);
            drifts.Add(drift);

            // All six arrays are replaced together, each grown by the one value just added.
            LorderoReport.rptData.windStrength = windStrs.ToArray();
            LorderoReport.rptData.windDirection = windDs.ToArray();
            LorderoReport.rptData.visibility = visibs.ToArray();
            LorderoReport.rptData.cloudCondition = skys.ToArray();
            LorderoReport.rptData.fogLvl = fogs.ToArray();
            LorderoReport.rptData.drifting = drifts.ToArray();
            switchTabInActivity();

        }
        /// <summary>
        /// The wind direction spinner starts disabled; clicking any wind strength button enables
        /// it, and so does loadReport when it restores a strength.
        /// </summary>
        private void getButtons()
        {
            // The lists are filled once; a later call keeps them and their handlers.
            if (Wind.Count != 0)
                return;
            Spinner windDirection = FindViewById<Spinner>(Resource.Id.windDirection);
            windDirection.Enabled = false;
               

            //wind strengths
            Wind.Add(FindViewById<Button>(Resource.Id.wind1));
            Wind.Add(FindViewById<Button>(Resource.Id.wind2));
            Wind.Add(FindViewById<Button>(Resource.Id.wind3));

            Visibility.Add(FindViewById<Button>(Resource.Id.vis1));
            Visibility.Add(FindViewById<Button>(Resource.Id.vis2));
            Visibility.Add(FindViewById<Button>(Resource.Id.vis3));

            //clouds conditions
            Sky.Add(FindViewById<Button>(Resource.Id.cloudy));
            Sky.Add(FindViewById<Button>(Resource.Id.overcast));
            Sky.Add(FindViewById<Button>(Resource.Id.clearBlue));

            Fog.Add(FindViewById<Button>(Resource.Id.fog1));
            Fog.Add(FindViewById<Button>(Resource.Id.fog2));
            Fog.Add(FindViewById<Button>(Resource.Id.fog3));


            Drifting.Add(FindViewById<Button>(Resource.Id.drift1));
            Drifting.Add(FindViewById<Button>(Resource.Id.drift2));

            //wind strength for each button
            foreach (Button btn in Wind)
            {
                // Each delegate captures its own btn, and IndexOf turns it into the value to save:
                // the second wind button gives windS 1.
                btn.Click += delegate
                {
                    windDirection.Enabled = true;//spinner enables
                    windS = Wind.IndexOf(btn);
                    selectButton(Wind, btn);
                };
            }

            //visibility for each button
            foreach (Button btn in Visibility) {
                btn.Click += delegate { visib = Visibility.IndexOf(btn); selectButton(Visibility, btn); };
            }
            //clouds conditions, actual weather conditions
            foreach (Button btn in Sky)
            {
                btn.Click += delegate { sky = Sky.IndexOf(btn); selectButton(Sky, btn); };
            }

            foreach (Button btn in Fog)
            {
                btn.Click += delegate { fog = Fog.IndexOf(btn); selectButton(Fog, btn); };
            }
            foreach (Button btn in Drifting)
            {
                btn.Click += delegate { drift = Drifting.IndexOf(btn); selectButton(Drifting, btn); };
            }
            
        }

        /// <summary>
        /// Unlike the precipitation level spinner, position 0 is stored too, so the first direction
        /// is a saved value like any other.
        /// </summary>
        private void windDirection_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (e != null)
            {
                windD = e.Position;
            }
        }

        /// <summary>
        /// Every button in the group gets the plain background and then the chosen one gets the
        /// selected background, so one per group is highlighted.
        /// </summary>
        void selectButton(List<Button> fromList, Button selectedBtn) {
            foreach (Button btn in fromList)
            {
                btn.SetBackgroundResource(Resource.Drawable.tabbuttonselector);
            }
            selectedBtn.SetBackgroundResource(Resource.Drawable.tab2selected);
        }
        private void switchTabInActivity()
        {
            TabHost outterTabHost = Parent.FindViewById<TabHost>(Resource.Id.tabhost);
            // The tag must match the one WeatherReportManager gave the road tab.
            outterTabHost.SetCurrentTabByTag("Tab 3");
        }
        private void loadReport() 
        {

            
            Spinner windDirection = FindViewById<Spinner>(Resource.Id.windDirection);
            windSLength = ArrayLength(LorderoReport.rptData.windStrength);
            windDLength = ArrayLength(LorderoReport.rptData.windDirection);
            visibLength = ArrayLength(LorderoReport.rptData.visibility);
            skyLength = ArrayLength(LorderoReport.rptData.cloudCondition);
            fogLength = ArrayLength(LorderoReport.rptData.fogLvl);
            driftLength = ArrayLength(LorderoReport.rptData.drifting);

            // Each restored choice is also kept in its field, so Next saves what the screen shows.
            if (windSLength != 0)
                {
                    // The saved value indexes the list directly, so it must lie within the group:
                    // a wind strength of 3 would throw ArgumentOutOfRangeException.
                    windS = LorderoReport.rptData.windStrength[windSLength - 1];
                    selectButton(Wind,Wind[windS]);
                    windDirection.Enabled = true;
                }

                if (visibLength != 0)
                {
                    visib = LorderoReport.rptData.visibility[visibLength - 1];

                    selectButton(Visibility, Visibility[visib]);
                }
                if (skyLength != 0)
                {
                    sky = LorderoReport.rptData.cloudCondition[skyLength - 1];
                    selectButton(Sky, Sky[sky]);
                }

                if (fogLength != 0)
                {
                    fog = LorderoReport.rptData.fogLvl[fogLength - 1];
                    selectButton(Fog, Fog[fog]);
                }

                if (driftLength != 0)
                {
                    drift = LorderoReport.rptData.drifting[driftLength - 1];
                    
                    selectButton(Drifting, Drifting[drift]);

                }

                // windD is not assigned here; it follows the spinner through
                // windDirection_ItemSelected.
                if (windDLength != 0)
                {
                    windDirection.SetSelection(LorderoReport.rptData.windDirection[windDLength - 1]);
                }
                   
        }

        /// <summary>
        /// A null array throws on Length, which is caught, so it counts as length 0 and nothing is
        /// restored.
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
