/*
 * Abstract filter base that adds an operator and an enabled flag.
 */
using Telerik.WinControls.Data;

internal abstract class BaseFilterDescriptor : BaseFilter
{
	public FilterOperator Operator;
	public bool IsEnabled;
}
