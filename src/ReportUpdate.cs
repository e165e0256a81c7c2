/*
 * Edits the list of timed updates in the report held by LorderoReport.rptData, with one panel per
 * update holding a date, a time, a description, a Now button and a Delete button. panelList keeps
 * each panel's controls in the order they were added, while panels are inserted at the top of the
 * layout. Handlers therefore find their panel by searching panelList for the control that raised
 * the event, not by screen position. The date and time pickers write to the panel whose index was
 * stored in currentControl just before the dialog was shown. Saving replaces the report's
 * updateTime and upDesc arrays with the panel contents and serializes the report.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Database.Sqlite;
using Android.Provider;
using Java.Lang;
using Java.Util;

namespace JalriZo
{
    [Activity(Label = "Report Updates", Icon = "@drawable/icon")]
    public class ReportUpdate : Activity
    {
        DateTime pickedDate;
        DateTime pickedTime;
        /// <summary>
        /// Index into panelList of the panel whose date or time field was tapped; the picker
        /// callbacks write into that panel.
        /// </summary>
        int currentControl;
        /// <summary>
        /// Both lengths are captured once in OnCreate, and LoadReport uses them to skip missing
        /// arrays.
        /// </summary>
        int updateTimeLength;
        int descrpLength; 
        
        List<UpdateControls> panelList;
        /// <summary>
        /// The control set being built: CreatePanel and CreateTimeContainer store their new views
        /// into it, so callers assign a new UpdateControls before calling CreatePanel and add it to
        /// panelList afterwards.
        /// </summary>
        UpdateControls controls;
        LinearLayout ll;
        const int DATE_DIALOG_ID = 0;
        const int TIME_DIALOG_ID = 1;
        AlertDialog MissingTimeDialog; 

        public override void OnBackPressed()
        {
            // Saving runs first. Back leaves only when every panel has its date and time, so a
            // failed check shows its alert on this screen and keeps the panels.
            SaveUpdates();
            if (ValidateFields())
                base.OnBackPressed();
        }

        /**
         * Sets up the initial screen layout when opened
         * */
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            foreach (Activity act in Connections.activityLst)
                if (act == this)
                    act.Finish();

            Connections.activityLst.Add(this);

            SetTheme(Resource.Style.Theme_NoBorder);

            SetContentView(Resource.Layout.ReportUpdates);
            Window.SetSoftInputMode(SoftInput.StateHidden);

            ll = FindViewById<LinearLayout>(Resource.Id.DynamicContainer);

            panelList = new List<UpdateControls>();
            // ArrayLength turns a null array into 0, so a report with no updates opens with no
            // panels.
            updateTimeLength = ArrayLength(LorderoReport.rptData.updateTime);
            descrpLength = ArrayLength(LorderoReport.rptData.upDesc);

            LoadReport();
        }

        /**
         * When the now button is pressed, the current date and time is loaded into the appropriate fields of the respective panel where 
         * the button has been pressed.
         * */
        void now_Click(object sender, EventArgs e)
        {
            Button btnNow = (Button)sender;
            System.DateTime date = System.DateTime.Now;
            // Both fields get the same moment, and the panel index comes from matching the sender
            // against each panel's Now button.
            UpdateDate(panelList[FindbtnNow(btnNow)].updateDate, date);
            UpdateTime(panelList[FindbtnNow(btnNow)].updateTime, date);
        }

        void updateDate_Click(object sender, EventArgs e)
        {
            EditText txtDate = (EditText)sender;
            // The panel index is stored before the dialog is shown, because the picker callback
            // has no reference to the field that was tapped.
            currentControl = FindtxtUpdateDate(txtDate);
            ShowDialog(DATE_DIALOG_ID);
        }

        void updateTime_Click(object sender, EventArgs e)
        {
            EditText txtTime = (EditText)sender;
            currentControl = FindtxtUpdateTime(txtTime);
            ShowDialog(TIME_DIALOG_ID);
        }

        /**
         * This method creates a new panel with all the required controls in order to fetch the 
         * new report update
         * */
        View CreatePanel()
        {
            // ret holds container (the date and time table beside Now, then the description label
            // and field, then Delete) followed by makeSpace, an 80-pixel gap before the next
            // panel.
            LinearLayout ret = new LinearLayout(this.ApplicationContext) { Orientation = Orientation.Vertical };
            LinearLayout container1 = new LinearLayout(this.ApplicationContext) { Orientation = Orientation.Horizontal };
            LinearLayout makeSpace = new LinearLayout(this.ApplicationContext) { Orientation = Orientation.Vertical }; 
            LinearLayout container = new LinearLayout(this.ApplicationContext) {Orientation = Orientation.Vertical}; 

            TextView descriptionLbl = new TextView(this.ApplicationContext) { Text = "Description:" };
            descriptionLbl.SetTextAppearance(this.ApplicationContext, Resource.Style.CustomListLabel);
            descriptionLbl.SetTextSize(Android.Util.ComplexUnitType.Sp, 17);
            descriptionLbl.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);

            EditText descripTxt = new EditText(this.ApplicationContext); 
            descripTxt.SetBackgroundResource(17301526);

            descripTxt.SetTextAppearance(this.ApplicationContext, Resource.Style.CustomListTimeTextField);
            descripTxt.SetRawInputType(Android.Text.InputTypes.TextFlagMultiLine);
            controls.description = descripTxt;

            Button now = new Button(this.ApplicationContext) { };
            now.SetBackgroundResource(Resource.Drawable.nowBtn);
            now.SetTextAppearance(this.ApplicationContext, Resource.Style.Widget_TextView_DarkBackground);
            now.Text = "Now";
            now.Gravity = GravityFlags.Center;
            // Every panel's buttons share the same handlers, and the panel is identified by
            // searching panelList for the sender.
            now.Click += new EventHandler(now_Click);
            controls.now = now;

            Button delete = new Button(this.ApplicationContext, null, Resource.Style.Widget_Button_Light);
            delete.SetBackgroundResource(Resource.Drawable.nowBtn);
            delete.SetTextAppearance(this.ApplicationContext, Resource.Style.Widget_TextView_DarkBackground);
            delete.Gravity = GravityFlags.Center;
            delete.Text = "Delete";
            delete.Click += new EventHandler(delete_Click);
            controls.delete = delete;

            // Weights of 1.0 and 0.3 give the table about 77% of the row and Now about 23%.
            container1.AddView(CreateTimeContainer(), new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1.0f));
            container1.AddView(now, new LinearLayout.LayoutParams(0, ViewGroup.LayoutParams.MatchParent, .3f));
            container.AddView(container1);
            container.AddView(descriptionLbl);
            container.AddView(descripTxt);
            container.AddView(delete, new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            makeSpace.AddView(new Space(this.ApplicationContext), new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, 80));

            ret.AddView(container);
            ret.AddView(makeSpace);
            return ret;
        }

        void delete_Click(object sender, EventArgs e)
        {
            // Delete sits in container, whose parent is the panel view added to ll, so
            // Parent.Parent removes the whole panel.
            ll.RemoveView((View)((Button)sender).Parent.Parent);
            // The index comes from matching the button in panelList, so removal works wherever the
            // panel sits on screen.
            int foundIndex = FindbtnDelete((Button)sender);
            panelList.RemoveAt(foundIndex);
            Toast.MakeText(Android.App.Application.Context, "Update Deleted", ToastLength.Short).Show();
        }

        /**
         * This method creates a new container which holds the dateTxt and timeTxt in a tableLayout to ensure proper format. This control
         * is then added to a new panel for a specific report update. The new container is returned. 
         * */
        View CreateTimeContainer()
        {
            TextView updateDateLbl = new TextView(this.ApplicationContext) { Text = "Update Date:" };
            updateDateLbl.SetTextAppearance(this.ApplicationContext, Resource.Style.CustomListLabel);
            updateDateLbl.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            updateDateLbl.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);

            EditText updateDateTxt = new EditText(this.ApplicationContext, null, Resource.Style.CustomListTimeTextField);
            updateDateTxt.SetBackgroundResource(17301526);
            updateDateTxt.SetTextAppearance(this.ApplicationContext, Resource.Style.CustomListTimeTextField);
            updateDateTxt.SetRawInputType(Android.Text.InputTypes.DatetimeVariationDate);
            // With focus in touch mode turned off, a tap raises Click, which opens the picker,
            // instead of focusing the field for typing.
            updateDateTxt.FocusableInTouchMode = false;
            updateDateTxt.Click += new EventHandler(updateDate_Click);
            controls.updateDate = updateDateTxt;

            TextView updateTimeTxtLbl = new TextView(this.ApplicationContext) {Text = "Update Time:", };
            updateTimeTxtLbl.SetTextAppearance(this.ApplicationContext, Resource.Style.CustomListLabel);
            updateTimeTxtLbl.SetTextSize(Android.Util.ComplexUnitType.Sp, 16);
            updateTimeTxtLbl.SetTypeface(null, Android.Graphics.TypefaceStyle.Bold);

            EditText updateTimeTxt = new EditText(this.ApplicationContext, null, Resource.Style.CustomListTimeTextField);
            updateTimeTxt.SetBackgroundResource(17301526);
            updateTimeTxt.SetTextAppearance(this.ApplicationContext, Resource.Style.CustomListTimeTextField);
            updateTimeTxt.SetRawInputType(Android.Text.InputTypes.DatetimeVariationTime);
            updateTimeTxt.FocusableInTouchMode = false;
            updateTimeTxt.Click += new EventHandler(updateTime_Click);
            controls.updateTime = updateTimeTxt;

            TableRow dateContainer = new TableRow(this.ApplicationContext);
            // Weights of 0.8 and 1.0 give the label about 44% of the row and the field about 56%.
            dateContainer.AddView(updateDateLbl, new TableRow.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 0.8f));
            dateContainer.AddView(updateDateTxt, new TableRow.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1.0F));

            TableRow timeContainer = new TableRow(this.ApplicationContext);
            timeContainer.AddView(updateTimeTxtLbl, new TableRow.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 0.8f));
            timeContainer.AddView(updateTimeTxt, new TableRow.LayoutParams(0, ViewGroup.LayoutParams.WrapContent, 1.0f));

            TableLayout dateTimeContainer = new TableLayout(this.ApplicationContext);
            dateTimeContainer.AddView(dateContainer, new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            dateTimeContainer.AddView(timeContainer, new TableLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));

            return dateTimeContainer;
        }

        void OnDateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // Android months start at 0, so picking March arrives as 2 and becomes 3 here.
            pickedDate = new DateTime(e.Year, e.MonthOfYear + 1, e.DayOfMonth);
            UpdateDate(panelList[currentControl].updateDate, pickedDate);
        }

        void TimePickerCallback(object sender, TimePickerDialog.TimeSetEventArgs e)
        {
            // Only the hour and minute matter, because UpdateTime writes just HH:mm and the date
            // part set to today is dropped.
            pickedTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, e.HourOfDay, e.Minute, 0);
            UpdateTime(panelList[currentControl].updateTime, pickedTime);
        }

        /// <summary>
        /// Android's managed dialogs call this only the first time an id is shown and reuse that
        /// dialog afterwards, so the starting date and time come from the first call. Month - 1
        /// converts to Android's 0-based month.
        /// </summary>
        protected override Dialog OnCreateDialog(int id)
        {
            switch (id)
            {
                case DATE_DIALOG_ID:
                    return new DatePickerDialog(this, OnDateSet, DateTime.Now.Year, DateTime.Now.Month - 1, DateTime.Now.Day);
                case TIME_DIALOG_ID:
                    return new TimePickerDialog(this, TimePickerCallback, DateTime.Now.Hour, DateTime.Now.Minute, true);
            }
            return null;
        }

        void UpdateDate(EditText textField, DateTime date)
        {
            // Writes the current culture's short date; SaveUpdates parses it back with
            // Convert.ToDateTime under that same culture.
            textField.Text = date.Date.ToString("d");
        }

        void UpdateTime(EditText textField, DateTime time)
        {
            // Uses the 24-hour clock, so 2:05 PM is written as 14:05.
            textField.Text = time.ToString("HH:mm");
        }

        /// <summary>
        /// Each Find method scans panelList in order and returns the index of the first panel whose
        /// control equals the argument, or -1 when none does.
        /// </summary>
        int FindtxtUpdateDate(EditText updateDate)
        {
            int counter = 0;
            foreach (UpdateControls element in panelList)
            {
                if (element.updateDate.Equals(updateDate))
                {
                    return counter;
                }
                else
                {
                    counter++;
                }
            }
            return -1;
        }

        int FindtxtUpdateTime(EditText updateTime)
        {
            int counter = 0;
            foreach (UpdateControls element in panelList)
            {
                if (element.updateTime.Equals(updateTime))
                {
                    return counter;
                }
                else
                {
                    counter++;
                }
            }
            return -1;
        }

        int FindtxtDescription(EditText description)
        {
            int counter = 0;
            foreach (UpdateControls element in panelList)
            {
                if (element.description.Equals(description))
                {
                    return counter;
                }
                else
                {
                    counter++;
                }
            }
            return -1;
        }

        int FindbtnNow(Button now)
        {
            int counter = 0;
            foreach (UpdateControls element in panelList)
            {
                if (element.now.Equals(now))
                {
                    return counter;
                }
                else
                {
                    counter++;
                }
            }
            return -1;
        }

        int FindbtnDelete(Button delete)
        {
            int counter = 0;
            foreach (UpdateControls element in panelList)
            {
                if (element.delete.Equals(delete))
                {
                    return counter;
                }
                else
                {
                    counter++;
                }
            }
            return -1;
        }

        void LoadReport()
        {
            int count = 0;
            // Builds one panel per stored update time; descriptions are read at the same index,
            // count.
            if (updateTimeLength != 0)
            {
                foreach (DateTime element in LorderoReport.rptData.updateTime)
                {
                    controls = new UpdateControls();
                    View myControl = CreatePanel();
                    UpdateDate(controls.updateDate, element);
                    UpdateTime(controls.updateTime, element);
                    if (descrpLength != 0)
                    {
                        if(LorderoReport.rptData.upDesc[count] != null)
                        {
                            controls.description.Text = LorderoReport.rptData.upDesc[count];
                        }
                    }
                    // Now is disabled on loaded panels, so their stored times can be changed only
                    // through the pickers.
                    controls.now.Enabled = false;
                    panelList.Add(controls);
                    // Panels are inserted at the top of the layout but appended to panelList, so
                    // the last stored update shows first on screen while SaveUpdates still writes
                    // updates in their stored order.
                    ll.AddView(myControl, 0);
                    count++;
                }
            }
            SetBorderToLinearLayout(); 
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Item ids 0 and 1 match the cases handled in OnOptionsItemSelected.
            menu.Add(0, 0, 0, "New Update");
            menu.Add(0, 1, 1, "Save Updates");
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            int menuItemClicked = item.ItemId;

            switch (menuItemClicked)
            {
                case 0:
                    // A new blank panel keeps Now enabled, unlike the panels loaded by LoadReport.
                    controls = new UpdateControls();
                    View myControl = CreatePanel();
                    panelList.Add(controls);
                    ll.AddView(myControl, 0);
                    SetBorderToLinearLayout(); 
                    return true;

                case 1:
                    SaveUpdates();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public void SaveUpdates()
        {  
            if (ValidateFields())
            {
                // The lists built from the current arrays are cleared at once, so the saved arrays
                // hold only what the panels show and entries of deleted panels are dropped.
                List<DateTime> dates = WeatherReportManager.CreateDateList(LorderoReport.rptData.updateTime);
                List<string> descriptions = WeatherReportManager.CreateStringList(LorderoReport.rptData.upDesc);
                dates.Clear();
                descriptions.Clear(); 

                foreach (UpdateControls element in panelList)
                {
                    // Rejoins the displayed date and time, such as a short date followed by 14:05,
                    // and parses the result with the current culture.
                    dates.Add(System.Convert.ToDateTime(element.updateDate.Text + " " + element.updateTime.Text));
                    descriptions.Add(element.description.Text); 
                }

                // panelList order sets the order of both arrays, so each description stays at the
                // same index as its time.
                LorderoReport.rptData.updateTime = dates.ToArray();
                LorderoReport.rptData.upDesc = descriptions.ToArray(); 
                
                // ReportPath is set to the Report<reportTime>.xml name under the phone folder
                // before the report is serialized.
                Connections.ReportPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/" + Connections.phone + string.Format("/Report{0}.xml", LorderoReport.rptData.reportTime);
                SerializeTools.serializeReport(LorderoReport.rptData, LorderoReport.rptData.reportTime, Connections.phone.ToString(), Connections.driver);
                Toast.MakeText(Android.App.Application.Context, "Updates Saved", ToastLength.Short).Show();                
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle("Missing Time Of Update");
                alert.SetMessage("Please fill out the update date and time before proceeding.");
                alert.SetCancelable(true);

                alert.SetPositiveButton("OK", (senderAlert, args) => {
                });
                MissingTimeDialog = alert.Show();
            }
        }

        /// <summary>
        /// Returns true only when every panel has both date and time text, and also returns true
        /// when there are no panels. Example: with two panels, one of them missing its time, the
        /// flag is set and the method returns false.
        /// </summary>
        bool ValidateFields()
        {
            bool result = false; 
            foreach (UpdateControls element in panelList)
            {
                if (element.updateDate.Text == "" || element.updateTime.Text == "")
                {
                    result = true; 
                }
            }

            result = !result; 
            return result; 
        }


        int ArrayLength(Array values)
        {             
             try
             {
                 // Reading Length on a null array throws, and the catch turns that into 0.
                 return values.Length;
             }
             catch (System.Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Gives each panel's inner container the li_background drawable, reaching it as the Delete
        /// button's parent. It runs over all panels on every call, so newly added panels get it
        /// too.
        /// </summary>
        void SetBorderToLinearLayout()
        {
            int count = 0;
            if (panelList != null)
            {
                foreach (UpdateControls element in panelList)
                {
                    ((View)element.delete.Parent).SetBackgroundResource(Resource.Drawable.li_background);
                    count++;
                }
            }
        }
    }
}
