// Stand-in for the map library (not served by any registry): written from this repository's calls.
namespace GMap.NET
{
	/// <summary>
	/// A latitude/longitude rectangle: (Lat, Lng) is the top-left corner, the bottom edge is
	/// Lat - HeightLat and the right edge is Lng + WidthLng.
	/// </summary>
	public struct RectLatLng
	{
		internal static readonly RectLatLng Empty = new RectLatLng();

		public RectLatLng(double lat, double lng, double widthLng, double heightLat)
		{
			Lat = lat;
			Lng = lng;
			WidthLng = widthLng;
			HeightLat = heightLat;
		}

		public double Lat { get; }

		public double Lng { get; }

		public double WidthLng { get; }

		public double HeightLat { get; }

		public bool IsEmpty => WidthLng == 0 && HeightLat == 0;

		/// <summary>The rectangle spanned by two corners given in any order.</summary>
		internal static RectLatLng FromCorners(PointLatLng a, PointLatLng b)
		{
			double top = System.Math.Max(a.Lat, b.Lat), left = System.Math.Min(a.Lng, b.Lng);
			return new RectLatLng(top, left, System.Math.Max(a.Lng, b.Lng) - left, top - System.Math.Min(a.Lat, b.Lat));
		}
	}

	/// <summary>A pixel position on the control.</summary>
	public struct GPoint
	{
		public GPoint(long x, long y)
		{
			X = x;
			Y = y;
		}

		public long X { get; }

		public long Y { get; }
	}

	public enum MouseWheelZoomType
	{
		MousePositionAndCenter,
	}

	/// <summary>Raised when the user has dragged out an area on the map.</summary>
	public delegate void SelectionChange(RectLatLng selection, bool zoomToFit);
}
