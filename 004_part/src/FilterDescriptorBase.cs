using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Base class that keeps a column name and leaves building the grid filter descriptor to
/// subclasses.
/// </summary>
internal abstract class FilterDescriptorBase
{
    private string cColumn;

    public abstract FilterDescriptor CreateFilterDescriptor();

    protected FilterDescriptorBase()
    {
    }

    public string GetFieldName()
    {
        return cColumn;
    }
    protected void SetFieldName(string uColumn)
    {
        cColumn = uColumn;
    }
}
