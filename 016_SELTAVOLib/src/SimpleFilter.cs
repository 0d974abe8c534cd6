/*
 * A FilterBase built from one property and optional from and to strings; it holds a single
 * descriptor, which BuildFilterExpression collects.
 */
using Telerik.WinControls.Data;

sealed class SimpleFilter : FilterBase
{
    private readonly FilterDescriptor descriptor;

    public SimpleFilter(string propertyName, string from, string to, bool negate = false)
    {
        SetPropertyName(propertyName);

        // Bit 1 marks a usable from value and bit 2 a usable to value, each counted only when it
        // differs from the StringDecryptor.cky(-291175823) string. With neither, descriptor stays
        // null and the filter is skipped.
        switch ((from != StringDecryptor.cky(-291175823) ? 1 : 0) | (to != StringDecryptor.cky(-291175823) ? 2 : 0))
        {
            default:
                return;
            case 1:
                // Negating a single bound turns it into its strict opposite, for example >= from
                // becomes < from.
                descriptor = new FilterDescriptor(propertyName, negate ? FilterOperator.IsLessThan : FilterOperator.IsGreaterThanOrEqualTo, from);
                return;
            case 2:
                descriptor = new FilterDescriptor(propertyName, negate ? FilterOperator.IsGreaterThan : FilterOperator.IsLessThanOrEqualTo, to);
                return;
            case 3:
                // With both bounds the range is built as a composite, and negation inverts the
                // whole composite.
                CompositeFilterDescriptor composite = new CompositeFilterDescriptor()
                {
                    NotOperator = negate
                };

                composite.FilterDescriptors.Add(propertyName, FilterOperator.IsGreaterThanOrEqualTo, from);
                composite.FilterDescriptors.Add(propertyName, FilterOperator.IsLessThanOrEqualTo, to);

                descriptor = composite;
                return;
        }
    }

    public override FilterDescriptor GetDescriptor()
    {
        return descriptor;
    }
}
