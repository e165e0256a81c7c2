/*
 * Sorts a set of polygon rings into outer boundaries and holes and gives them opposite windings:
 * each ring found inside another is made clockwise and its container counter-clockwise.
 * fixRotation wraps each ring in InPoly, tests every ordered pair with isInside, which uses a
 * tolerant ray-casting point test, and rebuilds the list with each outer ring followed by its
 * holes, then any rings never matched. Reversal acts on InPoly's copies of the point lists, so the
 * caller's lists keep their order but the LatLong objects are shared. globe adds a great-circle
 * distance in meters.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorleRio
{
    public class LatLong
    {

        public LatLong()
        {
        }

        public LatLong(double latitude, double longitude)
        {
            this.Latitude = latitude;
            this.Longitude = longitude;
        }

        public override string ToString()
        {
            return this.Latitude.ToString() + ", " + this.Longitude.ToString();
        }

        public double? Latitude { get; set; }
        public double? Longitude { get; set; }

    }

    public static class polyFix
    {
        public static List<List<LatLong>> fixRotation(List<List<LatLong>> polygon)
        {
            List<List<LatLong>> newPoly = new List<List<LatLong>>();
            // A single ring is returned unchanged and an empty input gives an empty list; no
            // winding is touched in either case.
            if (polygon.Count > 1)
            {
                List<InPoly> polys = new List<InPoly>();
                foreach (var item in polygon)
                {
                    polys.Add(new InPoly(item));
                }
                Dictionary<int, List<int>> insideItems = new Dictionary<int, List<int>>();
                List<int> checkedItems = new List<int>();
                for (int itemMain = 0; itemMain < polys.Count; itemMain++)
                {
                    for (int itemSub = 0; itemSub < polys.Count; itemSub++)
                    {
                        // checkedItems stops a ring from being claimed as a hole once it has
                        // already been used as a hole or a container.
                        if (itemSub != itemMain && polys[itemSub].isInside(polys[itemMain]) && !checkedItems.Contains(itemSub))
                        {
                            checkedItems.Add(itemSub);
                            if (!checkedItems.Contains(itemMain))
                            {
                                checkedItems.Add(itemMain);
                                insideItems.Add(itemMain, new List<int>());
                                if (polys[itemMain].isClockWise)
                                    polys[itemMain].reversePoints();
                            }
                            insideItems[itemMain].Add(itemSub);
                            if (!polys[itemSub].isClockWise)
                                polys[itemSub].reversePoints();
                        }
                    }
                }
                // The list is reused to record which rings have been written, so the last loop can
                // append the rest in input order.
                checkedItems.Clear();
                // Groups come out in the dictionary's enumeration order, each container
                // immediately followed by its holes in the order they were found.
                foreach (KeyValuePair<int, List<int>> itemOut in insideItems)
                {
                    checkedItems.Add(itemOut.Key);
                    newPoly.Add(polys[itemOut.Key].thePoints);
                    foreach (int itemIn in itemOut.Value)
                    {
                        checkedItems.Add(itemIn);
                        newPoly.Add(polys[itemIn].thePoints);
                    }
                }
                for (int itemMain = 0; itemMain < polys.Count; itemMain++)
                {
                    if (!checkedItems.Contains(itemMain))
                    {
                        newPoly.Add(polys[itemMain].thePoints);
                    }

                }
            }
            else if (polygon.Count == 1)
                newPoly.Add(polygon[0]);
            return newPoly;
        }
    }

    class InPoly
    {
        List<Point> polyPoints = new List<Point>();
        public List<LatLong> thePoints;

        class Point
        {
            public double lat;
            public double lon;
            public Point()
            {
            }
            public Point(double plat, double plon)
            {
                lat = plat;
                lon = plon;
            }
        }

        public InPoly(List<LatLong> points)
        {
            thePoints = new List<LatLong>(points);
            foreach (LatLong pointx in points)
            {
                AddPoint(pointx.Latitude ?? double.NaN, pointx.Longitude ?? double.NaN);
            }
        }

        // Shoelace signed area with longitude as x and latitude as y; negative means clockwise
        public bool isClockWise
        {
            get
            {
                double area = 0;
                for (int i = 0; i < thePoints.Count; i++)
                {
                    // The modulo wraps the last vertex back to the first, closing the ring;
                    // missing coordinates count as 0 here.
                    LatLong a = thePoints[i], b = thePoints[(i + 1) % thePoints.Count];
                    // Example with (lon, lat) corners (0,0), (1,0), (1,1), (0,1): the terms are 0,
                    // 1, 1, 0, the sum 2 is positive, so the ring is counter-clockwise.
                    area += (a.Longitude ?? 0.0) * (b.Latitude ?? 0.0) - (b.Longitude ?? 0.0) * (a.Latitude ?? 0.0);
                }
                return area < 0;
            }
        }

        public void reversePoints()
        {
            thePoints.Reverse();
            // Both lists are reversed together so the area test and the containment test keep
            // seeing the same order.
            polyPoints.Reverse();
        }

        // Serially adds point of polygon in clock-wise or counter clock-wise
        public void AddPoint(double lat, double lon)
        {
            // Points with a missing latitude or longitude (NaN) are dropped.
            if (!double.IsNaN(lat) && !double.IsNaN(lon))
            {
                polyPoints.Add(new InPoly.Point(lat, lon));
            }

        }
        // Return true if the vertices of this polygon lie inside polygon p, allowing a few outside
        public bool isInside(InPoly p)
        {
            bool isIn = true;
            int outCnt = 0;
            // Allowed outliers are about 1% of the vertices, at least 1 and at most 5: 30 points
            // allow 1, 340 allow 3, 800 allow 5.
            int tolerance = (int)Math.Round(this.polyPoints.Count / 100.0);
            if (tolerance == 0)
                tolerance = 1;//as we will not tolerate 0
            tolerance = Math.Min(tolerance, 5);

            for (int i = 0; i < polyPoints.Count; i++)
            {
                if (p.pointInPolygon(polyPoints[i]) == false)
                {
                    // More than tolerance outside vertices fails; a ring with no usable points
                    // passes.
                    if (++outCnt > tolerance)
                    {
                        isIn = false;
                        break;
                    }
                }
            }
            return isIn;
        }


        // Return true if the given point lies inside the polygon
        private bool pointInPolygon(Point p)
        {
            //if point is a part of the polygon
            if (polyPoints.Contains(p)) return true;

            int N = polyPoints.Count;
            bool counter = false;
            double xints;
            double p1lat, p1lon;
            /* Let determine if p lies strictly within the polygon */
            for (int i = 0; i < N; i++)
            {
                Point p1, p2;
                if (i == 0)
                {
                    p1 = polyPoints[N - 1];
                    p2 = polyPoints[0];
                }
                else
                {
                    p1 = polyPoints[i - 1];
                    p2 = polyPoints[i];
                }

                // A point on an edge (in its bounding box and on its line) counts as inside. This
                // on-edge test is done before the ray cast.
                if (p.lat <= Math.Max(p1.lat, p2.lat) && p.lat >= Math.Min(p1.lat, p2.lat) && p.lon <= Math.Max(p1.lon, p2.lon) && p.lon >= Math.Min(p1.lon, p2.lon)
                    && (p2.lat - p1.lat) * (p.lon - p1.lon) == (p.lat - p1.lat) * (p2.lon - p1.lon))
                {
                    return true;
                }
            }

            counter = false;
            p1lat = polyPoints[0].lat;
            p1lon = polyPoints[0].lon;

            // Ray cast over every edge: i runs to N so that polyPoints[i % N] wraps and the last
            // edge, from the final vertex back to the first, is tested.
            for (int i = 0; i <= N; i++)
            {
                double p2lat = polyPoints[(i % N)].lat;
                double p2lon = polyPoints[(i % N)].lon;
                // Longitude spans are half-open (above the minimum, up to the maximum), so a
                // vertex shared by two edges toggles the count once, not twice.
                if (p.lon > Math.Min(p1lon, p2lon))
                {
                    if (p.lon <= Math.Max(p1lon, p2lon))
                    {
                        if (p.lat <= Math.Max(p1lat, p2lat))
                        {
                            xints = 0;
                            if (p1lon != p2lon)
                                xints = (p.lon - p1lon) * (p2lat - p1lat) / (p2lon - p1lon) + p1lat;

                            if (p1lat == p2lat || p.lat <= xints)
                            {
                                counter = !counter;
                            }
                        }
                    }
                }
                p1lat = p2lat;
                p1lon = p2lon;
            }
            return counter;
        }
    }

    public static class globe
    {
        //Meters
        public static double distance(double lat1, double lon1, double lat2, double lon2)
        {
            double theta = lon1 - lon2;
            // Spherical law of cosines; Math.Min keeps rounding just above 1 from making Acos
            // return NaN, which can happen for equal points.
            double dist = Math.Acos(Math.Min(1.0, Math.Sin(deg2rad(lat1)) * Math.Sin(deg2rad(lat2)) + Math.Cos(deg2rad(lat1)) * Math.Cos(deg2rad(lat2)) * Math.Cos(deg2rad(theta))));
            // The central angle in degrees is scaled by a fixed meters-per-degree factor: two
            // points 1 degree of latitude apart on one meridian give 111194.93.
            dist = rad2deg(dist) * 111194.93;
            return dist;
        }


        /*Converting decimal degrees to radians*/

        public static double deg2rad(double deg)
        {
            return (deg * Math.PI / 180.0);
        }

        /*Converting radians to decimal degrees*/

        public static double rad2deg(double rad)
        {
            return (rad * 180.0 / Math.PI);

        }
    }
}
