// Stands in for the OsmSharp 4 types the app uses (OsmSharp, OsmSharp.Routing, OsmSharp.UI packages): GeoCoordinate, PointF2D, Meter,
// and one empty type in each namespace that is imported but not used.
namespace OsmSharp.Math.Primitives
{
	public class PointF2D { }
}

namespace OsmSharp.Math.Geo
{
	using OsmSharp.Units.Distance;

	public class GeoCoordinate : OsmSharp.Math.Primitives.PointF2D
	{
		public GeoCoordinate (double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; }
		public double Longitude { get; }

		// Great-circle (haversine) distance on a sphere of radius 6371 km.
		public Meter DistanceReal (GeoCoordinate point)
		{
			double r = System.Math.PI / 180, dLat = (point.Latitude - Latitude) * r, dLon = (point.Longitude - Longitude) * r;
			double a = System.Math.Pow (System.Math.Sin (dLat / 2), 2) + System.Math.Cos (Latitude * r) * System.Math.Cos (point.Latitude * r) * System.Math.Pow (System.Math.Sin (dLon / 2), 2);
			return 2 * 6371000 * System.Math.Atan2 (System.Math.Sqrt (a), System.Math.Sqrt (1 - a));
		}
	}
}

namespace OsmSharp.Units.Distance
{
	public class Meter
	{
		public Meter (double value) { Value = value; }
		public double Value { get; }
		public static implicit operator Meter (double value) => new Meter (value);
	}
}

namespace OsmSharp.Routing.CH.PreProcessing { public class CHPreProcessor { } }
namespace OsmSharp.UI.Map.Layers { public class LayerTile { } }
namespace OsmSharp.UI.Renderer { public class Renderer2D { } }
