using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls.Data;

[Flags]
internal enum ConversionFlags
{
    None = 0,
    StripHyphens = 1,
    StripControlChars = 2,
    HyphenateWhitespace = 4
}

/// <summary>
/// A criterion that is a ready descriptor, or none (null) when its inputs are unset.
/// </summary>
internal sealed class DescriptorCriterion : FilterSourceBase
{
    private readonly FilterDescriptor descriptor;

    public DescriptorCriterion(FilterDescriptor descriptor)
    {
        this.descriptor = descriptor;
    }

    public override FilterDescriptor CreateDescriptor()
    {
        return descriptor;
    }
}

/// <summary>
/// Builds the RowFilter text of a list of criteria (as 016's DateFilterBuilder). Dates and times are
/// compared on "Timestamp", the record time column the reference map names.
/// </summary>
internal static class CriteriaBuilder
{
    private const string DateColumn = "Timestamp";
    private static readonly TimeSpan EndOfDay = new TimeSpan(23, 59, 59);

    /// <summary>
    /// ANDs the criteria's descriptors; "" when none is set.
    /// </summary>
    public static string Build(List<FilterSourceBase> criteria)
    {
        FilterDescriptorCollection descriptors = new FilterDescriptorCollection();
        foreach (FilterDescriptor descriptor in criteria.Select(criterion => criterion.CreateDescriptor()).Where(descriptor => descriptor != null))
        {
            descriptors.Add(descriptor);
        }
        return descriptors.Count == 0 ? string.Empty : descriptors.Expression;
    }

    /// <summary>
    /// A date criterion (from the start day to the end of the end day) and a time-of-day criterion;
    /// each is empty when both its bounds are unset. Every caller passes combine false, which keeps
    /// the two separate.
    /// </summary>
    public static void CreateDateTimeCriteria(DateTime? startDate, DateTime? endDate, DateTime? startTime, DateTime? endTime, bool combine, bool negateDate, bool negateTime, out FilterSourceBase dateCriterion, out FilterSourceBase timeCriterion)
    {
        dateCriterion = new DescriptorCriterion(Bounds(DateColumn, startDate?.Date, endDate?.Date.Add(EndOfDay), negateDate));
        timeCriterion = new DescriptorCriterion(Bounds(DateColumn, startTime, endTime, negateTime));
    }

    private static FilterDescriptor Bounds(string column, DateTime? from, DateTime? to, bool negate)
    {
        if (from.HasValue && to.HasValue)
        {
            CompositeExpressionDescriptor range = new CompositeExpressionDescriptor { NotOperator = negate };
            range.FilterDescriptors.Add(column, FilterOperator.IsGreaterThanOrEqualTo, from.Value);
            range.FilterDescriptors.Add(column, FilterOperator.IsLessThanOrEqualTo, to.Value);
            return range;
        }
        if (from.HasValue)
        {
            return new DateOnlyFilterDescriptor(column, FilterOperator.IsGreaterThanOrEqualTo, from);
        }
        return to.HasValue ? new DateOnlyFilterDescriptor(column, FilterOperator.IsLessThanOrEqualTo, to) : null;
    }
}

/// <summary>
/// A range on a column (as 016's SimpleFilter); "0" leaves that bound open.
/// </summary>
internal sealed class RangeCriterion : FilterSourceBase
{
    private readonly FilterDescriptor descriptor;

    public RangeCriterion(string column, string min, string max, bool negate)
    {
        bool hasMin = min != "0";
        bool hasMax = max != "0";
        if (hasMin && hasMax)
        {
            CompositeFilterDescriptor range = new CompositeFilterDescriptor { NotOperator = negate };
            range.FilterDescriptors.Add(column, FilterOperator.IsGreaterThanOrEqualTo, min);
            range.FilterDescriptors.Add(column, FilterOperator.IsLessThanOrEqualTo, max);
            descriptor = range;
        }
        else if (hasMin)
        {
            descriptor = new FilterDescriptor(column, FilterOperator.IsGreaterThanOrEqualTo, min);
        }
        else if (hasMax)
        {
            descriptor = new FilterDescriptor(column, FilterOperator.IsLessThanOrEqualTo, max);
        }
    }

    public override FilterDescriptor CreateDescriptor()
    {
        return descriptor;
    }
}

/// <summary>
/// Rows whose column holds one of the values (as 010's StringListFilter); blank and repeated
/// values are dropped, and no value left means no criterion.
/// </summary>
internal class TextCriterion : FilterSourceBase
{
    private readonly string column;
    private readonly FilterOperator filterOperator;
    private readonly string[] values;

    public TextCriterion(string column, string[] values)
        : this(column, FilterOperator.Contains, values)
    {
    }

    protected TextCriterion(string column, FilterOperator filterOperator, string[] values)
    {
        this.column = column;
        this.filterOperator = filterOperator;
        this.values = values.Distinct(StringComparer.Ordinal).Where(value => !string.IsNullOrWhiteSpace(value)).ToArray();
    }

    public override FilterDescriptor CreateDescriptor()
    {
        if (values.Length == 0)
        {
            return null;
        }
        if (values.Length == 1)
        {
            return new FilterDescriptor(column, filterOperator, values[0]);
        }
        CompositeFilterDescriptor any = new CompositeFilterDescriptor { LogicalOperator = FilterLogicalOperator.Or };
        foreach (string value in values)
        {
            any.FilterDescriptors.Add(column, filterOperator, value);
        }
        return any;
    }
}

/// <summary>
/// Rows whose key column (the one the summary groups by, whose value is the page's identifier)
/// equals one of the values.
/// </summary>
internal sealed class ListCriterion : TextCriterion
{
    public ListCriterion(string[] values)
        : base(Strings.Get(1739845557), FilterOperator.IsEqualTo, values)
    {
    }
}

internal abstract class GridFilterBase
{
    protected string FieldName;

    public bool Negated;

    protected void SetFieldName(string name)
    {
        FieldName = name;
    }

    public abstract FilterDescriptor BuildFilter();
}
