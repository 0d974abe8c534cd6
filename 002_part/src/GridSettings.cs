/// <summary>
/// The options GridSetup applies to a grid.
/// </summary>
internal sealed class GridSettings
{
    public bool ReadOnly = true;
    public bool EnableFiltering = true;
    public bool ShowFilteringRow;
    public bool EnableGrouping;
    public bool ShowGroupPanel;
    public bool MultiSelect = true;

    /// <summary>The standard read-only grid: filtering through the header buttons.</summary>
    public static readonly GridSettings Default = new GridSettings();

    public static string defaultThemeName = string.Empty;
}
