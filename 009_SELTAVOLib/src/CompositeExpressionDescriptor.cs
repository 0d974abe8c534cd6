/*
 * Composite filter whose expression formats child values as DateTime with a fixed format; a
 * non-DateTime value makes the cast throw.
 */
using System;
using Telerik.WinControls.Data;

internal sealed class CompositeExpressionDescriptor : CompositeFilterDescriptor
{
    public override string Expression
    {
        get
        {
            return CompositeFilterDescriptor.GetCompositeExpression(this, (FilterDescriptor descr) => ((DateTime)descr.Value).ToString(Strings.Get(1739838245)));
        }
    }
}
