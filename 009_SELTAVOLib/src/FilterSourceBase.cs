/*
 * Abstract base for builders of Telerik filter descriptors, holding a text that subclasses set and
 * GetText returns; it is null until set.
 */
using Telerik.WinControls.Data;

internal abstract class FilterSourceBase
{
    private string text = null;

    public abstract FilterDescriptor CreateDescriptor();

    public string GetText()
    {
        return text;
    }

    protected void SetText(string errMsg)
    {
        text = errMsg;
    }
}
