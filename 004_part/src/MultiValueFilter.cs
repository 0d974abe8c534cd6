using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using System;
using System.Linq;

/// <summary>
/// Matches any of several values in one column; the operator defaults to Contains.
/// </summary>
internal sealed class MultiValueFilter : FilterBase
{
    private string[] cValues;

    public MultiValueFilter(string uColumn, params string[] uValues)
    {
        this.SetFieldName(uColumn);
        SimpleFilter = FilterOperator.Contains;

        // Duplicates are removed by exact, case-sensitive comparison and blank entries are
        // dropped, e.g. "a", "a", "A", " " keeps "a" and "A".
        cValues = uValues
            .Distinct(StringComparer.Ordinal)
            .Where(uString => !string.IsNullOrWhiteSpace(uString))
            .ToArray();
    }

    #region FilterDescriptor

    public override FilterDescriptor CreateFilterDescriptor()
    {
        if (cValues.Length == 0)
        {
            // With no usable value there is no filter, and callers receive null.
            return null;
        }

        if (cValues.Length == 1)
        {
            var item = cValues[0];

            // A single negated value needs the matching negative operator; operators without one
            // give null.
            if (FilterNot)
            {
                switch (SimpleFilter)
                {
                    case FilterOperator.Contains: return new FilterDescriptor(this.GetFieldName(), FilterOperator.NotContains, item);
                    case FilterOperator.IsEqualTo: return new FilterDescriptor(this.GetFieldName(), FilterOperator.IsNotEqualTo, item);
                    case FilterOperator.StartsWith: return new FilterDescriptor(this.GetFieldName(), FilterOperator.IsNotLike, $"{item}#");
                    case FilterOperator.EndsWith: return new FilterDescriptor(this.GetFieldName(), FilterOperator.IsNotLike, $"#{item}");
                    default: return null;
                }
            }
            else
            {
                return new FilterDescriptor(this.GetFieldName(), SimpleFilter, item);
            }
        }
        else
        {
            // Several values are combined with OR. With FilterNot the whole group is negated, so a
            // row passes only if it matches none of them.
            var filter = new CompositeFilterDescriptor
            {
                LogicalOperator = FilterLogicalOperator.Or,
                NotOperator = FilterNot
            };

            var column = this.GetFieldName();

            for (var i = 0; i < cValues.Length; i++)
            {
                filter.FilterDescriptors.Add(column, SimpleFilter, cValues[i]);
            }

            return filter;
        }
    }

    #endregion
}
