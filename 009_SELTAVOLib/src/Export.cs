using System.Data;
using System.Windows.Forms;
using GemBox.Spreadsheet;
using Telerik.WinControls;
using Telerik.WinControls.Localization;

/// <summary>
/// Export formats, in the order of ExcelExport's extension and filter arrays.
/// </summary>
internal enum ExportFormat
{
    Csv,
    Html,
    Ods,
    Pdf,
    Xls,
    Xlsx,
    Xps
}

/// <summary>
/// Export marks on a column, kept in its extended properties.
/// </summary>
internal static class DateColumns
{
    private const string DateKey = "Date";
    private const string DateTimeKey = "DateTime";
    private const string CenteredKey = "Centered";
    private const string WidthKey = "FixedWidth";

    public static void MarkAsDate(DataColumn column)
    {
        column.ExtendedProperties[DateKey] = true;
    }

    public static void MarkAsDateTime(DataColumn column)
    {
        column.ExtendedProperties[DateTimeKey] = true;
    }

    public static bool IsDate(DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(DateKey);
    }

    public static bool IsDateTime(DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(DateTimeKey);
    }

    public static bool IsCentered(DataColumn column)
    {
        return column.ExtendedProperties.ContainsKey(CenteredKey);
    }

    public static bool TryGetFixedWidth(DataColumn column, out int width)
    {
        width = column.ExtendedProperties.ContainsKey(WidthKey) ? (int)column.ExtendedProperties[WidthKey] : 0;
        return column.ExtendedProperties.ContainsKey(WidthKey);
    }
}

/// <summary>
/// Workbook document properties: the values the program wrote are not in the repository, so it
/// writes none.
/// </summary>
internal static class DocumentInfo
{
    public static void ApplyProperties(ExcelFile workbook)
    {
    }
}

/// <summary>
/// A question box with its own Yes and No captions (as 012's MessageLocalizer).
/// </summary>
internal sealed class Dialogs : RadMessageLocalizationProvider
{
    private static string yesText;
    private static string noText;
    private static bool custom;

    static Dialogs()
    {
        LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new Dialogs();
    }

    public override string GetLocalizedString(string id)
    {
        if (custom && id == RadMessageStringID.YesButton)
        {
            return yesText;
        }
        if (custom && id == RadMessageStringID.NoButton)
        {
            return noText;
        }
        return base.GetLocalizedString(id);
    }

    public static DialogResult Ask(string text, string yes, string no, MessageBoxButtons buttons)
    {
        yesText = yes;
        noText = no;
        custom = true;
        try
        {
            return RadMessageBox.Show(text, UiHelper.GetAppTitle(), buttons, RadMessageIcon.Question, MessageBoxDefaultButton.Button1);
        }
        finally
        {
            custom = false;
        }
    }
}
