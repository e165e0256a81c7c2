/*
 * Collects the precipitation step: a date, a time, a precipitation type from a radio group and a
 * level from the spinner for that type. On Next it appends one entry each to the fromTime,
 * percipitationType and percipitationLvl arrays of LorderoReport.rptData and moves the hosting tab
 * host to "Tab 2". On create and on each resume, loadReport restores the last entry of those
 * arrays into the screen. spinnerList mirrors the children of innerLayout in order, so the n-th
 * spinner belongs to the n-th radio button.
 */
using Android.App;
using Android.OS;
using Android.Widget;
using System;
using System.Collections.Generic;
using Android.Database;
using Android.Content;
using System.Net.Mail;
using Android.Net;
using Android.Webkit;
using Android.Telephony;
using Android.Content.PM;

namespace JalriZo
{
    [Activity(Label = "WeatherTab1")]
    public class WeatherTab1 : Activity
    {
        /// <summary>
        /// Filled by getSpinnerList in layout order, so spinnerList[i] is the level spinner for the
        /// i-th radio button of pptTypeGroup.
        /// </summary>
        private List<Spinner> spinnerList = new List<Spinner>();
        private AlertDialog missingFieldDialog;
        System.DateTime pickedDate;
        System.DateTime pickedTime;
        /// <summary>
        /// Id of the field whose click opened a picker; OnDateSet and TimePickerCallback write into
        /// the field with this id.
        /// </summary>
        private int editTextID;
        /// <summary>
        /// Ids passed to ShowDialog and matched in OnCreateDialog.
        /// </summary>
        const int DATE_DIALOG_ID = 0;
        const int TIME_DIALOG_ID = 1;
        /// <summary>
        /// Array lengths are read by loadReport each time it runs, so it shows the last saved entry
        /// (index length - 1), including one that Next has just appended.
        /// </summary>
        int fromTimeLength, pptTypeLength, pptLvlLength;
        /// <summary>
        /// The current choice that Next appends: pptType is the checked radio button's child index
        /// and pptLvl the level spinner's position; both start at 0.
        /// </summary>
        int pptType, pptLvl;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetTheme(Resource.Style.Theme_Dialog);
            SetContentView(Resource.Layout.WeatherTab1);
            foreach (Activity act in Connections.activityLst)
            {
                if (act == this)
                {
                    act.Finish();
                }
            }
            Connections.activityLst.Add(this);
            RadioGroup pptGroup = FindViewById<RadioGroup>(Resource.Id.pptTypeGroup);
            Button next = FindViewById<Button>(Resource.Id.button1);
            Button now = FindViewById<Button>(Resource.Id.now);
            EditText fromTime = FindViewById<EditText>(Resource.Id.fromTimeField);
            EditText fromDate = FindViewById<EditText>(Resource.Id.fromDateField);
            

                // spinnerList must be filled before loadReport, which indexes it by the saved
                // type.
                getSpinnerList();
                
            loadReport();
            // Handlers are attached only after loadReport, so its rb.Check on first load does not
            // run radioGroup_CheckedChange and reset the spinners it has just restored.
            pptGroup.CheckedChange += new EventHandler<RadioGroup.CheckedChangeEventArgs>(radioGroup_CheckedChange);
            fromTime.Click += new EventHandler(fromTime_Click);
            fromDate.Click += new EventHandler(fromDate_Click);
            next.Click += new EventHandler(next_Click);
            now.Click += new EventHandler(now_Click);

            foreach (Spinner spinner in spinnerList)
            {
                spinner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(currentSp_ItemSelected);
            }
        }

        private void fromDate_Click(object sender, EventArgs e)
        {
            EditText clickedEdit = (EditText)sender;
            editTextID = clickedEdit.Id;
            ShowDialog(DATE_DIALOG_ID);
        }

        private void fromTime_Click(object sender, EventArgs e)
        {
            EditText clickedEdit = (EditText)sender;
            editTextID = clickedEdit.Id;
            ShowDialog(TIME_DIALOG_ID);
        }

