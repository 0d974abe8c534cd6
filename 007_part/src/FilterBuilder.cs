/*
 * Builds Telerik filter expressions for grid columns. BuildExpression joins the descriptors made
 * by a list of filter objects into one expression string. SplitDateFilters turns optional from and
 * to bounds for date and time into a Date column filter and a Time column filter: each present
 * bound sets a flag, and the combined flags select the case that decides which bounds go where.
 * Upper date limits reach the end of their day, and two-sided ranges go through CreateRange, which
 * can negate them.
 */
using System;
using System.Collections.Generic;
using Telerik.WinControls.Data;

internal static class FilterBuilder
{
    /// <summary>
    /// Added to a date-only upper bound so the last day is included: a To date of 5 March becomes 5
    /// March 23:59:59. A value such as 23:59:59.5 still falls outside.
    /// </summary>
    private static TimeSpan EndOfDay = new TimeSpan(23, 59, 59);

    public static string BuildExpression(List<BaseFilter> filters)
    {
        FilterDescriptorCollection descriptors = new FilterDescriptorCollection();
        for (int i = 0; i < filters.Count; i++)
        {
            FilterDescriptor descriptor = filters[i].CreateDescriptor();
            // Filters that yield no descriptor add nothing; if none yield one, an empty string is
            // returned instead of the collection's expression.
            if (descriptor != null)
            {
                descriptors.Add(descriptor);
            }
        }
        if (descriptors.Count == 0)
        {
            return string.Empty;
        }
        return descriptors.Expression;
    }

