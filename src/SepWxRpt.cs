/*
 * Runs a four-tab weather report form in which SepWxRptMngr hosts a TabHost whose tabs are
 * separate activities. Each tab writes the user's choices, as small integer codes or times, into
 * the static SepWxRptMngr.wxData that all tabs share. The first tab sets the report time with date
 * and time pickers and picks a precipitation type and level. The second records wind, visibility,
 * sky, fog and drifting with button rows, and the third records road condition. Each tab's next
 * button reaches the TabHost through Parent and switches to the next tab by tag, so those tags
 * must match the ones the manager sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using JalriZo.WebService;

namespace JalriZo
{
    [Activity(Label = "SepWxRptMngr", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class SepWxRptMngr : Activity
    {
        /// <summary>
        /// One WeatherData per process, created by the static initializer and never replaced here.
        /// Tabs write its fields directly, so values from an earlier report stay until a tab
        /// overwrites them.
        /// </summary>
        public static WeatherData wxData = new WeatherData();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.DarkTheme);
            SetContentView(Resource.Layout.SepWxRptMngr);

            foreach (Activity eachActivity in Connections.activityLst)
            {
                if (eachActivity == this)
                {
                    eachActivity.Finish();
                }
            }

            // Every activity in this file registers itself in the shared Connections.activityLst
            // in this same way.
            Connections.activityLst.Add(this);

            // Tabs whose content is an Intent run their activities inside this one through a
            // LocalActivityManager, which is why each tab can reach the TabHost through Parent.
            // DispatchCreate passes the saved bundle on to the embedded activities.
            LocalActivityManager lam = new LocalActivityManager(this, false);
            lam.DispatchCreate(bundle);

            TabHost tabhost = FindViewById<TabHost>(Resource.Id.mngrTabHost);
            // Setup must get the manager before any AddTab with Intent content, or Android rejects
            // the intent tab.
            tabhost.Setup(lam);

            // create intents for each tab
            Intent tab1Intent = new Intent(this, typeof(SepWxRptTab1));
            // create tabs, which must always have a tag value and indicator
            TabHost.TabSpec tab1 = tabhost.NewTabSpec("Tab 1");
            tab1.SetIndicator("Percip");
            tab1.SetContent(tab1Intent);
            // finally add tabs to the tab host
            tabhost.AddTab(tab1);

            Intent tab2Intent = new Intent(this, typeof(SepWxRptTab2));
            // The tags "Tab 1" to "Tab 4" are what the tabs' switchTabInActivity methods look up,
            // so renaming a tag here breaks the next buttons.
            TabHost.TabSpec tab2 = tabhost.NewTabSpec("Tab 2");
            tab2.SetIndicator("Atmos");
            tab2.SetContent(tab2Intent);
            tabhost.AddTab(tab2);

            Intent tab3Intent = new Intent(this, typeof(SepWxRptTab3));
            TabHost.TabSpec tab3 = tabhost.NewTabSpec("Tab 3");
            tab3.SetIndicator("Road");
            tab3.SetContent(tab3Intent);
            tabhost.AddTab(tab3);

            Intent tab4Intent = new Intent(this, typeof(SepWxRptTab4));
            TabHost.TabSpec tab4 = tabhost.NewTabSpec("Tab 4");
            tab4.SetIndicator("Road 2nd");
            tab4.SetContent(tab4Intent);
            tabhost.AddTab(tab4);

            // Indexes 0 to 3 follow the AddTab order above, so adding or reordering tabs means
            // adjusting these. TextSize set this way is in scaled pixels.
            tabhost.TabWidget.GetChildAt(0).FindViewById<TextView>(Android.Resource.Id.Title).TextSize = 13;
            tabhost.TabWidget.GetChildAt(1).FindViewById<TextView>(Android.Resource.Id.Title).TextSize = 13;
            tabhost.TabWidget.GetChildAt(2).FindViewById<TextView>(Android.Resource.Id.Title).TextSize = 14;
            tabhost.TabWidget.GetChildAt(3).FindViewById<TextView>(Android.Resource.Id.Title).TextSize = 14;

            // Each tab change hides the soft keyboard, so one left open by a text field on one tab
            // does not cover the next tab.
            tabhost.TabChanged += new EventHandler<TabHost.TabChangeEventArgs>(tabhost_TabChanged);
        }

        /// <summary>
        /// The base method is never called. Back goes to LorderoReport once, if ReportWeather is set,
        /// and clears the flag. Otherwise it goes to MainActivity.
        /// </summary>
        public override void OnBackPressed()
        {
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

        void tabhost_TabChanged(object sender, TabHost.TabChangeEventArgs e)
        {
            // CurrentFocus is null when no view has focus, and then there is nothing to hide.
            View currentFocus = CurrentFocus;
            if (currentFocus != null)
                hiddenKeyboard(currentFocus);
        }

        private void hiddenKeyboard(View v)
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(Activity.InputMethodService);
            // NotAlways hides the keyboard unless it was shown in forced mode. The token comes
            // from CurrentFocus, which the caller has already checked for null.
            imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
        }
    }

    /// <summary>
    /// First tab, which collects the report's start date and time and the precipitation type with
    /// its level.
    /// </summary>
    [Activity(Label = "SepWxRptTab1")]
    public class SepWxRptTab1 : Activity
    {
        /// <summary>
        /// Holds the missing-time alert from the most recent next_Click that found an empty field.
        /// </summary>
        private AlertDialog missingFieldDialog;

        private List<Spinner> spinnerList = new List<Spinner>();
        private DateTime pickedDate;
        private DateTime pickedTime;
        /// <summary>
        /// Id of the field that opened the current picker. Both picker callbacks write into
        /// whichever field this names, so each click must set it before ShowDialog.
        /// </summary>
        private int editTextID;
        /// <summary>
        /// Ids passed to ShowDialog and switched on in OnCreateDialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int TIME_DIALOG_ID = 1;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.DarkTheme);
            SetContentView(Resource.Layout.SepWxRptTab1);

            foreach (Activity eachActivity in Connections.activityLst)
            {
                if (eachActivity == this)
                {
                    eachActivity.Finish();
                }
            }

            Connections.activityLst.Add(this);

            RadioGroup rg = FindViewById<RadioGroup>(Resource.Id.percipirationType);

            Button nextBtn = FindViewById<Button>(Resource.Id.percipitationNextBtn);
            Button nowBtn = FindViewById<Button>(Resource.Id.nowBtn);

            EditText fromTime = FindViewById<EditText>(Resource.Id.fromTime);
            EditText fromDate = FindViewById<EditText>(Resource.Id.fromDate);

            UpdateDate(fromDate, DateTime.Now);
            UpdateTime(fromTime, DateTime.Now);

            // The model gets the current time at once, seconds included, so a report has a start
            // time even if next is never pressed. Pressing next later replaces it with the
            // minute-precision text from the fields.
            SepWxRptMngr.wxData.fromTime = DateTime.Now;

            // Must run before the loop below, which subscribes to the spinners this call collects.
            getSpinnerList();

            rg.CheckedChange += new EventHandler<RadioGroup.CheckedChangeEventArgs>(radioGroup_CheckedChange);

            fromTime.Click += new EventHandler(fromTime_Click);
            fromDate.Click += new EventHandler(fromDate_Click);

            nextBtn.Click += new EventHandler(next_Click);
            nowBtn.Click += new EventHandler(now_Click);


            // All spinners share one handler, because only the spinner for the checked type is
            // enabled.
            foreach (Spinner eachSpinner in spinnerList)
            {
                eachSpinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(currentSp_ItemSelected);
            }
        }

        private void fromDate_Click(object sender, EventArgs e)
        {
            EditText eText = (EditText)sender;
            editTextID = eText.Id;
            ShowDialog(DATE_DIALOG_ID);
        }

        private void fromTime_Click(object sender, EventArgs e)
        {
            EditText eText = (EditText)sender;
            editTextID = eText.Id;
            ShowDialog(TIME_DIALOG_ID);
        }

        private void now_Click(object sender, EventArgs e)
        {
            // One DateTime value feeds both fields and the model, so all three show the same
            // instant.
            EditText fromTime = FindViewById<EditText>(Resource.Id.fromTime);
            EditText fromDate = FindViewById<EditText>(Resource.Id.fromDate);
            DateTime aTime = DateTime.Now;
            UpdateDate(fromDate, aTime);
            UpdateTime(fromTime, aTime);
            SepWxRptMngr.wxData.fromTime = aTime;
        }


        /// <summary>
        /// Same back handling as the manager.
        /// </summary>
        public override void OnBackPressed()
        {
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

        protected override void OnResume()
        {
            base.OnResume();

            RadioGroup rg1 = FindViewById<RadioGroup>(Resource.Id.percipirationType);

            getSpinnerList();

            // The subscription from OnCreate or an earlier resume is removed first, so the group
            // keeps exactly one.
            rg1.CheckedChange -= new EventHandler<RadioGroup.CheckedChangeEventArgs>(radioGroup_CheckedChange);
            rg1.CheckedChange += new EventHandler<RadioGroup.CheckedChangeEventArgs>(radioGroup_CheckedChange);
        }


        private void next_Click(object sender, EventArgs e)
        {
            EditText fromTime = FindViewById<EditText>(Resource.Id.fromTime);
            EditText fromDate = FindViewById<EditText>(Resource.Id.fromDate);

            // Only emptiness is checked here. Text that does not parse under the current culture
            // makes Convert.ToDateTime throw a FormatException.
            if (fromTime.Text == "" || fromDate.Text == "")
            {
                // Make the dialog.
                AlertDialog.Builder bd = new AlertDialog.Builder(this);
                bd.SetTitle("Missing Time");
                bd.SetMessage("Please fill out date and time of weather report before proceeding!");
                bd.SetCancelable(true);
                // OK only closes the dialog. The return leaves wxData.fromTime unchanged and keeps
                // this tab open.
                bd.SetPositiveButton("OK", (a, b) => { return; });

                missingFieldDialog = bd.Show();
                return;
            }
            else
            {
                // The fields are written with the culture's short date and "HH:mm", so joining
                // them parses back under the same culture. For example, a date text plus " 07:05"
                // gives that day at 07:05:00.
                SepWxRptMngr.wxData.fromTime = Convert.ToDateTime(fromDate.Text + " " + fromTime.Text);
            }

            switchTabInActivity();
        }

        void radioGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
            // This resets every spinner to position 0 and disables it first, so only the spinner
            // for the chosen type stays usable, and the level picked for the old type is cleared.
            getSpinnerList();
            SepWxRptMngr.wxData.percipitationLvl = 0;

            RadioGroup rg = FindViewById<RadioGroup>(Resource.Id.percipirationType);

            // The checked button's position in the group gives a one-based type. The third button
            // gives type 3 and enables spinnerList[2], so buttons must be direct children of the
            // group, in the same order as the spinners.
            SepWxRptMngr.wxData.percipitationType = rg.IndexOfChild(FindViewById(e.CheckedId)) + 1;
            spinnerList[SepWxRptMngr.wxData.percipitationType - 1].Enabled = true;
        }

        void currentSp_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (e != null)
            {
                // Position 0 never writes a level, so the SetSelection(0) calls in getSpinnerList
                // leave it alone, and moving a spinner back to its first entry keeps the earlier
                // level.
                if (e.Position != 0)
                {
                    SepWxRptMngr.wxData.percipitationLvl = e.Position;
                }
            }
        }

        /// <summary>
        /// Rebuilds the list from the layout's children, in layout order, and leaves every spinner
        /// at position 0 and disabled. Every child must be a Spinner or the cast throws. After a
        /// resume, no spinner is enabled until the checked radio button changes.
        /// </summary>
        private void getSpinnerList()
        {
            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.percipitationSpinnerLayout);
            spinnerList.Clear();

            for (int i = 0; i < ll.ChildCount; i++)
            {
                Spinner currentSpinner = (Spinner)ll.GetChildAt(i);
                currentSpinner.SetSelection(0);
                currentSpinner.Enabled = false;

                spinnerList.Add(currentSpinner);
            }
        }

        private void switchTabInActivity()
        {
            // Moves the host to the atmosphere tab. Parent is the manager activity, because this
            // activity runs inside its TabHost.
            Parent.FindViewById<TabHost>(Resource.Id.mngrTabHost).SetCurrentTabByTag("Tab 2");
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The picker's months are zero-based, so 0 becomes month 1.
            pickedDate = new DateTime(e.Year, e.MonthOfYear + 1, e.DayOfMonth);
            UpdateDate(FindViewById<EditText>(editTextID), pickedDate);
        }

        void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Only hour and minute matter. Today's date just fills the DateTime, since UpdateTime
            // prints only "HH:mm".
            pickedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, e.HourOfDay, e.Minute, 00);
            UpdateTime(FindViewById<EditText>(editTextID), pickedTime);
        }

        /// <summary>
        /// Android creates a managed dialog once per id and reuses it, so the current date and time
        /// are read as start values only on the first opening.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    // Month - 1 turns the one-based .NET month into the picker's zero-based month.
                    return new DatePickerDialog(this, OnDateSet, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                case TIME_DIALOG_ID:
                    // The true argument selects 24-hour mode, matching the "HH:mm" field format.
                    return new TimePickerDialog(this, TimePickerCallback, DateTime.Now.Hour, DateTime.Now.Minute, true);
            }
            return null;
        }

        private void UpdateDate(EditText textField, DateTime date)
        {
            // "d" is the current culture's short date pattern. next_Click relies on parsing it
            // back under the same culture.
            textField.Text = date.Date.ToString("d");
        }

        private void UpdateTime(EditText textField, DateTime time)
        {
            // HH is the 24-hour clock, so 7:05 PM shows as "19:05".
            textField.Text = time.ToString("HH:mm");
        }
    }


    [Activity(Label = "SepWxRptTab2")]
    public class SepWxRptTab2 : Activity
    {
        /// <summary>
        /// Each list holds one row of buttons. A button's index in its list becomes the stored
        /// code: wind 0 to 3, visibility 1 to 3, sky 1 to 3, fog 0 to 4 less one, that is 0 to 3,
        /// and drifting 1 to 2.
        /// </summary>
        List<Button> Wind = new List<Button>();
        List<Button> Visibility = new List<Button>();
        List<Button> Sky = new List<Button>();
        List<Button> Fog = new List<Button>();
        List<Button> Drifting = new List<Button>();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.DarkTheme);
            SetContentView(Resource.Layout.SepWxRptTab2);

            foreach (Activity eachActivity in Connections.activityLst)
            {
                if (eachActivity == this)
                {
                    eachActivity.Finish();
                }
            }

            Connections.activityLst.Add(this);

            Button nextBtn = FindViewById<Button>(Resource.Id.atmosNextBtn);
            Spinner windDirection = FindViewById<Spinner>(Resource.Id.windDirection);

            getButtons();

            windDirection.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(windDirection_ItemSelected);

            nextBtn.Click += new EventHandler(next_Click);
        }

        protected override void OnResume()
        {
            base.OnResume();

            getButtons();
        }

        private void next_Click(object sender, EventArgs e)
        {
            switchTabInActivity();
        }

        public override void OnBackPressed()
        {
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

        private void getButtons()
        {
            // The lists are filled once; a later call (a resume) keeps them, their handlers and
            // the wind direction's state.
            if (Wind.Count != 0)
                return;
            // The direction spinner starts disabled and becomes usable only after a wind strength
            // button is pressed.
            Spinner windDirection = FindViewById<Spinner>(Resource.Id.windDirection);
            windDirection.Enabled = false;

            Wind.Add(FindViewById<Button>(Resource.Id.buttonWind1));
            Wind.Add(FindViewById<Button>(Resource.Id.buttonWind2));
            Wind.Add(FindViewById<Button>(Resource.Id.buttonWind3));
            Wind.Add(FindViewById<Button>(Resource.Id.buttonWind4));

            Visibility.Add(FindViewById<Button>(Resource.Id.buttonVisibility_1));
            Visibility.Add(FindViewById<Button>(Resource.Id.buttonVisibility_2));
            Visibility.Add(FindViewById<Button>(Resource.Id.buttonVisibility_3));

            Sky.Add(FindViewById<Button>(Resource.Id.buttonSky_1));
            Sky.Add(FindViewById<Button>(Resource.Id.buttonSky_2));
            Sky.Add(FindViewById<Button>(Resource.Id.buttonSky_3));

            Fog.Add(FindViewById<Button>(Resource.Id.buttonFog_1));
            Fog.Add(FindViewById<Button>(Resource.Id.buttonFog_2));
            Fog.Add(FindViewById<Button>(Resource.Id.buttonFog_3));
            Fog.Add(FindViewById<Button>(Resource.Id.buttonFog_4));

            Drifting.Add(FindViewById<Button>(Resource.Id.buttonDrifting_1));
            Drifting.Add(FindViewById<Button>(Resource.Id.buttonDrifting_2));

            // Since C# 5 each foreach iteration captures its own btn, so every lambda looks up and
            // highlights the button it was attached to.
            foreach (Button btn in Wind)
            {
                btn.Click += (a, b) =>
                {
                    windDirection.Enabled = true;
                    // Adding 0 keeps wind codes zero-based: the first button stores 0 and the
                    // fourth stores 3.
                    SepWxRptMngr.wxData.windStrength = Wind.IndexOf(btn) + 0;
                    selectButton(Wind, btn);
                };
            }

            foreach (Button btn in Visibility)
            {
                btn.Click += (a, b) =>
                {
                    // Visibility codes are one-based: the second button stores 2.
                    SepWxRptMngr.wxData.visibility = Visibility.IndexOf(btn) + 1;
                    selectButton(Visibility, btn);
                };
            }

            foreach (Button btn in Sky)
            {
                btn.Click += (a, b) =>
                {
                    SepWxRptMngr.wxData.cloudCondition = Sky.IndexOf(btn) + 1;
                    selectButton(Sky, btn);
                };
            }

            foreach (Button btn in Fog)
            {
                btn.Click += (a, b) =>
                {
                    // Fog codes are zero-based like wind: the fourth button stores 3.
                    SepWxRptMngr.wxData.fogLvl = Fog.IndexOf(btn) + 0;
                    selectButton(Fog, btn);
                };
            }

            foreach (Button btn in Drifting)
            {
                btn.Click += (a, b) =>
                {
                    // Drifting has two buttons, storing 1 or 2.
                    SepWxRptMngr.wxData.drifting = Drifting.IndexOf(btn) + 1;
                    selectButton(Drifting, btn);
                };
            }
        }

        void windDirection_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (e != null)
            {
                // Stores the raw position, 0 included, unlike the precipitation spinner, which
                // ignores 0.
                SepWxRptMngr.wxData.windDirection = e.Position;
            }
        }

        /// <summary>
        /// Paints every button in the row with the unselected drawable first, then the chosen one,
        /// so exactly one button in the row looks selected.
        /// </summary>
        void selectButton(List<Button> fromList, Button selectedBtn)
        {
            foreach (Button btn in fromList)
            {
                btn.SetBackgroundResource(Resource.Drawable.blackmetallic);
            }

            selectedBtn.SetBackgroundResource(Resource.Drawable.emerald);
        }

        private void switchTabInActivity()
        {
            // Moves the host to the road tab by its tag.
            Parent.FindViewById<TabHost>(Resource.Id.mngrTabHost).SetCurrentTabByTag("Tab 3");
        }
    }

    [Activity(Label = "SepWxRptTab3")]
    public class SepWxRptTab3 : Activity
    {
        int ServerResponse;
        List<Button> roadCondtion = new List<Button>();
        private ProgressDialog SendDialog;
        private BackgroundWorker bwSendReport = new BackgroundWorker();
        /// <summary>
        /// Web service proxy. OnCreate sets its address and timeout.
        /// </summary>
        private LORDEROService service = new LORDEROService();

        const string DEFAULT_USER = "SERVICE_USER";
        const string DEFAULT_PASSWORD = "SERVICE_PASSWORD";

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.DarkTheme);
            SetContentView(Resource.Layout.SepWxRptTab3);

            foreach (Activity eachActivity in Connections.activityLst)
            {
                if (eachActivity == this)
                {
                    eachActivity.Finish();
                }
            }

            Connections.activityLst.Add(this);

            Button nextBtn = FindViewById<Button>(Resource.Id.roadNextBtn);

            getButtons();

            // The address depends on the customer code, so Connections.customerCode must be set
            // before this tab is created.
            service.Url = SharedMethods.GetServiceUrl(Connections.customerCode);
            service.Timeout = 9000;

            nextBtn.Click += new EventHandler(next_Click);
        }

        protected override void OnResume()
        {
            base.OnResume();

            getButtons();
        }

        private void next_Click(object sender, EventArgs e)
        {
            switchTabInActivity();
        }

        private void switchTabInActivity()
        {
            Parent.FindViewById<TabHost>(Resource.Id.mngrTabHost).SetCurrentTabByTag("Tab 4");
        }

        private void getButtons()
        {
            // The list is filled once; a later call (a resume) keeps it and its handlers.
            if (roadCondtion.Count != 0)
                return;
            Button dryPav = FindViewById<Button>(Resource.Id.buttonDryPav);
            Button wetPav = FindViewById<Button>(Resource.Id.buttonWetPav);
            Button slushy = FindViewById<Button>(Resource.Id.buttonSlushy);
            Button puddled = FindViewById<Button>(Resource.Id.buttonPuddled);
            Button icyPavCold = FindViewById<Button>(Resource.Id.buttonPavcold);
            Button icyPavWet = FindViewById<Button>(Resource.Id.buttonPavwet);
            Button icePellets = FindViewById<Button>(Resource.Id.buttonPellets);
            Button snow = FindViewById<Button>(Resource.Id.buttonSnow);

            // The Add order fixes the stored codes: dry pavement 1, wet 2, slushy 3, puddled 4,
            // icy cold 5, icy wet 6, ice pellets 7, snow 8. Reordering these lines changes what
            // the model receives.
            roadCondtion.Add(dryPav);
            roadCondtion.Add(wetPav);
            roadCondtion.Add(slushy);
            roadCondtion.Add(puddled);
            roadCondtion.Add(icyPavCold);
            roadCondtion.Add(icyPavWet);
            roadCondtion.Add(icePellets);
            roadCondtion.Add(snow);

            foreach (Button btn in roadCondtion)
            {
                btn.Click += (a, c) =>
                {
                    // The code is set first, then every button gets its own unselected look back,
                    // and only then is the pressed one highlighted. Reversing the last two steps
                    // would erase the highlight.
                    SepWxRptMngr.wxData.roadCondition = roadCondtion.IndexOf(btn) + 1;
                    resetButtons();
                    btn.SetBackgroundResource(Resource.Drawable.emerald); // selected button
                };
            }
        }

        public override void OnBackPressed()
        {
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

        /// <summary>
        /// Unselected looks differ by button, with three drawables spread over the eight buttons.
        /// That is why this method resets each button by name instead of using one drawable for
        /// all.
        /// </summary>
        private void resetButtons()
        {
            Button dryPav = FindViewById<Button>(Resource.Id.buttonDryPav);
            Button wetPav = FindViewById<Button>(Resource.Id.buttonWetPav);
            Button slushy = FindViewById<Button>(Resource.Id.buttonSlushy);
            Button puddled = FindViewById<Button>(Resource.Id.buttonPuddled);
            Button icyPavCold = FindViewById<Button>(Resource.Id.buttonPavcold);
            Button icyPavWet = FindViewById<Button>(Resource.Id.buttonPavwet);
            Button icePellets = FindViewById<Button>(Resource.Id.buttonPellets);
            Button snow = FindViewById<Button>(Resource.Id.buttonSnow);

            dryPav.SetBackgroundResource(Resource.Drawable.silverb);
            wetPav.SetBackgroundResource(Resource.Drawable.silverb);
            slushy.SetBackgroundResource(Resource.Drawable.metal1);
            icyPavCold.SetBackgroundResource(Resource.Drawable.metal1);
            icePellets.SetBackgroundResource(Resource.Drawable.metal1);
            puddled.SetBackgroundResource(Resource.Drawable.metal2);
            icyPavWet.SetBackgroundResource(Resource.Drawable.metal2);
            snow.SetBackgroundResource(Resource.Drawable.metal2);
        }

        /// <summary>
        /// Builds the credential object for service calls from the constant user name and password
        /// and the current customer code, with the customer id converted by Convert.ToInt32, which
        /// throws if the id cannot be read as an integer.
        /// </summary>
        public JalriZo.WebService.Request RequestObj()
        {
            //DEFAULT_USER and DEFAULT_PASSWORD must be kept the same on the service side.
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
