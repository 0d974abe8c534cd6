/*
 * A date filter whose expression text renders its DateTime value with a format string from
 * StringDecryptor.Decrypt, replacing how the base class would format it.
 */
using System;
using Telerik.WinControls.Data;

internal sealed class FormattedDateFilterDescriptor : DateFilterDescriptor
{
	public override string Expression
	{
		get
		{
			return FilterDescriptor.GetExpression(this, (FilterDescriptor _) => ((DateTime)_.Value).ToString(StringDecryptor.Decrypt(-291175865)));
		}
	}

	public FormattedDateFilterDescriptor(string memberName, FilterOperator filterOperator, DateTime? value)
		: base(memberName, filterOperator, value)
	{
	}
}