    public static void SplitDateFilters(DateTime? fromDate, DateTime? toDate, DateTime? fromTime, DateTime? toTime, bool combineDateAndTime, bool excludeDates, bool excludeTimes, out BaseFilter dateFilter, out BaseFilter timeFilter)
    {
        // Each case replaces only the filters it needs; the rest stay as created here with just
        // their column name. Combinations that have no case of their own fall to default and keep
        // both.
        dateFilter = new ColumnFilter("Date");
        timeFilter = new ColumnFilter("Time");
        DateParts parts = 0;
        if (fromDate.HasValue)
        {
            // Date bounds are cut to midnight, so any time part passed with them is dropped.
            fromDate = fromDate.Value.Date;
            parts |= DateParts.FromDate;
        }
        if (toDate.HasValue)
        {
            toDate = toDate.Value.Date;
            parts |= DateParts.ToDate;
        }
        if (fromTime.HasValue)
        {
            parts |= DateParts.FromTime;
        }
        if (toTime.HasValue)
        {
            parts |= DateParts.ToTime;
        }
        // The switch matches the numeric value of the combined flags against the DateFilterCase
        // members.
        switch ((DateFilterCase)parts)
        {
            default:
                return;
            case DateFilterCase.FromDate:
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsGreaterThanOrEqualTo, fromDate.Value));
                return;
            case DateFilterCase.ToDate:
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsLessThanOrEqualTo, toDate.Value.Add(EndOfDay)));
                return;
            case DateFilterCase.DateRange:
                dateFilter = new ColumnFilter("Date", CreateRange("Date", fromDate.Value, toDate.Value.Add(EndOfDay), excludeDates));
                return;
            case DateFilterCase.FromTime:
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsGreaterThanOrEqualTo, fromTime.Value));
                return;
            case DateFilterCase.FromDateFromTime:
                // Combining folds the start time into the start date and makes no Time filter: 5
                // March with 08:30 gives Date >= 5 March 08:30, so any hour on later days matches.
                // Without combining, the Time filter limits every day to 08:30 or later.
                if (combineDateAndTime)
                {
                    dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsGreaterThanOrEqualTo, fromDate.Value.Add(fromTime.Value.TimeOfDay)));
                    return;
                }
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsGreaterThanOrEqualTo, fromDate.Value));
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsGreaterThanOrEqualTo, fromTime.Value));
                return;
            // This pairing never combines, even when combineDateAndTime is set; the date keeps its
            // end-of-day limit.
            case DateFilterCase.ToDateFromTime:
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsLessThanOrEqualTo, toDate.Value.Add(EndOfDay)));
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsGreaterThanOrEqualTo, fromTime.Value));
                return;
            case DateFilterCase.DateRangeFromTime:
                dateFilter = new ColumnFilter("Date", CreateRange("Date", fromDate.Value, toDate.Value.Add(EndOfDay), excludeDates));
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsGreaterThanOrEqualTo, fromTime.Value));
                return;
            case DateFilterCase.ToTime:
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsLessThanOrEqualTo, toTime.Value));
                return;
            // This pairing is not combined either; both limits apply separately.
            case DateFilterCase.FromDateToTime:
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsGreaterThanOrEqualTo, fromDate.Value));
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsLessThanOrEqualTo, toTime.Value));
                return;
            case DateFilterCase.ToDateToTime:
                // Combined, 5 March with 17:00 gives Date <= 5 March 17:00 instead of the end of
                // that day.
                if (combineDateAndTime)
                {
                    dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsLessThanOrEqualTo, toDate.Value.Add(toTime.Value.TimeOfDay)));
                    return;
                }
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsLessThanOrEqualTo, toDate.Value.Add(EndOfDay)));
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsLessThanOrEqualTo, toTime.Value));
                return;
            case DateFilterCase.DateRangeToTime:
                dateFilter = new ColumnFilter("Date", CreateRange("Date", fromDate.Value, toDate.Value.Add(EndOfDay), excludeDates));
                timeFilter = new ColumnFilter("Time", new FilterDescriptor("Time", FilterOperator.IsLessThanOrEqualTo, toTime.Value));
                return;
            case DateFilterCase.TimeRange:
                // Time bounds are passed as the whole DateTime values given, while the combined
                // cases use only their TimeOfDay.
                timeFilter = new ColumnFilter("Time", CreateRange("Time", fromTime.Value, toTime.Value, excludeTimes));
                return;
            case DateFilterCase.FromDateTimeRange:
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsGreaterThanOrEqualTo, fromDate.Value));
                timeFilter = new ColumnFilter("Time", CreateRange("Time", fromTime.Value, toTime.Value, excludeTimes));
                return;
            case DateFilterCase.ToDateTimeRange:
                dateFilter = new ColumnFilter("Date", new FilterDescriptor("Date", FilterOperator.IsLessThanOrEqualTo, toDate.Value.Add(EndOfDay)));
                timeFilter = new ColumnFilter("Time", CreateRange("Time", fromTime.Value, toTime.Value, excludeTimes));
                return;
            case DateFilterCase.DateRangeTimeRange:
                // Combining puts both times into the ends of one Date range and drops the Time
                // filter, so excludeDates negates the whole span and excludeTimes has no effect.
                if (combineDateAndTime)
                {
                    dateFilter = new ColumnFilter("Date", CreateRange("Date", fromDate.Value.Add(fromTime.Value.TimeOfDay), toDate.Value.Add(toTime.Value.TimeOfDay), excludeDates));
                    return;
                }
                dateFilter = new ColumnFilter("Date", CreateRange("Date", fromDate.Value, toDate.Value.Add(EndOfDay), excludeDates));
                timeFilter = new ColumnFilter("Time", CreateRange("Time", fromTime.Value, toTime.Value, excludeTimes));
                return;
        }
    }

    /// <summary>
    /// Both ends are inclusive; with negate set, NotOperator inverts the pair so values inside
    /// from..to are excluded instead.
    /// </summary>
    private static CompositeFilterDescriptor CreateRange(string propertyName, DateTime from, DateTime to, bool negate)
    {
        CompositeFilterDescriptor range = new CompositeFilterDescriptor
        {
            NotOperator = negate
        };
        range.FilterDescriptors.Add(propertyName, FilterOperator.IsGreaterThanOrEqualTo, from);
        range.FilterDescriptors.Add(propertyName, FilterOperator.IsLessThanOrEqualTo, to);
        return range;
    }
}
