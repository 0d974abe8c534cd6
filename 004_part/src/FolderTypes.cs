using System;
using System.Globalization;
using Telerik.WinControls.Data;

/// <summary>
/// A grid filter on one field: the operator, and whether it is negated.
/// </summary>
internal abstract class FilterBase : FilterDescriptorBase
{
    public FilterOperator SimpleFilter;
    public bool FilterNot;
}

/// <summary>
/// An item of a kind, with a flag; neither hidden nor locked unless a subclass says so. Nothing
/// reads the kind or the flag, so they are not kept.
/// </summary>
internal abstract class ItemBase
{
    protected ItemBase(int kind, string flag)
    {
    }

    public virtual bool IsHidden()
    {
        return false;
    }

    public virtual bool IsLocked()
    {
        return false;
    }
}

internal static class DefaultsCatalog
{
    public const string FixedFlag = "Fixed";
}

internal static class IntParser
{
    public static int Parse(string text)
    {
        return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
    }
}

[AttributeUsage(AttributeTargets.Method)]
internal sealed class IdAttribute : Attribute
{
}
