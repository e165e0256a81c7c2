using System.Collections.Generic;
using Android.Locations;
using OsmSharp.Math.Geo;

namespace JalriZo
{
	/// <summary>
	/// Follows the current route's waypoints (Connections.Router).
	/// </summary>
	public class RouteTracker
	{
		public List<GeoCoordinate> WayPoints = new List<GeoCoordinate> ();

		public void ProcessLocation (Location location)
		{
		}
	}
}
