using System;
using System.Globalization;

//*************************************************************************
//  Class: FormattedDateFilterDescriptor
//
/// <summary>
/// Defines a filter for a date column.
/// </summary>
///
/// <remarks>
/// The filter expression writes the compared date using "MM/dd/yyyy".
/// </remarks>
//*************************************************************************

internal sealed class FormattedDateFilterDescriptor : Telerik.WinControls.Data
	.DateFilterDescriptor
{
	//*************************************************************
	//  Constructor: FormattedDateFilterDescriptor()
	//
	/// <summary>
	/// Initializes a new instance of the FormattedDateFilterDescriptor
	/// class.
	/// </summary>
	///
	/// <param name="strPropertyName">
	/// Column name to search.
	/// </param>
	///
	/// <param name="oFilterOperator">
	/// The filter operator to use.
	/// </param>
	///
	/// <param name="oValue">
	/// Date to compare.
	/// </param>
	//*************************************************************

	public FormattedDateFilterDescriptor(string strPropertyName,
		Telerik.WinControls.Data.FilterOperator oFilterOperator,
		DateTime? oValue) : base(strPropertyName, oFilterOperator, oValue)
	{
	}

	//*************************************************************
	//  Property: Expression
	//
	/// <summary>
	/// Gets the filter expression.
	/// </summary>
	//*************************************************************

	public override String Expression
	{
		// Value is cast without a check, so a null date throws when the expression is built. For 5
		// March 2024 the text is "03/05/2024".
		get => GetExpression(this, filterDescriptor =>
			((DateTime)filterDescriptor.Value).ToString("MM/dd/yyyy",
				CultureInfo.InvariantCulture) );
	}
}
