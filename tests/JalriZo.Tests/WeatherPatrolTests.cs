/*
 * Drives the four-tab weather report on a simulated device and reads the fleet service's XML data
 * file to check what was stored. It also checks how SepWxRptTab4.PatrolReport maps a WeatherData
 * into a patrol record. Fleet collects every element with a given local name, whatever its
 * namespace. V takes the value of the first descendant with a given name. OpenTabs sets a GPS fix
 * first, since without one the report shows a dialog instead of opening.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using JalriZo.WebService;
using Launcher;
using Xunit;

namespace JalriZo.Tests
{
	// The weather patrol report (SepWxRptMngr, four tabs) and its sending to the fleet service.
	[Collection("servers")]
	public class WeatherPatrolTests
	{
		readonly Servers servers;
		public WeatherPatrolTests(Servers servers) { this.servers = servers; }

		static WeatherPatrolTests()
		{
			if (Environment.GetEnvironmentVariable("EXTERNAL_STORAGE") == null)
				Environment.SetEnvironmentVariable("EXTERNAL_STORAGE", Path.Combine(Path.GetTempPath(), "lordero-lib-" + Guid.NewGuid().ToString("N")));
		}

		/// <summary>
		/// The data file is reloaded on each call, so the result includes records stored by earlier
		/// steps.
		/// </summary>
		XElement[] Fleet(string name) => XDocument.Load(servers.DataFile).Descendants().Where(e => e.Name.LocalName == name).ToArray();
		static string V(XElement e, string name) => e.Descendants().First(x => x.Name.LocalName == name).Value;

		Device OpenTabs(Device d)
		{
			d.Run("gps 45.5 -75.25");
			d.Run("menu Weather Report");
			Assert.Contains("(SepWxRptMngr)", d.Screen);
			return d;
		}

		[Fact]
		public void WeatherReport_NeedsGpsFix_ThenOpensFourTabsWithDateAndTime_NextNeedsBoth()
		{
			using (var d = Session.LoggedIn(servers))
			{
				d.Run("menu Weather Report");
				Assert.Contains("[dialog] GPS Not Connected", d.Screen);
				d.Run("dialog Ok");
				OpenTabs(d);
				foreach (var tab in new[] { "Percip", "Atmos", "Road", "Road 2nd" })
					Assert.Contains("android:Title \"" + tab + "\"", d.Screen);
				// The form opens with a date and a two-digit hour:minute time already filled in.
				Assert.Matches("fromDate \"[^\"]+\"\\s+EditText fromTime \"\\d\\d:\\d\\d\"", d.Screen);
				// With no time in the field, Next shows Missing Time and the Percip tab stays
				// selected.
				d.Run("type fromTime");
				Assert.Contains("[dialog] Missing Time", d.Run("tap percipitationNextBtn"));
				d.Run("dialog OK");
				Assert.Matches("TabIndicator selected\\s+TextView android:Title \"Percip\"", d.Screen);
			}
		}

		[Fact]
		public void FillAndSend_FleetStoresCodesTimeHandcodeAndFix_OkReturnsToMain()
		{
			using (var d = OpenTabs(Session.LoggedIn(servers)))
			{
				// The filled-in date and time are captured to compare later with the stored
				// FromDate and FromTime.
				var m = Regex.Match(d.Screen, "fromDate \"([^\"]+)\"\\s+EditText fromTime \"([^\"]+)\"");
				// The commands fill each tab in order and then send the report from the last tab.
				foreach (var c in new[] { "tap Snow", "pick spinner2 2", "tap percipitationNextBtn", "tap buttonWind3", "pick windDirection 5",
					"tap buttonVisibility_2", "tap buttonSky_3", "tap buttonFog_2", "tap buttonDrifting_2", "tap atmosNextBtn", "tap buttonPuddled",
					"tap roadNextBtn", "tap buttonSnow2", "tap roadSendBtn" })
					d.Run(c);
				Session.Until(d, "[dialog] Weather Report");
				// The newest Patrol record is the one just sent, and its Number must appear in the
				// confirmation dialog.
				var p = Fleet("Patrol").Last();
				Assert.Contains("\"Weather report " + V(p, "Number") + " sent\" [OK]", d.Screen);
				// HandCode must equal the only nonzero Handcode among the stored Phone records.
				// Lat and Lon must equal the GPS fix, and each choice is stored as its numeric
				// code, such as the second road choice as 8.
				Assert.Equal(new[] { Fleet("Phone").Select(h => V(h, "Handcode")).Single(h => h != "0"), "45.5", "-75.25", "2", "2", "2", "5", "2", "3", "1", "2", "4", "8" },
					new[] { "HandCode", "Lat", "Lon", "PCPercipitationConditions", "PCPercipitation", "ACWind", "ACWindDirection", "ACVisibility",
						"ACSkyCloudConditions", "ACFog", "ACDrifting", "RoadConditions", "RoadConditionsAN" }.Select(n => V(p, n)));
				var from = DateTime.Parse(m.Groups[1].Value + " " + m.Groups[2].Value);
				Assert.Equal(from, DateTime.Parse(V(p, "FromTime")));
				// FromDate keeps only the date part of the time that was filled in.
				Assert.Equal(from.Date, DateTime.Parse(V(p, "FromDate")));
				d.Run("dialog OK");
				Assert.Contains("(MainActivity)", d.Screen);
			}
		}

		[Fact]
		public void FromIncidentReport_BackReturnsToReportOnce()
		{
			using (var d = Session.LoggedIn(servers))
			{
				d.Run("menu Incident Report");
				d.Run("tap btnWeatherReport");
				Assert.Contains("android:Title \"Road 2nd\"", d.Screen);
				d.Run("back");
				// The first back returns to the incident report, and the next back shows the
				// weather screen one more time before the main screen.
				Assert.Contains("(LorderoReport)", d.Screen);
				d.Run("back");
				Assert.Contains("(SepWxRptMngr)", d.Screen);
				d.Run("back");
				Assert.Contains("(MainActivity)", d.Screen);
			}
		}

		[Fact]
		public void PatrolReport_MapsEachTabChoice_SecondRoadInRoadConditionsAN()
		{
			var r = SepWxRptTab4.PatrolReport(new WeatherData { fromTime = new DateTime(2026, 1, 2, 6, 30, 0), percipitationType = 2, percipitationLvl = 3,
				windStrength = 1, windDirection = 7, visibility = 3, cloudCondition = 2, fogLvl = 0, drifting = 1, roadCondition = 4, roadCondition2 = 8 });
			// Choices are copied unchanged except windDirection, which becomes the string "7".
			// FromDate is the date part of fromTime, and HandCode comes from Connections.phone.
			Assert.Equal(new object[] { Connections.phone, new DateTime(2026, 1, 2), new DateTime(2026, 1, 2, 6, 30, 0), 2, 3, 1, "7", 3, 2, 0, 1, 4, 8 },
				new object[] { r.HandCode, r.FromDate, r.FromTime, r.PCPercipitationConditions, r.PCPercipitation, r.ACWind, r.ACWindDirection,
					r.ACVisibility, r.ACSkyCloudConditions, r.ACFog, r.ACDrifting, r.RoadConditions, r.RoadConditionsAN });
		}

		[Fact]
		public void SendPatrol511_WithoutFromDate_IsRefusedAndNotStored()
		{
			var service = new LORDEROService { Url = servers.FleetUrl };
			var req = new Request { UserName = "SERVICE_USER", Password = "SERVICE_PASSWORD", CustCode = "DEMO", CustId = 1001 };
			int before = Fleet("Patrol").Length;
			// A WeatherData with only roadCondition set has no fromTime, so the service returns 0
			// and stores no new Patrol record.
			Assert.Equal(0, service.SendPatrol511(req, SepWxRptTab4.PatrolReport(new WeatherData { roadCondition = 3 }), 45.5m, -75.25m));
			Assert.Equal(before, Fleet("Patrol").Length);
		}
	}
}
