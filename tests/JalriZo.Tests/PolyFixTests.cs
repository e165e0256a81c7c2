/*
 * Checks that polyFix.fixRotation orders and orients a list of LatLong rings, and that
 * globe.distance returns metres. Rings are compared as joined point strings, so both vertex order
 * and start point must match. A ring nested in another comes out after its container, with the
 * container counter-clockwise and the inner ring clockwise. Rings that nest in nothing keep their
 * order and rotation.
 */
using System.Collections.Generic;
using System.Linq;
using NorleRio;
using Xunit;

public class PolyFixTests
{
	// (lat, lon) pairs; lon is x, lat is y
	static List<LatLong> Ring(params double[] v) => Enumerable.Range(0, v.Length / 2).Select(i => new LatLong(v[2 * i], v[2 * i + 1])).ToList();
	static List<LatLong> Rev(List<LatLong> r) => Enumerable.Reverse(r).ToList();
	static string S(List<LatLong> r) => string.Join(" ", r);

	// clockwise seen with north up
	static readonly List<LatLong> OuterCw = Ring(10, 10, 20, 10, 20, 20, 10, 20);
	// counter-clockwise (positive signed area)
	static readonly List<LatLong> InnerCcw = Ring(12, 12, 12, 14, 14, 14, 14, 12);

	[Fact]
	public void NestedRing_FollowsItsContainer_ContainerCcw_InnerCw()
	{
		// Both rotations of the input give the same output, and the inner ring is passed first, so
		// the result order comes from nesting rather than input order.
		foreach (var (outer, inner) in new[] { (OuterCw, InnerCcw), (Rev(OuterCw), Rev(InnerCcw)) })
		{
			var res = polyFix.fixRotation(new List<List<LatLong>> { inner, outer });
			Assert.Equal(new[] { S(Rev(OuterCw)), S(Rev(InnerCcw)) }, res.Select(S));
		}
	}

	[Fact]
	public void RingWithOneVertexOutside_StillCountsAsInside()
	{
		var inner = Ring(12, 12, 12, 14, 14, 14, 25, 12);
		var res = polyFix.fixRotation(new List<List<LatLong>> { inner, OuterCw });
		Assert.Equal(new[] { S(Rev(OuterCw)), S(Rev(inner)) }, res.Select(S));
	}

	[Fact]
	public void SeparateRings_KeepInputOrderAndRotation()
	{
		var a = OuterCw;
		var b = Ring(30, 30, 30, 32, 32, 32, 32, 30);
		var res = polyFix.fixRotation(new List<List<LatLong>> { a, b });
		Assert.Equal(new[] { S(a), S(b) }, res.Select(S));
		// c lies within the box of the triangle's diagonal edge, but outside the triangle
		var c = Ring(12, 15, 12, 17, 14, 17, 14, 15);
		// In x, y terms the triangle lies above the line y = x, while c, for example the point at
		// lon 15, lat 12, lies below it.
		var tri = Ring(20, 20, 10, 10, 20, 10);
		res = polyFix.fixRotation(new List<List<LatLong>> { c, tri });
		Assert.Equal(new[] { S(c), S(tri) }, res.Select(S));
	}

	[Fact]
	public void SingleRing_ReturnedAsIs_EmptyGivesEmpty()
	{
		Assert.Same(OuterCw, polyFix.fixRotation(new List<List<LatLong>> { OuterCw }).Single());
		Assert.Empty(polyFix.fixRotation(new List<List<LatLong>>()));
	}

	[Fact]
	public void GlobeDistance_OneDegreeOfLatitudeInMetres()
	{
		// The expected value equals 6,371,000 × π / 180.
		Assert.Equal(111194.93, globe.distance(45, -75, 46, -75), 2);
		Assert.Equal(0, globe.distance(43.9, -79.45, 43.9, -79.45));
	}
}
