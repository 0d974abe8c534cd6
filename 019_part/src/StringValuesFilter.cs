using System;
using System.Linq;

using Telerik.WinControls.Data;

/// <summary>
/// Provides a filter that combines multiple values for a specified member, meaning the condition can be met if any of the specified values are found.
/// </summary>
internal sealed class StringValuesFilter : FilterDescriptorBase
{
	#region Fields
	/// <summary>
	/// Holds the distinct, non-blank filter values; the array can end up empty.
	/// </summary>
	private string[] values;
	#endregion

	/// <summary>
	/// Initializes a new instance of the <see cref="StringValuesFilter"/> class.
	/// </summary>
	/// <param name="columnName">The name of the column that provides the values for filtering.</param>
	/// <param name="values">The values of which any may meet the specified condition.</param>
	public StringValuesFilter(string columnName, params string[] values)
	{
		Member = columnName;
		Operator = FilterOperator.Contains;
		// Duplicates are removed by ordinal, case-sensitive comparison, and null, empty or
		// whitespace-only values are dropped.
		this.values = values.Distinct(StringComparer.Ordinal).Where(s => !string.IsNullOrWhiteSpace(s)).ToArray();
	}
	#region FilterDescriptorBase Members

	public override FilterDescriptor GetFilter()
	{
		// With no usable value there is no filter, so callers receive null.
		if (values.Length == 0)
		{
			return null;
		}
		string value;
		if (values.Length == 1)
		{
			value = values[0];
			// A single negated value is expressed by the opposite operator rather than the
			// NotOperator flag. Any operator other than the four below yields null.
			if (IsNotOperator)
			{
				switch (Operator)
				{
					case FilterOperator.Contains:
						return new FilterDescriptor(Member, FilterOperator.NotContains, value);
					case FilterOperator.IsEqualTo:
						return new FilterDescriptor(Member, FilterOperator.IsNotEqualTo, value);
					case FilterOperator.StartsWith:
						return new FilterDescriptor(Member, FilterOperator.IsNotLike, value + StringTable.Acute);
					case FilterOperator.EndsWith:
						return new FilterDescriptor(Member, FilterOperator.IsNotLike, StringTable.Acute + value);
					default:
						return null;
				}
			}
			return new FilterDescriptor(Member, Operator, value);
		}
		// Several values are OR-ed and the whole group is negated, so a negated filter matches
		// rows that match none of the values.
		CompositeFilterDescriptor cfd = new CompositeFilterDescriptor()
		{
			LogicalOperator = FilterLogicalOperator.Or,
			NotOperator = IsNotOperator
		};
		for (int i = 0; i < values.Length; i++)
		{
			cfd.FilterDescriptors.Add(Member, Operator, values[i]);
		}
		return cfd;
	}
	#endregion
}
