/*
 * Turns one field and a set of texts into a Telerik filter descriptor: none for no texts, a single
 * descriptor for one, and an OR composite for several, with Negated applied in each case.
 */
using System;
using System.Linq;

using Telerik.WinControls;
using Telerik.WinControls.Data;

sealed class TextFilter : FilterBase
{
    public TextFilter(string field, params string[] values)
    {
        SetField(field);
        Operator = FilterOperator.Contains;
        // Duplicates are removed ordinally and blank or whitespace entries dropped, so ("a", "a",
        // " ") leaves one text.
        texts = values.Distinct(StringComparer.Ordinal).Where(v => !string.IsNullOrWhiteSpace(v)).ToArray();
    }

    public override FilterDescriptor CreateFilterDescriptor()
    {
        if (texts.Length == 0)
            return null;
        string value;
        if (texts.Length == 1)
        {
            value = texts[0];
            // A single negated text maps to the opposite operator; StartsWith and EndsWith become
            // IsNotLike patterns with '%', and other operators give no filter.
            if (Negated)
                switch (Operator)
                {
                    case FilterOperator.Contains: return new FilterDescriptor(GetField(), FilterOperator.NotContains, value);
                    case FilterOperator.IsEqualTo: return new FilterDescriptor(GetField(), FilterOperator.IsNotEqualTo, value);
                    case FilterOperator.StartsWith: return new FilterDescriptor(GetField(), FilterOperator.IsNotLike, value + '%');
                    case FilterOperator.EndsWith: return new FilterDescriptor(GetField(), FilterOperator.IsNotLike, '%' + value);
                    default: return null;
                }
            else
                return new FilterDescriptor(GetField(), Operator, value);
        }
        // NotOperator negates the whole OR, so negated texts a and b mean neither may match.
        var composite = new CompositeFilterDescriptor()
        {
            LogicalOperator = FilterLogicalOperator.Or,
            NotOperator = Negated
        };
        for (int i = 0; i < texts.Length; i++)
            composite.FilterDescriptors.Add(GetField(), Operator, texts[i]);
        return composite;
    }

    string[] texts;
}
