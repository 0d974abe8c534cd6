/*
 * Builds a Telerik filter on one date property from optional start and end dates. The flag bits
 * choose which descriptor the constructor creates, and CreateFilterDescriptor returns that same
 * descriptor on each call. When neither date is given, no case matches, so the filter stays null.
 */
using System;
using Telerik.WinControls.Data;

internal sealed class DateRangeFilter : FilterBase
{
    private readonly FilterDescriptor filter;
    public DateRangeFilter(DateTime? beginningDate, DateTime? endDate)
    {
        SetPropertyName(StringTable.Get(1064355537));
        SharedAppState.GlobalBits gb = 0;
        if (beginningDate.HasValue)
            gb |= SharedAppState.GlobalBits.BeginningDateSpecified;
        if (endDate.HasValue)
            gb |= SharedAppState.GlobalBits.EndDateSpecified;
        switch (gb)
        {
            case SharedAppState.GlobalBits.BeginningDateSpecified:
                // The start bound is inclusive.
                filter = new FormattedDateFilterDescriptor(GetPropertyName(), FilterOperator.IsGreaterThanOrEqualTo, beginningDate);
                break;
            case SharedAppState.GlobalBits.EndDateSpecified:
                // The end bound is exclusive one minute past the end date. An end of 10:30:00
                // keeps rows up to 10:30:59 and drops 10:31:00.
                filter = new FormattedDateFilterDescriptor(GetPropertyName(), FilterOperator.IsLessThan, endDate.Value.AddMinutes(1));
                break;
            case SharedAppState.GlobalBits.BeginningDateSpecified | SharedAppState.GlobalBits.EndDateSpecified:
                filter = new CompositeDateFilterDescriptor()
                {
                    FilterDescriptors =
                    {
                        new FormattedDateFilterDescriptor(GetPropertyName(), FilterOperator.IsGreaterThanOrEqualTo, beginningDate),
                        new FormattedDateFilterDescriptor(GetPropertyName(), FilterOperator.IsLessThan, endDate.Value.AddMinutes(1))
                    }
                };
                break;
        }
    }

    public override FilterDescriptor CreateFilterDescriptor()
    {
        return filter;
    }
}
