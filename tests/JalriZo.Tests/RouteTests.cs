/*
 * Checks waypoint tracking at two levels. RouteTrackerTests sets the shared static Connections
 * state to a three-point route and feeds GPS fixes straight into Connections.Router. It then reads
 * the messages queued and the next waypoint index. RouteScreenTests runs a Device process against
 * the servers fixture: it writes a dispatch into the fleet data file and sends GPS fixes until the
 * route is received. It then checks spoken guidance, the operations confirmation the service
 * records, and the map screens.
 */
using System.Linq;
using System.Xml.Linq;
using Android.Locations;
using JalriZo.WebService;
using Launcher;
using Xunit;

namespace JalriZo.Tests
{
	// The route tracker's rules, in process: waypoints A, B, C about 333 m apart going north.
	public class RouteTrackerTests
	{
		/// <summary>
		/// Metres in one degree of latitude, the same figure the globe distance test expects; it
		/// places fixes a set distance from a waypoint, and the 0.003° spacing gives about 333.6 m.
		/// </summary>
		const double MetresPerDegree = 111194.93;

		/// <summary>
		/// xUnit builds a new instance per test, so this resets the static state left by the
		/// previous test before tracking starts.
		/// </summary>
		public RouteTrackerTests ()
		{
			Connections.CurrentRoute = new Route { Id = 1, WayPoints = new[] { Way (1, "A", 44.003), Way (2, "B", 44.006), Way (3, "C", 44.009) } };
			Connections.nextWaypoint = 1;
			Connections.StartRouting = false;
			Connections.Messages.Clear ();
			OpsTab.StartRouteTracking ();
		}

		static WayPoint Way (int order, string name, double lat) => new WayPoint { Order = order, Name = name, Lat = lat, Lon = -79.45 };

		static void Fix (double lat) => Connections.Router.ProcessLocation (new Location ("gps") { Latitude = lat, Longitude = -79.45 });

		[Fact]
		public void NextWaypoint_ReachedOnlyWithinRadius_AndOnlyInOrder ()
		{
			Assert.True (Connections.StartRouting);
			// A fix just outside A's radius, then one exactly on B: neither counts, since B is not
			// the next waypoint.
			Fix (44.003 - (RouteTracker.ReachRadius + 10) / MetresPerDegree);
			Fix (44.006);
			Assert.Empty (Connections.Messages);
			Assert.Equal (1, Connections.nextWaypoint);
			// Ten metres inside the radius reaches A, advances the index and marks the waypoint
			// done.
			Fix (44.003 - (RouteTracker.ReachRadius - 10) / MetresPerDegree);
			Assert.Equal (new[] { "Waypoint A reached" }, Connections.Messages);
			Assert.Equal (2, Connections.nextWaypoint);
			Assert.True (Connections.CurrentRoute.WayPoints [0].done);
		}

		[Fact]
		public void LastWaypoint_QueuesRouteComplete_AndStopsRouting ()
		{
			foreach (var lat in new[] { 44.003, 44.006, 44.009, 44.009 })
				Fix (lat);
			// After the repeated fix at C, the queue ends with the completion message and routing
			// has stopped.
			Assert.Equal (new[] { "Waypoint A reached", "Waypoint B reached", "Waypoint C reached", "Route complete" }, Connections.Messages);
			Assert.False (Connections.StartRouting);
		}

		[Fact]
		public void NoRoute_NothingTrackedOrQueued ()
		{
			Connections.CurrentRoute = null;
			Connections.StartRouting = false;
			// Router is shared static state that can still hold waypoints from an earlier test, so
			// they are cleared by hand.
			Connections.Router.WayPoints.Clear ();
			OpsTab.StartRouteTracking ();
			Fix (44.003);
			Assert.False (Connections.StartRouting);
			Assert.Empty (Connections.Messages);
		}
	}

	[Collection ("servers")]
	public class RouteScreenTests
	{
		readonly Servers servers;
		public RouteScreenTests (Servers servers) { this.servers = servers; }

		// Logged in on truck T300 with a dispatch of route 2 (King Road, second in yard 1's list) waiting in the fleet data; drives at the yard until it is received.
		Device Dispatched (out string output)
		{
			var storage = Session.Commissioned (servers);
			Dispatch (2);
			var device = Session.LogIn (new Device (storage), Session.Driver, 2);
			output = Receive (device);
			return device;
		}

		void Dispatch (int route)
		{
			var data = XDocument.Load (servers.DataFile);
			XNamespace ns = "http://www.lordero.ca/";
			// Single throws unless exactly one truck has that unit number; the dispatch is
			// appended as a child of it.
			data.Descendants (ns + "Truck").Single (t => (string)t.Element (ns + "UnitNum") == "T300")
				.Add (new XElement (ns + "Dispatch", new XElement (ns + "routeId", route), new XElement (ns + "driver", "Dan"), new XElement (ns + "operations", "Spott")));
			data.Save (servers.DataFile);
		}

