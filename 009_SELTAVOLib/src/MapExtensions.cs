/*
 * Sets up a Telerik RadMap with a single Bing REST provider, captures the map as a bitmap, and
 * brings a fixed default rectangle into view.
 */
using System;
using System.Drawing;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Map;
using Telerik.WinControls.UI.Map.Bing;

internal static class MapExtensions
{
    /// <summary>
    /// Public static field shared by every map; FocusDefaultArea shows whatever it currently holds.
    /// </summary>
    public static RectangleG DefaultBounds = new RectangleG(37.5, 68.1167, 6.75, 97.4167);

    public static void ConfigureMap(this RadMap rm)
    {
        rm.ShowSearchBar = false;
        rm.ShowMiniMap = false;
        rm.ShowLegend = false;
        BingRestMapProvider bingRestMapProvider = new BingRestMapProvider();
        bingRestMapProvider.UseSession = true;
        bingRestMapProvider.BingKey = Strings.Get(1739846442);
        // Tiles are cached in a folder under the system temp path; GetTempPath ends with a
        // separator, so plain concatenation places the folder inside it.
        bingRestMapProvider.CacheProvider = new LocalFileCacheProvider(System.IO.Path.GetTempPath() + Strings.Get(1739846309));
        bingRestMapProvider.ImagerySet = ImagerySet.Road;
        // Max zoom is set to 20 only once the provider reports that initialization is complete.
        bingRestMapProvider.InitializationComplete += delegate (object s, EventArgs args)
        {
            ((BingRestMapProvider)s).MaxZoomLevel = 20;
        };
        rm.Providers.Add(bingRestMapProvider);
    }

    public static Bitmap CaptureBitmap(this RadMap rm)
    {
        return rm.MapElement.GetAsBitmap(Brushes.Red, 0f, new SizeF(1f, 1f));
    }

    public static void FocusDefaultArea(this RadMap rm)
    {
        rm.MapElement.BringIntoView(DefaultBounds);
    }
}
