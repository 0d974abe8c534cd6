using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;

/// <summary>
/// Prepares a map window's control: the designers leave MinZoom = MaxZoom = 2, so the zoom range is
/// widened here, the view starts on the whole world and the window's overlay is added. The forms
/// call it under five names.
/// </summary>
internal static class MapInitializer
{
    /// <summary>Every caller passes true for the last argument, and nothing tells what it switches.</summary>
    public static void Initialize(GMapControl map, GMapOverlay overlay, bool flag)
    {
        map.MapProvider = GMapProviders.GoogleMap;
        map.MinZoom = 2;
        map.MaxZoom = 18;
        map.Zoom = 2;
        map.Position = new PointLatLng(0, 0);
        map.Overlays.Add(overlay);
    }

    public static void AddMapControlToPanel(GMapControl map, GMapOverlay overlay, bool flag) => Initialize(map, overlay, flag);

    public static void PrepareMap(GMapControl map, GMapOverlay overlay, bool flag) => Initialize(map, overlay, flag);

    public static void SetPropertiesAndControls(GMapControl map, GMapOverlay overlay, bool flag) => Initialize(map, overlay, flag);

    public static void InitializeMap(GMapControl map, GMapOverlay overlay, bool flag) => Initialize(map, overlay, flag);
}
