using Telerik.WinControls.UI;

/// <summary>
/// Applies the standard read-only grid options (and theme).
/// </summary>
internal static class GridSetup
{
    public static void Apply(RadGridView grid, GridSettings settings)
    {
        grid.ReadOnly = settings.ReadOnly;
        grid.AllowAddNewRow = false;
        grid.EnableFiltering = settings.EnableFiltering;
        grid.ShowFilteringRow = settings.ShowFilteringRow;
        grid.EnableGrouping = settings.EnableGrouping;
        grid.ShowGroupPanel = settings.ShowGroupPanel;
        grid.MultiSelect = settings.MultiSelect;
    }

    public static void RadGridViewConfigInitial(RadGridView grid, string theme)
    {
        Apply(grid, GridSettings.Default);
        grid.ThemeName = theme;
    }
}
