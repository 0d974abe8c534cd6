using System;
using System.Data;
using Telerik.WinControls.Data;

/// <summary>
/// A code with its kind and text.
/// </summary>
internal abstract class BaseCode
{
    public int Kind;

    public int Code;

    public string Text;
}

/// <summary>
/// A grid filter over a named column; subclasses build the descriptor.
/// </summary>
internal abstract class FilterBase
{
    private string propertyName;

    /// <summary>Inverts the whole filter.</summary>
    public bool IsNegated;

    protected void SetPropertyName(string name)
    {
        propertyName = name;
    }

    public abstract FilterDescriptor BuildFilter();
}

internal static class ColumnHelper
{
    /// <summary>
    /// Hides the column: it stays in the collection, so the callers' indexes stay valid.
    /// </summary>
    public static void HideColumn(DataColumn column)
    {
        column.ColumnMapping = MappingType.Hidden;
    }
}

/// <summary>
/// Marks a member that identifies its value. Nothing reads it.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
internal sealed class IdAttribute : Attribute
{
}
