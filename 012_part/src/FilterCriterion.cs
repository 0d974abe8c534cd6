using System;

using Telerik.WinControls.Data;

//*****************************************************************************
//  Class: FilterCriterion
//
/// <summary>
/// Base class for a filter that holds an operator and an inversion flag.
/// </summary>
//*****************************************************************************

internal abstract class FilterCriterion : FilterBase
{
    /// <summary>
    /// Public fields rather than properties; callers set the operator and inversion directly.
    /// </summary>
    public FilterOperator Operator;

    public Boolean IsInverted;

    protected FilterCriterion()
    {
    }
}
