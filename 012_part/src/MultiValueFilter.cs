/*
 * Matches rows whose value in either of two properties equals any of the given integers. With no
 * values, CreateFilterDescriptor returns null, which callers must handle.
 */
using Telerik.WinControls.Data;

internal sealed class MultiValueFilter : FilterCriterion
{
    private readonly int[] values;
    public MultiValueFilter(params int[] values)
    {
        SetPropertyName(StringTable.Get(1064353962));
        this.values = values;
    }

    public override FilterDescriptor CreateFilterDescriptor()
    {
        if (values.Length == 0)
            return null;

        CompositeFilterDescriptor result = new CompositeFilterDescriptor()
        {
            LogicalOperator = FilterLogicalOperator.Or,
            NotOperator = IsInverted,
        };

        // A single value adds its two equality tests directly. Several values each get their own
        // OR group: 3 and 5 give (A=3 or B=3) or (A=5 or B=5).
        if (values.Length == 1)
        {
            result.FilterDescriptors.Add(StringTable.Get(1064353962), FilterOperator.IsEqualTo, values[0]);
            result.FilterDescriptors.Add(StringTable.Get(1064354006), FilterOperator.IsEqualTo, values[0]);
        }
        else
        {
            for (int i = 0; i < values.Length; ++i)
            {
                CompositeFilterDescriptor rangeFilters = new CompositeFilterDescriptor() { LogicalOperator = FilterLogicalOperator.Or };
                rangeFilters.FilterDescriptors.Add(StringTable.Get(1064353962), FilterOperator.IsEqualTo, values[i]);
                rangeFilters.FilterDescriptors.Add(StringTable.Get(1064354006), FilterOperator.IsEqualTo, values[i]);
                result.FilterDescriptors.Add(rangeFilters);
            }
        }
        return result;
    }
}