		static string Receive (Device device)
		{
			var output = "";
			// Each round sends a fix at the yard and waits a second, for at most 20 rounds. The
			// output is returned whether or not the message came, leaving the check to the caller.
			for (int i = 0; i < 20 && !output.Contains ("[speak] New Route Information Recieved"); i++)
				output += device.Run ("gps 44.0 -79.45 5") + device.Run ("wait 1000");
			return output;
		}

		[Fact]
		public void Dispatch_ReceivesRoute_ThenGuidanceSpeaksEachWaypointAndCompletion ()
		{
			using (var device = Dispatched (out var output)) {
				Assert.Contains ("[speak] New Route Information Recieved", output);
				Assert.Contains ("[toast] Driver: Dan \n Operations: Spott \n Route Id: 1", output);
				// Each fix's output is kept so the spoken lines can be pulled out in order.
				var walk = string.Concat (new[] { "44.0128", "44.019", "44.016", "44.019", "44.019" }.Select (lat => device.Run ($"gps {lat} -79.45 5")));
				Assert.Equal (new[] { "Waypoint King Road North reached", "Waypoint King Road Centre reached", "Waypoint King Road South reached", "Route complete" },
					walk.Split ('\n').Where (l => l.StartsWith ("[speak] ")).Select (l => l.Substring (8)));
				device.Run ("wait 6000");
				Dispatch (1);
				// A later dispatch is received and announced exactly once.
				Assert.Single (Receive (device).Split ('\n'), l => l.StartsWith ("[speak] New Route"));
			}
		}

		[Fact]
		public void Operations_PickTypeAndConfirm_SendsDriverConfirmedEvent ()
		{
			using (var device = Dispatched (out _)) {
				device.Run ("start OpsTab");
				device.Run ("tap Drift");
				// Picking Drift marks it red, leaves Full blue and disables ECH; picking Full then
				// enables ECH.
				Assert.Contains ("Button Full \"Full\" background CBlueBtn", device.Screen);
				Assert.Contains ("Button Drift \"Drift\" background CRedBtn", device.Screen);
				Assert.Contains ("CheckBox chkECH \"ECH\" disabled", device.Screen);
				device.Run ("tap Full");
				device.Run ("tap chkECH");
				Assert.Contains ("Button Full \"Full\" background CRedBtn", device.Screen);
				Assert.Contains ("Button Drift \"Drift\" background CBlueBtn", device.Screen);
				Assert.Contains ("CheckBox chkECH \"ECH\" checked\n", device.Screen);
				Assert.Contains ("[toast] Message Sent", device.Run ("tap Confirm"));
				XElement sent = null;
				// The confirmation reaches the data file through the service, so the file is
				// polled once a second for up to 15 seconds.
				for (int i = 0; i < 15 && sent == null; i++) {
					device.Run ("wait 1000");
					try {
						sent = XDocument.Load (servers.DataFile).Descendants ().Where (e => e.Name.LocalName == "evntRecord")
							.LastOrDefault (e => e.Elements ().Any (x => x.Value == "Driver Confrimed Route") && e.Elements ().Any (x => x.Value == "T300"));
					} catch (System.Xml.XmlException) { } // the service is writing it
				}
				Assert.NotNull (sent);
				// The recorded event carries route 2, the Full operation and ECH as 1.
				Assert.Equal ("2 Full 1", string.Join (" ", new[] { "routeId", "Ops", "ech" }.Select (n => sent.Elements ().Single (x => x.Name.LocalName == n).Value)));
				Assert.Contains ("[dialog] Logout? \"Would You Like to Logout?\" [No] [Yes]", device.Run ("back"));
			}
		}

		[Fact]
		public void MainMapTab_MovesMyPosMarker_OnlyWhileShown ()
		{
			using (var device = Session.LoggedIn (servers)) {
				device.Run ("tap btnGps");
				var shown = device.Run ("gps 44.001 -79.45 5");
				Assert.Contains ("[map] marker My Pos lat/lng: (44.001,-79.45) hue 180", shown);
				Assert.Contains ("MapView normal camera lat/lng: (44.001,-79.45) zoom 15 markers [My Pos", device.Screen);
				device.Run ("tap btnStatus");
				// With the status tab shown, fixes no longer update the map.
				Assert.DoesNotContain ("[map]", device.Run ("gps 44.002 -79.45 5"));
			}
		}

		[Fact]
		public void MapDisplay_LoadsPage_ThenCreatesMap ()
		{
			using (var device = new Device (Session.NewStorage ())) {
				device.Run ("start MapDisplay");
				Assert.Contains ("WebView webView file:///android_asset/MapView.html", device.Screen);
				// The map is created only after the page has had time to load.
				Assert.Contains ("[web] createMap(597,261)", device.Run ("wait 1500"));
			}
		}

		[Fact]
		public void TestMap_ShowsBothMarkers_CentredOnVimyRidge ()
		{
			using (var device = new Device (Session.NewStorage ())) {
				device.Run ("start TestMap");
				Assert.Contains ("MapView satellite camera lat/lng: (50.379444,2.773611) zoom 15 markers [Vimy Ridge lat/lng: (50.379444,2.773611) hue 180; Passchendaele lat/lng: (50.897778,3.013333)]", device.Screen);
			}
		}
	}
}
