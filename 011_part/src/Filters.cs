using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Telerik.WinControls.Data;

/// <summary>
/// A condition of an analysis query, handed on as a filter descriptor; null means inactive.
/// </summary>
internal abstract class FilterBase
{
    public abstract FilterDescriptor CreateFilterDescriptor();
}

/// <summary>
/// Bounds on the record time; a null bound is open. Dates are compared as SQLite's date text.
/// </summary>
internal sealed class DateRangeFilter : FilterBase
{
    private readonly DateTime? start;
    private readonly DateTime? end;

    public DateRangeFilter(DateTime? start, DateTime? end)
    {
        this.start = start;
        this.end = end;
    }

    public override FilterDescriptor CreateFilterDescriptor()
    {
        CompositeFilterDescriptor range = new CompositeFilterDescriptor();
        if (start.HasValue)
        {
            range.FilterDescriptors.Add(ResourceStrings.TimeColumn, FilterOperator.IsGreaterThanOrEqualTo, Text(start.Value));
        }
        if (end.HasValue)
        {
            range.FilterDescriptors.Add(ResourceStrings.TimeColumn, FilterOperator.IsLessThanOrEqualTo, Text(end.Value));
        }
        return range.FilterDescriptors.Count == 0 ? null : range;
    }

    private static string Text(DateTime value) => value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
}

/// <summary>
/// A numeric range on one column; a bound of "0" is unset, and with both unset the filter is
/// inactive. Inverted keeps the values outside the range.
/// </summary>
internal sealed class ComparisonFilter : FilterBase
{
    private readonly string column;
    private readonly string min;
    private readonly string max;
    private readonly bool inverted;

    public ComparisonFilter(string column, string min, string max, bool inverted)
    {
        this.column = column;
        this.min = min;
        this.max = max;
        this.inverted = inverted;
    }

    public override FilterDescriptor CreateFilterDescriptor()
    {
        CompositeFilterDescriptor range = new CompositeFilterDescriptor() { NotOperator = inverted };
        if (min != "0")
        {
            range.FilterDescriptors.Add(column, FilterOperator.IsGreaterThanOrEqualTo, int.Parse(min, CultureInfo.InvariantCulture));
        }
        if (max != "0")
        {
            range.FilterDescriptors.Add(column, FilterOperator.IsLessThanOrEqualTo, int.Parse(max, CultureInfo.InvariantCulture));
        }
        return range.FilterDescriptors.Count == 0 ? null : range;
    }
}

internal static class FilterFormatter
{
    /// <summary>The active filters' conditions joined with AND; empty when none is active.</summary>
    public static string Format(List<FilterBase> filters)
    {
        return string.Join(" AND ", filters
            .Select(filter => filter.CreateFilterDescriptor()?.Expression)
            .Where(expression => !string.IsNullOrEmpty(expression))
            .Select(expression => "(" + expression + ")"));
    }
}
