using Telerik.WinControls.UI;

/// <summary>
/// Grid options for ApplyGridSettings. Default: a read-only result grid, sorted and filtered from
/// the header buttons.
/// </summary>
internal sealed class GridSettings
{
    public static GridSettings Default = new GridSettings();

    public bool AllowAddNewRow;
    public bool AllowCellContextMenu = true;
    public bool AllowColumnHeaderContextMenu = true;
    public bool AllowColumnChooser = true;
    public bool AllowColumnReorder = true;
    public bool AllowRowResize;
    public bool EnableAlternatingRowColor = true;
    public bool EnableFiltering = true;
    public bool EnableGrouping;
    public bool EnableSorting = true;
    public bool MultiSelect = true;
    public bool ReadOnly = true;
    public GridViewSelectionMode SelectionMode = GridViewSelectionMode.FullRowSelect;
    public bool ShowFilteringRow;
    public bool ShowHeaderCellButtons = true;
    public bool ShowRowHeaderColumn;
}