        /// <summary>
        /// Fills both fields with the current moment in the formats the pickers use, short date and
        /// HH:mm.
        /// </summary>
        private void now_Click(object sender, EventArgs e)
        {
            EditText fromTime = FindViewById<EditText>(Resource.Id.fromTimeField);
            EditText fromDate = FindViewById<EditText>(Resource.Id.fromDateField);
            System.DateTime now = System.DateTime.Now;
            UpdateDate(fromDate, now);
            UpdateTime(fromTime, now);

        }
        protected override void OnResume()
        {
            base.OnResume();
            Connections.WeatherAdd = true;
            RadioGroup pptGroup = FindViewById<RadioGroup>(Resource.Id.pptTypeGroup);
                // getSpinnerList refills spinnerList from the layout, so it keeps one entry per
                // spinner however often the tab resumes.
                getSpinnerList();
                
            loadReport();
            // The subscription from OnCreate or an earlier resume is removed first, so the group
            // keeps exactly one.
            pptGroup.CheckedChange -= new EventHandler<RadioGroup.CheckedChangeEventArgs>(radioGroup_CheckedChange);
            pptGroup.CheckedChange += new EventHandler<RadioGroup.CheckedChangeEventArgs>(radioGroup_CheckedChange);

        }
        private void next_Click(object sender, EventArgs e)
        {

            EditText fromTime = FindViewById<EditText>(Resource.Id.fromTimeField);
            EditText fromDate = FindViewById<EditText>(Resource.Id.fromDateField);

            List<System.DateTime> fromTimes = WeatherReportManager.CreateDateList(LorderoReport.rptData.fromTime);
            List<int> pptTypes = WeatherReportManager.CreateIntList(LorderoReport.rptData.percipitationType);
            List<int> pptLvls = WeatherReportManager.CreateIntList(LorderoReport.rptData.percipitationLvl);
            // With either field empty a dialog is shown and the method returns before any array is
            // changed; the OK button only closes the dialog.
            if (fromTime.Text == "" || fromDate.Text == "")
            {
                AlertDialog.Builder builder = new AlertDialog.Builder(this);
                builder.SetTitle("Missing Time");
                builder.SetMessage("Please fill out date and time of weather report before proceeding!");
                builder.SetPositiveButton("OK", delegate
                {
                    return;
                });
                builder.SetCancelable(true);
                missingFieldDialog = builder.Show();
                return;
            }
            // The two texts are joined with a space and parsed in the current culture. UpdateDate
            // writes that culture's short date, so a value from a picker or from Now parses back;
            // text that does not parse makes Convert.ToDateTime throw.
            fromTimes.Add(Convert.ToDateTime(fromDate.Text + " " + fromTime.Text));
            // Each list grows by one, so with two earlier entries the new ones land at index 2,
            // which loadReport then restores.
            pptTypes.Add(pptType);
            pptLvls.Add(pptLvl);

            // The three arrays are replaced together, so their lengths stay in step when they
            // start equal.
            LorderoReport.rptData.fromTime = fromTimes.ToArray();
            LorderoReport.rptData.percipitationType = pptTypes.ToArray();
            LorderoReport.rptData.percipitationLvl = pptLvls.ToArray();

            switchTabInActivity();

        }

