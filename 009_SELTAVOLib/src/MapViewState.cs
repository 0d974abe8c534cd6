using System;
using System.Data;
using Telerik.WinControls.UI;

internal enum LoadState
{
    None,
    Criteria,
    Area
}

/// <summary>
/// What one page of the main window holds: its data source and tables, the map and grids built on
/// first show, the criteria asked for (Period, SearchText) and applied (Mode, FilterText), and the
/// filter inputs. SortKey is the page's error text ("" when the page has data); IsBusy is true
/// while grid row events are handled.
/// </summary>
internal sealed class MapViewState
{
    public MapViewState(FlagSourceBase source)
    {
        Source = source;
        Table = source.Table;
    }

    public FlagSourceBase Source;
    public DataTable Table;
    public DataTable FilteredTable;
    public RadMap Map;
    public MapLayer BaseLayer;
    public MapLayer PinLayer;
    public MapLayer RegionLayer;
    public RadPageView Tabs;
    public RadPageViewPage MapPage;
    public RadPageViewPage GridPage;
    public RadGridView SummaryGrid;
    public RadGridView DetailGrid;
    public RadGridView LookupGrid;
    public string ValueColumnName;
    public string LabelColumnName;
    public LoadState Mode = LoadState.None;
    public LoadState Period = LoadState.Criteria;
    public string SearchText = string.Empty;
    public string FilterText;
    public string DefaultLabel;
    public string SortKey = string.Empty;
    public MapPin SelectedPin;
    public bool IsBusy;
    public DateTime? StartDate;
    public DateTime? EndDate;
    public DateTime? MinDate;
    public DateTime? MaxDate;
    public decimal MinValue;
    public decimal MaxValue;
    public string GroupKey;
    public string Note;

    /// <summary>
    /// True when the row has a location: a latitude that is set and not zero, as LoadFolder keeps
    /// files by.
    /// </summary>
    public bool IsNonZero(DataRow row)
    {
        return row != null && !row.IsNull(ValueColumnName) && (double)row[ValueColumnName] != 0d;
    }
}

internal static class RowEnumerator
{
    public static System.Collections.Generic.IEnumerable<DataRow> Rows(DataTable table)
    {
        foreach (DataRow row in table.Rows)
        {
            yield return row;
        }
    }

    /// <summary>
    /// The sheet name ExcelExport gives the table.
    /// </summary>
    public static void SetTableName(DataTable table, string name)
    {
        table.ExtendedProperties[Strings.Get(1739839471)] = name;
    }

    /// <summary>
    /// Marks a column to be exported as date and time.
    /// </summary>
    public static void MarkAsDateTime(DataTable table, string column)
    {
        DateColumns.MarkAsDateTime(table.Columns[column]);
    }
}

internal sealed class RowGroup<T1, T2, T3>
{
    private readonly T1 first;
    private readonly T2 second;
    private readonly T3 third;

    public RowGroup(T1 first, T2 second, T3 third)
    {
        this.first = first;
        this.second = second;
        this.third = third;
    }

    public T1 GetFirst()
    {
        return first;
    }

    public T2 GetSecond()
    {
        return second;
    }

    public T3 GetThird()
    {
        return third;
    }
}
