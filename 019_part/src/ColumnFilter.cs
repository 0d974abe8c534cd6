/*
 * Builds one Telerik filter for a column from optional lower and upper bounds, given as strings,
 * and skips any bound equal to StringTable.NoFilterValue; GetFilter returns that prebuilt filter.
 */
using Telerik.WinControls.Data;

/// <summary>
/// Provides a filter that limits a member to the values between a lower and an upper bound.
/// </summary>
internal sealed class ColumnFilter : ColumnFilterBase
{
	#region Fields
	private readonly FilterDescriptor filter;
	#endregion

	public ColumnFilter(string columnName, string minimum, string maximum, bool isNotOperator = false)
	{
		Member = columnName;
		bool hasMinimum = minimum != StringTable.NoFilterValue;
		bool hasMaximum = maximum != StringTable.NoFilterValue;
		// When both bounds are given, a composite holds an inclusive lower condition and an
		// inclusive upper condition, and isNotOperator negates the composite as a whole.
		if (hasMinimum && hasMaximum)
		{
			CompositeFilterDescriptor cfd = new CompositeFilterDescriptor()
			{
				NotOperator = isNotOperator
			};
			cfd.FilterDescriptors.Add(columnName, FilterOperator.IsGreaterThanOrEqualTo, minimum);
			cfd.FilterDescriptors.Add(columnName, FilterOperator.IsLessThanOrEqualTo, maximum);
			filter = cfd;
		}
		else if (hasMinimum)
		{
			filter = new FilterDescriptor(columnName, FilterOperator.IsGreaterThanOrEqualTo, minimum);
		}
		else if (hasMaximum)
		{
			filter = new FilterDescriptor(columnName, FilterOperator.IsLessThanOrEqualTo, maximum);
		}
	}
	#region ColumnFilterBase Members

	/// <summary>
	/// Returns null when neither bound was given, because no branch of the constructor sets the
	/// field.
	/// </summary>
	public override FilterDescriptor GetFilter()
	{
		return filter;
	}
	#endregion
}
