/// <summary>
/// Date filter descriptor whose Expression writes the filter value as a yyyy-MM-dd date string
/// inside the expression built by the base GetExpression helper.
/// </summary>
internal sealed class DateFilterExpression : Telerik.WinControls.Data.DateFilterDescriptor
{
	public DateFilterExpression(string propertyName, Telerik.WinControls.Data.FilterOperator filterOperator, System.Nullable<System.DateTime> value)
		: base(propertyName, filterOperator, value)
	{
	}

	public override string Expression
	{
		get
		{
			return Telerik.WinControls.Data.FilterDescriptor.GetExpression(this, descriptor => ((System.DateTime)descriptor.Value).ToString("yyyy-MM-dd"));
		}
	}
}
