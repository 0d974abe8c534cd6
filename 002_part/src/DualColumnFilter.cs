/*
 * Builds a Telerik filter that keeps rows whose sport or dport equals any of the given integers.
 * IsNegated is applied to the outer composite, so it inverts the whole match. An empty set yields
 * null, which means no filter.
 */
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

internal sealed class DualColumnFilter : FilterBase
{
    private int[] newSetValue;

    public DualColumnFilter(params int[] iSet)
    {
        // The property name is dport, but BuildFilter tests both columns.
        SetPropertyName("dport");
        newSetValue = iSet;
    }

    public override FilterDescriptor BuildFilter()
    {
        if (newSetValue.Length <= 0)
        { return null; }

        CompositeFilterDescriptor combFilter = new CompositeFilterDescriptor();
        combFilter.LogicalOperator = FilterLogicalOperator.Or;
        combFilter.NotOperator = IsNegated;
        if (newSetValue.Length == 1)
        {
            combFilter.FilterDescriptors.Add("dport", FilterOperator.IsEqualTo, newSetValue[0]);
            combFilter.FilterDescriptors.Add("sport", FilterOperator.IsEqualTo, newSetValue[0]);
        }
        else
        {
            // For {80, 443} this builds (dport=80 or sport=80) or (dport=443 or sport=443).
            for (int i = 0; i < newSetValue.Length; i++)
            {
                CompositeFilterDescriptor combFilter2 = new CompositeFilterDescriptor();
                combFilter2.LogicalOperator = FilterLogicalOperator.Or;
                combFilter2.FilterDescriptors.Add("dport", FilterOperator.IsEqualTo, newSetValue[i]);
                combFilter2.FilterDescriptors.Add("sport", FilterOperator.IsEqualTo, newSetValue[i]);
                combFilter.FilterDescriptors.Add(combFilter2);
            }
        }
        return combFilter;
    }
}
