/*
 * Lists the saved report files in the current phone and driver folder as checkboxes, with sent
 * reports coloured green, and lets the user open one report or delete the checked ones. Each
 * checkbox change updates a counter and a list of checked boxes. Open is enabled only when exactly
 * one box is checked, and the chosen path reaches LorderoReport through Connections.ReportPath.
 * Deleting removes each checked file and its photo folder, resets the selection state, clears the
 * layout and rebuilds the list from the folder.
 */
using System;
using System.Collections.Generic; 
using System.IO;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Text; 
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Bluetooth;

namespace JalriZo
{
    [Activity(Label = "JalriZo", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, NoHistory = true)]			
    public class ReportManager : Activity 
    {
        /// <summary>
        /// Checked boxes in the order they were checked; index 0 names the report to open when only
        /// one box is checked.
        /// </summary>
        List<CheckBox> checkboxList = new List<CheckBox>();
        /// <summary>
        /// Number of currently checked boxes, kept in step with checkboxList by cb_CheckedChange
        /// and reset to 0 after a deletion.
        /// </summary>
        int count;
        string documentName;
        /// <summary>
        /// Extension of the last file listed by getFile; open_Click and deleteFiles append it to
        /// every checkbox name to rebuild a file path.
        /// </summary>
        string extension;
        Button open; 

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            foreach (Activity act in Connections.activityLst)
                if (act == this)
                    act.Finish();

            Connections.activityLst.Add(this);

            SetTheme(Resource.Style.Theme_Lordero);
                        
            SetContentView(Resource.Layout.ReportManager);
            open = FindViewById<Button>(Resource.Id.openBtn);
            Button delete = FindViewById<Button>(Resource.Id.deleteBtn);
            open.Enabled = false; 

            getFile(); 
            open.Click += new EventHandler(open_Click);
            delete.Click += new EventHandler(delete_Click); 
        }


        protected override void OnResume()
        {
            base.OnResume();

            // Part of the Anti Session Spoofing
            if (!SharedMethods.CheckDBValid())
            {
                LogStatus.LogoutEvent();
                StartActivity(typeof(MainLogin));
            }

            // Open starts disabled again whenever the activity resumes, until the next checkbox
            // change enables it.
            open.Enabled = false; 
        }


        void delete_Click(object sender, EventArgs e)
        {
            AlertDialog.Builder alert = new AlertDialog.Builder(this);
            alert.SetTitle("Delete?");

            alert.SetMessage("Are you sure you want to delete this report?");
            alert.SetCancelable(false);

            alert.SetPositiveButton("Yes", (senderAlert, args) => {
                deleteFiles();
            });

            alert.SetNegativeButton("No", (senderAlert, args) => {
            });

            alert.Show();
        }


        void open_Click(object sender, EventArgs e)
        {
            // The path is the listing folder plus the selected name and the stored extension, and
            // it is set before LorderoReport starts.
            Connections.ReportPath = Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/" + Connections.phone + "/" + Connections.driver + "/" + documentName + extension;
                StartActivity(typeof(LorderoReport));
        }
        
        
        public override void OnBackPressed()
        {
            base.OnBackPressed();
            Connections.ReportPath = "";
        }


        void getFile()
        {
            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.dynamicLayout);
            // CreateDirectory returns the folder whether it already exists or is created here, so
            // GetFiles works on a first run with no reports.
            DirectoryInfo d = Directory.CreateDirectory(Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/" + Connections.phone + "/" + Connections.driver);
            FileInfo[] Files = d.GetFiles(); 

            // The alert only offers a way on to LorderoReport; the loop below still runs and adds
            // nothing for an empty folder.
            if (Files.Length == 0)
            {
                var alert = new AlertDialog.Builder(this); 
                alert.SetMessage("No File Found!");
                alert.SetCancelable(true);

                alert.SetNegativeButton("OK", (senderAlert, args) =>
                {
                    StartActivity(typeof(LorderoReport));
                });

                alert.Show(); 
            }

            WebService.ReportData report = new WebService.ReportData(); 
            foreach(FileInfo f in Files)
            {
                // Each file is deserialized only to read its Sent flag, which picks the text
                // colour.
                report = SerializeTools.deserializeReport(f.FullName);
                CheckBox cb = new CheckBox(this.ApplicationContext);

                if (report.Sent)
                {
                    cb.SetTextColor(Color.ForestGreen);
                }
                else
                {
                    cb.SetTextColor(Color.Black);
                }
                cb.SetTextSize(Android.Util.ComplexUnitType.Sp, 22); 
                // The box shows the file name without its extension, so ReportA.xml appears as
                // ReportA.
                cb.Text = f.Name.Substring(0, f.Name.Length - f.Extension.Length);
                extension = f.Extension; 
                cb.CheckedChange += new EventHandler<CompoundButton.CheckedChangeEventArgs>(cb_CheckedChange);
                ll.AddView(cb);
            }
        }


        void cb_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            Button open = FindViewById<Button>(Resource.Id.openBtn);
            CheckBox checkbox = (CheckBox)sender;
             
            if (e.IsChecked)
            {
                count++;
                if (!checkboxList.Contains(checkbox))
                    checkboxList.Add(checkbox); 
            }
            else
            {
                count--;
                checkboxList.Remove(checkbox);
            }

            // Example: checking A and then B gives count 2 and disables Open; unchecking A leaves
            // count 1 and the list [B], so documentName becomes B.
            if (count != 1)
                open.Enabled = false;
            else
            {
                open.Enabled = true;
                documentName = checkboxList[0].Text;
            }
        }


        void clearView()
        {
            LinearLayout ll = FindViewById<LinearLayout>(Resource.Id.dynamicLayout);
            ll.RemoveAllViews(); 
            LorderoReport.tblPpl.RemoveAllViews();
            LorderoReport.tblUpdate.RemoveAllViews();
        }


        void deleteFiles()
        {          
            foreach(CheckBox box in checkboxList)
            {
                string fullpath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory + "/LORDEROServices/" + Connections.phone + "/" + Connections.driver, box.Text + extension);
                // Names follow the Report<time> pattern written by ReportUpdate, so skipping the
                // first six characters leaves the time that names the photo folder.
                string reportTime = box.Text.Substring(6);
                File.Delete(fullpath);

                string imageLoc = Android.OS.Environment.ExternalStorageDirectory.ToString() + string.Format("/Pictures/ReportPhotos{0}", reportTime);
                if (Directory.Exists(imageLoc))
                {
                    // The recursive delete also removes the photos inside the folder.
                    Directory.Delete(imageLoc, true);
                }  
            }
            // The old boxes are removed from the layout below, so the list, counter and Open are
            // reset to match.
            checkboxList = new List<CheckBox>();  
            count = 0;
            open.Enabled = false;
            // clearView also empties LorderoReport's static tables before getFile rebuilds the
            // list from disk.
            clearView();
            getFile();
        }
    }
}
