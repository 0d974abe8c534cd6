using System.Collections.Generic;
using Telerik.WinControls.UI;

/// <summary>
/// The open cases; the main window fills the list.
/// </summary>
internal static class PageCatalog
{
    public static List<SqliteDatabaseSet> DatabaseSets = new List<SqliteDatabaseSet>();
}

/// <summary>
/// Where a selected file stands in the export tree: its case and its place in the case.
/// </summary>
internal sealed class NodeLocation
{
    public int DatabaseIndex;

    public int FileIndex;
}

/// <summary>
/// The case manager's main window, as the folder's code reads it: the "search all cases" box and
/// the current case. The window itself is not in the repository; a host derives from this class.
/// </summary>
internal class CaseManagerWindow : RadForm
{
    public static CaseManagerWindow Instance;

    public RadCheckBox SearchAllCheckBox = new RadCheckBox();

    public SqliteDatabaseSet CurrentCase;

    public CaseManagerWindow()
    {
        Instance = this;
    }
}
