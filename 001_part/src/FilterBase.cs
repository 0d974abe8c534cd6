using Telerik.WinControls.Data;

/// <summary>
/// A grid filter on one field: the operator, whether it is negated, and the descriptor the
/// subclass builds from them.
/// </summary>
abstract class FilterBase {
	string field;

	public FilterOperator Operator { get; set; }

	public bool Negated { get; set; }

	public abstract FilterDescriptor CreateFilterDescriptor();

	protected void SetField(string name) {
		field = name;
	}

	public string GetField() {
		return field;
	}
}
