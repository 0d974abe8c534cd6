using System;
using Telerik.WinControls.Data;

/// <summary>
/// A filter on one column that hands its condition to the grid or query as a filter descriptor;
/// null means the filter is inactive.
/// </summary>
internal abstract class FilterBase {
	private string propertyName;

	protected void SetPropertyName(string name) {
		propertyName = name;
	}

	protected string GetPropertyName() {
		return propertyName;
	}

	public abstract FilterDescriptor CreateFilterDescriptor();

	public FilterDescriptor GetFilterExpression() {
		return CreateFilterDescriptor();
	}
}

/// <summary>
/// A numeric range on a column; a bound of "0" is unset, and with both unset the filter is inactive.
/// </summary>
internal sealed class TextFilter : FilterBase {
	private readonly string min;
	private readonly string max;
	private readonly bool inverted;

	public TextFilter(string column, string min, string max, bool inverted) {
		SetPropertyName(column);
		this.min = min;
		this.max = max;
		this.inverted = inverted;
	}

	public override FilterDescriptor CreateFilterDescriptor() {
		CompositeFilterDescriptor range = new CompositeFilterDescriptor() { NotOperator = inverted };
		if (min != "0")
			range.FilterDescriptors.Add(GetPropertyName(), FilterOperator.IsGreaterThanOrEqualTo, int.Parse(min));
		if (max != "0")
			range.FilterDescriptors.Add(GetPropertyName(), FilterOperator.IsLessThanOrEqualTo, int.Parse(max));
		return range.FilterDescriptors.Count == 0 ? null : range;
	}
}

/// <summary>
/// Both bounds of a date range; each bound writes its own formatted date.
/// </summary>
internal sealed class CompositeDateFilterDescriptor : CompositeFilterDescriptor {
}

internal static class SharedAppState {
	[Flags]
	public enum GlobalBits {
		BeginningDateSpecified = 1,
		EndDateSpecified = 2
	}
}

[Flags]
internal enum DateFilterParts {
	None = 0,
	DateFrom = 1,
	DateTo = 2,
	TimeFrom = 4,
	TimeTo = 8
}

/// <summary>
/// A filter that holds a ready descriptor, or none.
/// </summary>
internal sealed class FilterEntry : FilterBase {
	private readonly FilterDescriptor descriptor;

	public FilterEntry(string column) : this(column, null) {
	}

	public FilterEntry(string column, FilterDescriptor descriptor) {
		SetPropertyName(column);
		this.descriptor = descriptor;
	}

	public override FilterDescriptor CreateFilterDescriptor() => descriptor;
}
