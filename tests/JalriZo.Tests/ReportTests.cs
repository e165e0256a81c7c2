/*
 * Drives the incident report screens of a Device process end to end and checks both the screen and
 * the device's storage folder. Each test in ReportTests gets a fresh commissioned storage through
 * Open, logs in and opens the report. It then reads the single saved report XML back with
 * SerializeTools to compare fields. The servers fixture is shared through the servers collection,
 * which also provides the object store that the send test reads. ReportFileTests instead calls
 * serializeReport and deserializeReport in this process, against a temporary EXTERNAL_STORAGE
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using JalriZo.WebService;
using Launcher;
using Xunit;

namespace JalriZo.Tests
{
	// The incident report jobs, each from login through the device shell.
	[Collection ("servers")]
	public class ReportTests
	{
		readonly Servers servers;
		/// <summary>
		/// Set by Open and read by Files, so Files only works after Open in the same test.
		/// </summary>
		string storage;
		public ReportTests (Servers servers) { this.servers = servers; }

		Device Open ()
		{
			storage = Session.Commissioned (servers);
			var device = Session.LogIn (new Device (storage));
			device.Run ("menu Incident Report");
			Assert.Contains ("(LorderoReport)", device.Screen);
			return device;
		}

		/// <summary>
		/// Returns an empty array when the folder does not exist yet. Names carry a yyyyMMddHHmmss
		/// time, so the ordinal sort puts reports in time order, which the Last call in the report
		/// list test relies on.
		/// </summary>
		string[] Files (string dir, string pattern) => Directory.Exists (Path.Combine (storage, dir)) ? Directory.GetFiles (Path.Combine (storage, dir), pattern, SearchOption.AllDirectories).OrderBy (f => f).ToArray () : new string [0];
		/// <summary>
		/// Single throws unless exactly one report exists, so a test that adds a second report
		/// calls this before writing it.
		/// </summary>
		string ReportFile () => Files ("LORDEROServices", "Report*.xml").Single ();
		ReportData Saved () => SerializeTools.deserializeReport (ReportFile ());

		[Fact]
		public void Report_StartsNew_SavesItsFields_AndStaysInProgress ()
		{
			using (var d = Open ()) {
				Assert.Contains ("lblPic \"Pictures: 0\"", d.Screen);
				Assert.Contains ("chkWeather \"Weather\" disabled", d.Screen);
				d.Run ("pick spnHwy 1");
				d.Run ("pick spnDirection 1");
				d.Run ("pick spnLocHwy 4");
				d.Run ("type txtDesc Truck in ditch");
				d.Run ("tap btnSave");
				var r = Saved ();
				// The file name must embed the same reportTime that is stored inside the XML.
				Assert.Equal (new [] { "401", "West Bound", "Ramp", "Truck in ditch", "Report" + r.reportTime + ".xml" },
					new [] { r.highway, r.direction, r.locType, r.description, Path.GetFileName (ReportFile ()) });
				var time = DateTime.ParseExact (r.reportTime, "yyyyMMddHHmmss", null);
				// The stored time must lie within five minutes of the test's local clock.
				Assert.True ((DateTime.Now - time).TotalMinutes < 5);
				d.Run ("back");
				d.Run ("menu Incident Report");
				Assert.Contains ("Report Time: " + time.ToString ("yyyy-MM-dd HH:mm:ss"), d.Screen);
				Assert.Contains ("spnLocHwy [4/6] \"Ramp\"", d.Screen);
				Assert.Contains ("txtDesc \"Truck in ditch\"", d.Screen);
			}
		}

		[Fact]
		public void Weather_ThreeTabs_SaveOneEntryPerSeries_AndReopenShowsThem ()
		{
			using (var d = Open ()) {
				d.Run ("tap btnAddWeather");
				// Moving on from the first tab without a from time is refused with a dialog.
				Assert.Contains ("[dialog] Missing Time", d.Run ("tap button1"));
				d.Run ("dialog OK");
				d.Run ("tap now");
				Assert.DoesNotContain ("fromTimeField \"\"", d.Screen);
				foreach (var c in new [] { "tap Snow", "pick spinner2 2", "tap button1", "tap wind2", "pick windDirection 3", "tap vis3",
					"tap overcast", "tap fog2", "tap drift2", "tap weatherTab2NextBtn", "tap wetRoad", "tap saveBtn" })
					d.Run (c);
				Assert.Contains ("chkWeather \"Weather\" checked disabled", d.Screen);
				var r = Saved ();
				Assert.Equal (1, r.chkWeather);
				Assert.Single (r.fromTime);
				Func<ReportData, int [] []> series = x => new [] { x.percipitationType, x.percipitationLvl, x.windStrength, x.windDirection,
					x.visibility, x.cloudCondition, x.fogLvl, x.drifting, x.roadCondition };
				// Stored codes need not equal the control numbers: wind2 stores 1 and vis3 stores
				// 2, while windDirection keeps its picked index 3.
				Assert.Equal (new [] { 1, 2, 1, 3, 2, 1, 1, 1, 1 }, series (r).Select (a => a.Single ()));
				d.Run ("tap btnAddWeather");
				// Opening weather again preselects the last saved entry on every tab.
				Assert.Contains ("RadioButton Snow \"Snow\" checked", d.Screen);
				Assert.Contains ("spinner2 [2/4]", d.Screen);
				Assert.Contains ("windDirection [3/8]", d.Run ("tap Atmospheric"));
				Assert.Contains ("fog2 \"Light\" background tab2selected", d.Screen);
				Assert.Contains ("wetRoad \"Wet\" background tab2selected", d.Run ("tap Road"));
				// Next, Next and Save with nothing changed store the entry shown again.
				foreach (var c in new [] { "tap Percipitation", "tap button1", "tap weatherTab2NextBtn", "tap saveBtn" })
					d.Run (c);
				// Saving again appends a second entry instead of replacing the first, so index 1
				// of each series holds the copy.
				Assert.Equal (new [] { 1, 2, 1, 3, 2, 1, 1, 1, 1 }, series (Saved ()).Select (a => a [1]));
			}
		}

		[Fact]
		public void Updates_NeedTimes_DeleteRemovesPanel_SaveKeepsCreationOrder_NewestShownFirst ()
		{
			using (var d = Open ()) {
				d.Run ("tap btnAddUpdate");
				d.Run ("menu New Update");
				d.Run ("tap Now");
				d.Run ("type EditText#3 first");
				d.Run ("menu New Update");
				// The third, empty update has no time, so saving is refused.
				Assert.Contains ("[dialog] Missing Time Of Update", d.Run ("menu Save Updates"));
				d.Run ("dialog OK");
				d.Run ("tap Now");
				d.Run ("type EditText#3 second");
				d.Run ("menu New Update");
				// Leaving the screen is refused for the same reason; Delete then drops the empty
				// panel, leaving two.
				Assert.Contains ("[dialog] Missing Time Of Update", d.Run ("back"));
				d.Run ("dialog OK");
				Assert.Contains ("[toast] Update Deleted", d.Run ("tap Delete"));
				Assert.Equal (2, d.Screen.Split ('\n').Count (l => l.Contains ("Button \"Delete\"")));
				Assert.Contains ("[toast] Updates Saved", d.Run ("menu Save Updates"));
				var r = Saved ();
				// upDesc keeps creation order even though the screen lists the newest update
				// first.
				Assert.Equal (new [] { "first", "second" }, r.upDesc);
				Assert.True (r.updateTime.All (t => (DateTime.Now - t).TotalMinutes < 5));
				d.Run ("back");
				// The main screen shows the newest update with its time to the minute.
				Assert.Contains ("TextView \"" + r.updateTime [1].ToString ("yyyy-MM-dd HH:mm") + " second\"", d.Screen);
				d.Run ("tap btnAddUpdate");
				Assert.True (d.Screen.IndexOf ("\"second\"") < d.Screen.IndexOf ("\"first\""));
			}
		}

		[Fact]
		public void Pictures_TakeTwo_ShowBoth_DeleteSelectedFromDiskAndList ()
		{
			using (var d = Open ()) {
				d.Run ("tap btnTakePic");
				d.Run ("tap btnTakePic");
				Assert.Contains ("lblPic \"Pictures: 2\"", d.Screen);
				Assert.Contains ("imageView1 picture", d.Screen);
				d.Run ("tap btnSave");
				var jpgs = Files ("Pictures", "*.jpg");
				// Photos go in a folder named after the report's time, which is also how the
				// report list later finds and removes them.
				Assert.All (jpgs, f => Assert.Equal ("ReportPhotos" + Saved ().reportTime, Path.GetFileName (Path.GetDirectoryName (f))));
				Assert.Equal (2, jpgs.Length);
				Assert.Contains ("gallery1 [0/2]", d.Run ("tap btnPictures"));
				Assert.Equal (2, d.Screen.Split ('\n').Count (l => l.Contains ("ImageView picture")));
				// Gallery position 1 is taken to be the second file in name order, which the
				// File.Exists check below depends on.
				d.Run ("pick gallery1 1");
				Assert.Contains ("gallery1 [0/1]", d.Run ("tap deletePictureGallery"));
				Assert.Equal (new [] { true, false }, jpgs.Select (File.Exists));
				Assert.Contains ("lblPic \"Pictures: 1\"", d.Run ("back"));
			}
		}

		[Fact]
		public void Signature_BlankRefused_ClearEmpties_NextStoresEightBytesAPoint ()
		{
			using (var d = Open ()) {
				d.Run ("tap btnSignature");
				Assert.Contains ("[dialog] \"Please Enter a Signature.\"", d.Run ("tap btnGenReport"));
				d.Run ("dialog Okay");
				d.Run ("sign signaturePad 5,5 6,6");
				Assert.Contains ("signaturePad 0 points", d.Run ("tap btnClear"));
				d.Run ("sign signaturePad 10,10 20,20 30,25");
				Assert.Contains ("chkSign \"Signed\" checked", d.Run ("tap btnGenReport"));
				d.Run ("tap btnSave");
				var s = Saved ().Signiture;
				// Signiture holds each point as two four-byte floats, x then y, read in the
				// machine's byte order, so three points give 24 bytes and six floats.
				Assert.Equal (new float [] { 10, 10, 20, 20, 30, 25 }, Enumerable.Range (0, s.Length / 4).Select (i => BitConverter.ToSingle (s, i * 4)));
			}
		}

		[Fact]
		public void ReportList_OpenNeedsOneChecked_OpensIt_DeleteRemovesFileAndPhotos ()
		{
			using (var d = Open ()) {
				d.Run ("tap btnSave");
				var dir = Path.GetDirectoryName (ReportFile ());
				// A second report file, marked as sent and with its own photo folder, is placed
				// next to the one just saved.
				using (var w = new StreamWriter (Path.Combine (dir, "Report20200101000000.xml")))
					new XmlSerializer (typeof (ReportData)).Serialize (w, new ReportData { reportTime = "20200101000000", Sent = true, description = "old" });
				var photos = Path.Combine (storage, "Pictures/ReportPhotos20200101000000");
				Directory.CreateDirectory (photos);
				File.WriteAllBytes (Path.Combine (photos, "a.jpg"), new byte [1]);
				// Open starts disabled because nothing is checked yet.
				Assert.Contains ("openBtn \"Open\" disabled", d.Run ("tap btnReports"));
				Assert.Contains ("CheckBox \"Report20200101000000\" color #228B22", d.Screen);
				Assert.DoesNotContain ("openBtn \"Open\" disabled", d.Run ("tap Report20200101000000"));
				var mine = Path.GetFileNameWithoutExtension (Files ("LORDEROServices", "Report2*.xml").Last ());
				// Checking a second report disables Open again, so Open needs exactly one checked
				// report; unchecking the newest one restores it.
				Assert.Contains ("openBtn \"Open\" disabled", d.Run ("tap " + mine));
				d.Run ("tap " + mine);
				Assert.Contains ("txtDesc \"old\"", d.Run ("tap openBtn"));
				d.Run ("tap btnReports");
				d.Run ("tap Report20200101000000");
				d.Run ("tap deleteBtn");
				d.Run ("dialog Yes");
				// Delete removes both the XML and the photo folder named after the same report
				// time.
				Assert.False (File.Exists (Path.Combine (dir, "Report20200101000000.xml")) || Directory.Exists (photos));
				Assert.DoesNotContain ("Report20200101000000", d.Screen);
				Assert.Contains ("openBtn \"Open\" disabled", d.Screen);
				d.Run ("tap " + mine);
				d.Run ("tap deleteBtn");
				Assert.Contains ("[dialog] \"No File Found!\"", d.Run ("dialog Yes"));
			}
		}

		[Fact]
		public void Send_PutsXmlAndPicturesInReportBucket_MarksSent_NextReportIsNew ()
		{
			using (var d = Open ()) {
				d.Run ("type txtDesc sent one");
				d.Run ("tap btnTakePic");
				var output = d.Run ("tap btnSendReport");
				// The upload runs in the background, so output is polled every 250 ms for up to 60
				// rounds, about 15 seconds.
				for (int i = 0; i < 60 && !output.Contains ("[toast] Report Sent"); i++)
					output += d.Run ("wait 250");
				Assert.Contains ("[toast] Report Sent", output);
				var r = Saved ();
				Assert.True (r.Sent);
				// Each stored object sits in a file named after its key plus the store's suffix;
				// parent folder plus file name rebuilds the last two key segments.
				var keys = Directory.GetFiles (Path.Combine (servers.StoreDir, "reportbucket"), "*._S3rver_object", SearchOption.AllDirectories)
					.Select (f => Path.GetFileName (Path.GetDirectoryName (f)) + "/" + Path.GetFileName (f)).ToArray ();
				// The XML is keyed under the session's driver folder.
				Assert.Contains (Session.Driver + "/Report" + r.reportTime + ".xml._S3rver_object", keys);
				var uploaded = new System.Xml.XmlDocument ();
				using (var xml = File.OpenRead (Directory.GetFiles (Path.Combine (servers.StoreDir, "reportbucket"), "Report" + r.reportTime + ".xml._S3rver_object", SearchOption.AllDirectories).Single ()))
					uploaded.Load (xml);
				Assert.Equal ("sent one", uploaded.GetElementsByTagName ("description") [0].InnerText);
				// Pictures go under a folder named after the report time.
				Assert.Contains (keys, k => k.StartsWith ("Report" + r.reportTime + "/") && k.Contains (".jpg"));
				d.Run ("wait 1000"); // a new report's time is to the second
				d.Run ("menu Incident Report");
				Assert.Contains ("txtDesc \"\"", d.Screen);
				Assert.Contains ("lblPic \"Pictures: 0\"", d.Screen);
				Assert.Contains ("CheckBox \"Report" + r.reportTime + "\" color #228B22", d.Run ("tap btnReports"));
			}
		}
	}

	// The report file rules, in process.
	public class ReportFileTests
	{
		static ReportFileTests ()
		{
			// The static constructor runs before any test in this class, so the storage root is
			// set once, and an existing value is kept.
			if (Storage == null)
				Environment.SetEnvironmentVariable ("EXTERNAL_STORAGE", Path.Combine (Path.GetTempPath (), "lordero-lib-" + Guid.NewGuid ().ToString ("N")));
		}
		static string Storage => Environment.GetEnvironmentVariable ("EXTERNAL_STORAGE");

		[Fact]
		public void SerializeReport_WritesPhoneDriverPath_AndReadsBackEverySeriesInOrder ()
		{
			DateTime t1 = new DateTime (2024, 3, 5, 14, 7, 0), t2 = t1.AddMinutes (30);
			// Two entries per series, with updateTime given out of time order, check that order
			// survives the round trip.
			var report = new ReportData {
				reportTime = "20240305140000", Sent = true, chkWeather = 1,
				fromTime = new [] { t1, t2 }, percipitationType = new [] { 1, 4 }, percipitationLvl = new [] { 2, 3 },
				windStrength = new [] { 0, 2 }, windDirection = new [] { 7, 3 }, visibility = new [] { 2, 1 }, cloudCondition = new [] { 1, 0 },
				fogLvl = new [] { 2, 0 }, drifting = new [] { 1, 0 }, roadCondition = new [] { 5, 1 },
				updateTime = new [] { t2, t1 }, upDesc = new [] { "closed", "open" }, Signiture = new byte [] { 0, 0, 32, 65, 0, 0, 160, 65 },
				highway = "401", direction = "West Bound", locType = "Ramp", description = "Truck in ditch"
			};
			// The third and fourth arguments become folders in the saved path, as the path read
			// back shows.
			SerializeTools.serializeReport (report, report.reportTime, "555", "Bob");
			var back = SerializeTools.deserializeReport (Path.Combine (Storage, "LORDEROServices/555/Bob/Report20240305140000.xml"));
			// xUnit compares arrays element by element, so every series must come back with the
			// same length and order.
			foreach (var p in typeof (ReportData).GetProperties ())
				Assert.Equal (p.GetValue (report), p.GetValue (back));
		}
	}
}