        private void radioGroup_CheckedChange(object sender, RadioGroup.CheckedChangeEventArgs e)
        {
                // This resets every spinner to position 0 and disables it, so only the spinner for
                // the new type is left enabled, and the level picked for the old type is cleared.
                getSpinnerList();

            RadioGroup rb = FindViewById<RadioGroup>(Resource.Id.pptTypeGroup);
            // CheckedId is turned into the button's position in the group: checking the third
            // button gives pptType 2 and enables spinnerList[2].
            pptType = rb.IndexOfChild(FindViewById(e.CheckedId));
            pptLvl = 0;
            spinnerList[pptType].Enabled = true;

        }
        private void currentSp_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position 0 is the placeholder entry and leaves pptLvl unchanged. Switching type
            // clears the level, so a new one is picked for the new type.
            if (e != null && e.Position != 0)
            {
                pptLvl = e.Position;
            }
        }

        /// <summary>
        /// Every child of innerLayout is cast to Spinner, so the layout must hold only spinners,
        /// one per radio button and in the same order; each one is reset to position 0 and
        /// disabled.
        /// </summary>
        private void getSpinnerList() {
            LinearLayout layout = FindViewById<LinearLayout>(Resource.Id.innerLayout);
            spinnerList.Clear();
            for (int i = 0; i < layout.ChildCount; i++)
            {

                Spinner lvlSpinner = (Spinner)layout.GetChildAt(i);
                lvlSpinner.SetSelection(0);
                lvlSpinner.Enabled = false;
                spinnerList.Add(lvlSpinner);
            }
        }
        private void switchTabInActivity()
        {
            // Parent is the WeatherReportManager hosting this tab, and the tag must match the one
            // it gave the atmospheric tab.
            TabHost outterTabHost = Parent.FindViewById<TabHost>(Resource.Id.tabhost);
            outterTabHost.SetCurrentTabByTag("Tab 2");
        }
        private void loadReport() {
            EditText time = FindViewById<EditText>(Resource.Id.fromTimeField);
            EditText date = FindViewById<EditText>(Resource.Id.fromDateField);
            RadioGroup rb = FindViewById<RadioGroup>(Resource.Id.pptTypeGroup);
            // A null array gives length 0, so nothing is restored.
            fromTimeLength = ArrayLength(LorderoReport.rptData.fromTime);
            pptTypeLength = ArrayLength(LorderoReport.rptData.percipitationType);
            pptLvlLength = ArrayLength(LorderoReport.rptData.percipitationLvl);

            // A stored DateTime.MinValue counts as no time and leaves the fields as they are.
            if (fromTimeLength != 0 && LorderoReport.rptData.fromTime[fromTimeLength - 1] != System.DateTime.MinValue)
            {
                // Shown in the same formats UpdateDate and UpdateTime use, so Next can parse them
                // again.
                date.Text = LorderoReport.rptData.fromTime[fromTimeLength - 1].ToString("d");
                time.Text = LorderoReport.rptData.fromTime[fromTimeLength - 1].ToString("HH:mm");
            }
            if (pptTypeLength != 0)
            {
                // The saved type is used directly as a child index for both the radio group and
                // spinnerList. It is also kept as pptType, so Next saves the type shown even when
                // the group's handler is not attached yet.
                pptType = LorderoReport.rptData.percipitationType[pptTypeLength - 1];
                rb.Check(rb.GetChildAt(pptType).Id);
                Spinner currSp = spinnerList[pptType];
                currSp.Enabled = true;
                if (pptLvlLength != 0)
                {
                    // The saved level is a spinner position, as stored by currentSp_ItemSelected.
                    currSp.SetSelection(LorderoReport.rptData.percipitationLvl[pptLvlLength - 1]);
                }
                else
                {
                    currSp.SetSelection(0);
                }
            }
        }
        

        private void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // The picker's month is zero-based, hence + 1, and OnCreateDialog subtracts 1 for the
            // same reason: picking the first month gives MonthOfYear 0 and month 1.
            pickedDate = new System.DateTime(e.Year, e.MonthOfYear + 1, e.DayOfMonth);
            // update the date localtextfield's Text property
            UpdateDate(FindViewById<EditText>(editTextID), pickedDate);
        }
        private void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Only the hour and minute count: the date part is today, the seconds are 0, and
            // UpdateTime shows just HH:mm.
            pickedTime = new System.DateTime(System.DateTime.Now.Year, System.DateTime.Now.Month, System.DateTime.Now.Day, e.HourOfDay, e.Minute, 0);
            UpdateTime(FindViewById<EditText>(editTextID), pickedTime);
        }

        /// <summary>
        /// ShowDialog creates each managed dialog once per id and then reuses it, so the initial
        /// date and time are those of the first open. The true flag gives a 24-hour picker, which
        /// matches HH:mm. Unknown ids return null.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, OnDateSet, System.DateTime.Now.Year, System.DateTime.Now.Month - 1, System.DateTime.Now.Day);
                case TIME_DIALOG_ID:
                    return new TimePickerDialog(this, TimePickerCallback, System.DateTime.Now.Hour, System.DateTime.Now.Minute, true);
            }
            return null;
        }

        private void UpdateDate(TextView textField, System.DateTime date)
        {

            textField.Text = date.Date.ToString("d");

        }
        private void UpdateTime(TextView textField, System.DateTime time)
        {
            textField.Text = time.ToString("HH:mm");
        }

        /// <summary>
        /// A null array throws on Length, which is caught, so null counts as length 0.
        /// </summary>
        private int ArrayLength(Array values) {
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
