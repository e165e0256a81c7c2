using System;
using System.Collections.Generic;
using Android.Locations;
using OsmSharp.Math.Geo;
using JalriZo.WebService;

namespace JalriZo
{
	/// <summary>
	/// Follows the current route's waypoints (Connections.Router).
	/// </summary>
	public class RouteTracker
	{
		/// <summary>A waypoint is reached within this many metres of a fix.</summary>
		public const double ReachRadius = 50;

		public List<GeoCoordinate> WayPoints = new List<GeoCoordinate> ();

		/// <summary>
		/// Measures the fix against the waypoint whose Order is Connections.nextWaypoint; on reaching it,
		/// marks it done, moves nextWaypoint to the next one in array order and queues a message.
		/// After the last, queues route complete and stops routing.
		/// </summary>
		public void ProcessLocation (Location location)
		{
			Route route = Connections.CurrentRoute;
			int i = route == null ? -1 : Array.FindIndex (route.WayPoints, w => w.Order == Connections.nextWaypoint && !w.done);
			if (i < 0 || i >= WayPoints.Count)
				return;
			if (NorleRio.globe.distance (location.Latitude, location.Longitude, WayPoints [i].Latitude, WayPoints [i].Longitude) > ReachRadius)
				return;
			route.WayPoints [i].done = true;
			Connections.Messages.Add (string.Format ("Waypoint {0} reached", route.WayPoints [i].Name));
			if (i + 1 < route.WayPoints.Length) {
				Connections.nextWaypoint = route.WayPoints [i + 1].Order;
			} else {
				Connections.Messages.Add ("Route complete");
				Connections.StartRouting = false;
			}
		}
	}
}
