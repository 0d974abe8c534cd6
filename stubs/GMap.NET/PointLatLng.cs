// Stand-in for the map library (not served by any registry): written from this repository's calls.
using System;

namespace GMap.NET
{
	/// <summary>
	/// A latitude/longitude pair. Two points are equal when both coordinates are equal, so
	/// Distinct and Contains treat repeated coordinates as one point.
	/// </summary>
	public struct PointLatLng : IEquatable<PointLatLng>
	{
		public PointLatLng(double lat, double lng)
		{
			Lat = lat;
			Lng = lng;
		}

		public double Lat { get; }

		public double Lng { get; }

		public bool Equals(PointLatLng other) => Lat.Equals(other.Lat) && Lng.Equals(other.Lng);

		public override bool Equals(object obj) => obj is PointLatLng other && Equals(other);

		public override int GetHashCode() => Lat.GetHashCode() * 397 ^ Lng.GetHashCode();

		public static bool operator ==(PointLatLng a, PointLatLng b) => a.Equals(b);

		public static bool operator !=(PointLatLng a, PointLatLng b) => !a.Equals(b);
	}
}
