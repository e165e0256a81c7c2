/*
 * Sets up the weather report as a tab host whose three tabs each run their own activity:
 * precipitation, atmospheric and road. OnCreate registers the host in the shared
 * Connections.activityLst and creates the tabs in that order with the tags "Tab 1" to "Tab 3". It
 * also hides the soft keyboard whenever the tab changes. The static CreateIntList, CreateDateList
 * and CreateStringList helpers copy an array into a new list, which the tabs use to append one
 * entry to a LorderoReport.rptData array and write it back.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using Android.Content;
using Android.Database;
using System.Runtime.Serialization.Formatters.Binary;
using Android.Provider;
using Android.Graphics;
using Android.Hardware;
using System.Xml.Serialization;
using System.Timers;
using System.Collections.Generic;
using Java.Util;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android;
using System.Net.Mail;
using Android.Locations;
using Android.Media;
using Android.Net;
using Android.Webkit;
using System.Runtime.Serialization.Json;
using Android.Telephony;
using Java.Text;
using Android.Util;
using Amazon;
using Amazon.S3.Model;
using Amazon.S3.IO;
using Android.Views.InputMethods;

namespace JalriZo
{
    /// <summary>
    /// Hosts the three weather steps as tabs. Each tab is its own activity, and they share state
    /// only through LorderoReport.rptData, whose arrays each step extends by one entry.
    /// </summary>
    [Activity(Label = "WeatherReportManager")]
    public class WeatherReportManager : Activity
    {
        
        protected override void OnCreate(Bundle bundle) {
            base.OnCreate (bundle);
            SetTheme (Resource.Style.Theme_Dialog);
            SetContentView(Resource.Layout.WeatherReportManager);
            // Any entry in the shared list that is this very instance is finished before the
            // instance is added; the three tab activities repeat the same step.
            foreach (Activity act in Connections.activityLst) {
                if (act == this) {
                    act.Finish ();
                }
            }
            Connections.activityLst.Add (this);
            // Passing a LocalActivityManager to Setup is what lets a tab's content be an Intent,
            // so each tab runs as its own activity; DispatchCreate hands it the saved bundle
            // first.
            LocalActivityManager mLocalActivityManager = new LocalActivityManager (this, false);
            mLocalActivityManager.DispatchCreate (bundle);

            TabHost tabhost = FindViewById<TabHost> (Resource.Id.tabhost);
            tabhost.Setup (mLocalActivityManager);

            Intent Tab1 = new Intent (this, typeof(WeatherTab1));
            // WeatherTab1 and WeatherTab2 switch tabs with SetCurrentTabByTag using these tags, so
            // renaming one breaks their Next buttons.
            TabHost.TabSpec spec1 = tabhost.NewTabSpec ("Tab 1");
            spec1.SetIndicator ("Percipitation");
            spec1.SetContent (Tab1);

            Intent Tab2 = new Intent (this, typeof(WeatherTab2));
            TabHost.TabSpec spec2 = tabhost.NewTabSpec ("Tab 2");
            spec2.SetIndicator ("Atmospheric");
            spec2.SetContent (Tab2);

            Intent Tab3 = new Intent (this, typeof(WeatherTab3));
            TabHost.TabSpec spec3 = tabhost.NewTabSpec ("Tab 3");
            spec3.SetIndicator ("Road");
            spec3.SetContent (Tab3);

            // The widget's children exist only after AddTab, and their indexes 0 to 2 follow this
            // order, which the font size lines below rely on.
            tabhost.AddTab(spec1);
            tabhost.AddTab(spec2);
            tabhost.AddTab(spec3);

            // Set TabWidget main font size
            tabhost.TabWidget.GetChildAt(0).FindViewById<TextView>(Android.Resource.Id.Title).TextSize = 10;
            tabhost.TabWidget.GetChildAt(1).FindViewById<TextView>(Android.Resource.Id.Title).TextSize = 10;
            tabhost.TabWidget.GetChildAt(2).FindViewById<TextView>(Android.Resource.Id.Title).TextSize = 12;

            //hide keyboard
            tabhost.TabChanged += new EventHandler<TabHost.TabChangeEventArgs>(tabhost_TabChanged);
            
        }

        /// <summary>
        /// Runs on every tab switch; with no focused view there is no window to hide the keyboard
        /// from, so nothing is done.
        /// </summary>
        private void tabhost_TabChanged(object sender, TabHost.TabChangeEventArgs e)
        {
            View v = CurrentFocus;
            if (v != null)
            {
                hiddenKeyboard(v);
            }

        }

        /// <summary>
        /// The window token comes from CurrentFocus, which tabhost_TabChanged has just checked for
        /// null; NotAlways leaves a keyboard open that was shown with the forced flag.
        /// </summary>
        private void hiddenKeyboard(View v)
        {
            InputMethodManager imm = (InputMethodManager)this.GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(CurrentFocus.WindowToken, HideSoftInputFlags.NotAlways);
        }
        /// <summary>
        /// Copies the array into a new list in order. A null array makes foreach throw, which is
        /// caught, so null gives an empty list; the tabs rely on this the first time a report array
        /// is extended.
        /// </summary>
        public static List<int> CreateIntList(int[] values)
        {
            List<int> xs = new List<int>();
            try
            {
                foreach (int v in values) 
                    xs.Add(v);
                
                return xs;
            }
            catch (Exception e)
            {
                return xs;
            }
        }

        /// <summary>
        /// The same copy for DateTime arrays: null gives an empty list, and n dates become n + 1
        /// once WeatherTab1 appends its entry.
        /// </summary>
        public static List<System.DateTime> CreateDateList(System.DateTime[] values)
        {
            List<System.DateTime> xs = new List<System.DateTime>();
            
            try
            {
                foreach (System.DateTime v in values)
                    xs.Add(v);

                return xs;
            }
            catch (Exception e)
            {
                return xs;
            }
        }
        /// <summary>
        /// Connections.WeatherAdd is set to true on every resume of the host, as WeatherTab1 also
        /// does.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            Connections.WeatherAdd = true;
        }
        /// <summary>
        /// The same copy for string arrays, with an empty list for a null array.
        /// </summary>
        public static List<string> CreateStringList(string[] values)
        {
            List<string> xs = new List<string>();
            try
            {
                foreach (string v in values)
                    xs.Add(v);

                return xs;
            }
            catch (Exception e)
            {
                return xs;
            }
        }
    }  
};
