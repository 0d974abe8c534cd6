// Stand-in for System.Device.Location (Mono does not ship it): written from this repository's calls.
using System;

namespace System.Device.Location
{
	/// <summary>A point on the Earth in degrees.</summary>
	public class GeoCoordinate
	{
		const double EarthRadiusMetres = 6376500.0;

		readonly double latitude, longitude;

		public GeoCoordinate(double latitude, double longitude)
		{
			this.latitude = latitude;
			this.longitude = longitude;
		}

		/// <summary>The great-circle distance to another point in metres (haversine formula).</summary>
		public double GetDistanceTo(GeoCoordinate other)
		{
			double lat1 = latitude * Math.PI / 180, lat2 = other.latitude * Math.PI / 180;
			double dLat = lat2 - lat1, dLng = (other.longitude - longitude) * Math.PI / 180;
			double h = Math.Pow(Math.Sin(dLat / 2), 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Pow(Math.Sin(dLng / 2), 2);
			return EarthRadiusMetres * 2 * Math.Atan2(Math.Sqrt(h), Math.Sqrt(1 - h));
		}
	}
}
