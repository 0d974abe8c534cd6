/*
 * Turns optional date and time bounds into Telerik filter descriptors, and joins a list of filters
 * into one filter expression string. CreateDateFilters packs which of the four bounds are present
 * into a 4-bit mask. For each mask it picks a lower bound, an upper bound or a two-sided range on
 * the date column, the time column or both. When combineDateAndTime is set and a date and a time
 * are given for the same end, the time of day is folded into the date bound instead. Both out
 * values start as ColumnFilter objects built from the column name alone and are replaced only for
 * the bounds that apply.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.WinControls;
using Telerik.WinControls.Data;

static class DateFilterBuilder
{
    /// <summary>
    /// Added to an end date, which has been cut to midnight, to make the upper bound inclusive
    /// through 23:59:59 of that day.
    /// </summary>
    private static TimeSpan endOfDay = new TimeSpan(23, 59, 59);

    /// <summary>
    /// <para>-Should not be null</para>
    /// </summary>
    public static string BuildFilterExpression(List<FilterBase> filters)
    {
        FilterDescriptorCollection descriptors = new FilterDescriptorCollection();
        // Filters whose GetDescriptor returns null are skipped, for example a SimpleFilter that
        // received neither bound.
        for (int i = 0; i < filters.Count; i++)
        {
            FilterDescriptor descriptor = filters[i].GetDescriptor();
            if (!(descriptor is null))
            {
                descriptors.Add(descriptor);
            }
        }

        // With no descriptors an empty string is returned directly instead of the collection's
        // Expression.
        if (descriptors.Count == 0)
        {
            return string.Empty;
        }

        return descriptors.Expression;
    }

    public static void CreateDateFilters(DateTime? startDate, DateTime? endDate, DateTime? startTime, DateTime? endTime, bool combineDateAndTime, bool negateDate, bool negateTime,
        out FilterBase dateFilter, out FilterBase timeFilter)
    {
        dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695));
        timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676));

        // Mask bits are 1 for start date, 2 for end date, 4 for start time and 8 for end time. For
        // example, a start date with an end time gives 1 | 8 = 9, which sets a lower date bound
        // and an upper time bound as separate filters.
        int mask = 0;

        if (!(startDate is null))
        {
            // Dates are cut to midnight, so lower bounds start at the beginning of the day and
            // upper bounds can be stretched by endOfDay.
            startDate = startDate.Value.Date;
            mask |= 1;
        }

        if (!(endDate is null))
        {
            endDate = endDate.Value.Date;
            mask |= 2;
        }

        // Times keep their full DateTime and are compared as given; only their TimeOfDay is used
        // when they are combined with a date.
        if (!(startTime is null))
        {
            mask |= 4;
        }

        if (!(endTime is null))
        {
            mask |= 8;
        }

        switch (mask)
        {
            // Only mask 0, with no bounds at all, reaches this case, since 1 to 15 each have their
            // own case; both filters stay as created above.
            default:
                return;
            case 1:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                    FilterOperator.IsGreaterThanOrEqualTo, startDate.Value));

                return;
            case 2:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                    FilterOperator.IsLessThanOrEqualTo, endDate.Value.Add(endOfDay)));

                return;
            // Both dates present gives a range from the start of the start day to 23:59:59 of the
            // end day. negateDate and negateTime take effect only where a two-sided range is
            // built; single bounds ignore them.
            case 3:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), CreateRangeFilter(StringDecryptor.cky(-291174695), startDate.Value, endDate.Value.Add(endOfDay), negateDate));

                return;
            case 4:
                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676),
                    FilterOperator.IsGreaterThanOrEqualTo, startTime.Value));

                return;
            case 5:
                // With combining on, the start time's time of day is added to the start date. For
                // example, a start date at midnight plus 08:30 gives a lower bound of 08:30 that
                // day, and the time filter stays empty.
                if (combineDateAndTime)
                {
                    dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                        FilterOperator.IsGreaterThanOrEqualTo, startDate.Value.Add(startTime.Value.TimeOfDay)));
                }
                else
                {
                    dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                        FilterOperator.IsGreaterThanOrEqualTo, startDate.Value));
                    timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676),
                        FilterOperator.IsGreaterThanOrEqualTo, startTime.Value));
                }

                return;
            // combineDateAndTime is not consulted for this mask, so the end date and the start
            // time always become separate filters.
            case 6:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                    FilterOperator.IsLessThanOrEqualTo, endDate.Value.Add(endOfDay)));

                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676),
                    FilterOperator.IsGreaterThanOrEqualTo, startTime.Value));

                return;
            case 7:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), CreateRangeFilter(StringDecryptor.cky(-291174695), startDate.Value, endDate.Value.Add(endOfDay), negateDate));

                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676),
                    FilterOperator.IsGreaterThanOrEqualTo, startTime.Value));

                return;
            case 8:
                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676), FilterOperator.IsLessThanOrEqualTo,
                    endTime.Value));

                return;
            case 9:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                    FilterOperator.IsGreaterThanOrEqualTo, startDate.Value));
                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676), FilterOperator.IsLessThanOrEqualTo,
                    endTime.Value));

                return;
            case 10:
                // Combining replaces endOfDay with the end time's time of day, so the date's upper
                // bound stops at that time rather than at 23:59:59.
                if (combineDateAndTime)
                {
                    dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                        FilterOperator.IsLessThanOrEqualTo, endDate.Value.Add(endTime.Value.TimeOfDay)));
                }
                else
                {
                    dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695),
                        new FilterDescriptor(StringDecryptor.cky(-291174695), FilterOperator.IsLessThanOrEqualTo, endDate.Value.Add(endOfDay)));

                    timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676),
                        FilterOperator.IsLessThanOrEqualTo, endTime.Value));
                }

                return;
            case 11:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), CreateRangeFilter(StringDecryptor.cky(-291174695), startDate.Value, endDate.Value.Add(endOfDay), negateDate));

                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), new FilterDescriptor(StringDecryptor.cky(-291174676),
                    FilterOperator.IsLessThanOrEqualTo, endTime.Value));

                return;
            case 12:
                // Only times given: a range on the time column, inverted when negateTime is set.
                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), CreateRangeFilter(StringDecryptor.cky(-291174676), startTime.Value, endTime.Value, negateTime));

                return;
            case 13:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                    FilterOperator.IsGreaterThanOrEqualTo, startDate.Value));
                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), CreateRangeFilter(StringDecryptor.cky(-291174676), startTime.Value, endTime.Value, negateTime));

                return;
            case 14:
                dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), new FilterDescriptor(StringDecryptor.cky(-291174695),
                    FilterOperator.IsLessThanOrEqualTo, endDate.Value.Add(endOfDay)));
                timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), CreateRangeFilter(StringDecryptor.cky(-291174676), startTime.Value, endTime.Value, negateTime));

                return;
            case 15:
                // With combining, all four bounds become a single date range from start date plus
                // start time to end date plus end time, negated by negateDate alone. Otherwise
                // separate date and time ranges each take their own negate flag.
                if (combineDateAndTime)
                {
                    dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), CreateRangeFilter(StringDecryptor.cky(-291174695), startDate.Value.Add(startTime.Value.TimeOfDay),
                        endDate.Value.Add(endTime.Value.TimeOfDay), negateDate));
                }
                else
                {
                    dateFilter = new ColumnFilter(StringDecryptor.cky(-291174695), CreateRangeFilter(StringDecryptor.cky(-291174695), startDate.Value, endDate.Value.Add(endOfDay), negateDate));

                    timeFilter = new ColumnFilter(StringDecryptor.cky(-291174676), CreateRangeFilter(StringDecryptor.cky(-291174676), startTime.Value, endTime.Value, negateTime));
                }

                return;
        }
    }

    /// <summary>
    /// Builds a range with inclusive bounds, from &lt;= value and value &lt;= to, as two
    /// descriptors in one composite. NotOperator = negate inverts the whole composite, so it then
    /// matches values outside the range.
    /// </summary>
    private static CompositeFilterDescriptor CreateRangeFilter(string propertyName, DateTime from, DateTime to, bool negate)
    {
        CompositeFilterDescriptor composite = new CompositeFilterDescriptor()
        {
            NotOperator = negate
        };

        composite.FilterDescriptors.Add(propertyName, FilterOperator.IsGreaterThanOrEqualTo, from);
        composite.FilterDescriptors.Add(propertyName, FilterOperator.IsLessThanOrEqualTo, to);

        return composite;
    }
}
