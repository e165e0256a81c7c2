// Stands in for the OsmSharp 4 types the app uses (OsmSharp, OsmSharp.Routing, OsmSharp.UI packages): GeoCoordinate, PointF2D, Meter,
// and one empty type in each namespace that is imported but not used.
namespace OsmSharp.Math.Primitives
{
	public class PointF2D { }
}

namespace OsmSharp.Math.Geo
{
	public class GeoCoordinate : OsmSharp.Math.Primitives.PointF2D
	{
		public GeoCoordinate (double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
		public double Latitude { get; }
		public double Longitude { get; }
	}
}

namespace OsmSharp.Units.Distance
{
	public class Meter
	{
		public static implicit operator Meter (double value) => new Meter ();
	}
}

namespace OsmSharp.Routing.CH.PreProcessing { public class CHPreProcessor { } }
namespace OsmSharp.UI.Map.Layers { public class LayerTile { } }
namespace OsmSharp.UI.Renderer { public class Renderer2D { } }
