using Telerik.WinControls.Data;

/// <summary>
/// A filter on one grid member that builds its grid filter descriptor on demand (null when it
/// filters nothing).
/// </summary>
internal abstract class FilterDescriptorBase {
	public string Member { get; set; }
	public FilterOperator Operator { get; set; }
	public bool IsNotOperator { get; set; }

	public abstract FilterDescriptor GetFilter();
}

/// <summary>
/// A filter on the values of one grid column.
/// </summary>
internal abstract class ColumnFilterBase : FilterDescriptorBase {
}
