using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

/// <summary>
/// Shared UI state: the title used as the caption of every message box, and the culture applied to
/// threads and time pickers.
/// </summary>
static class AppUi
{
    #region Constains

    //Program info
    static string uProgramTitle;

    public static readonly char[] PathSeparators = { Path.DirectorySeparatorChar };

    #endregion

    static AppUi()
    {
        #region Enables
        // A static constructor runs before any member is first used, so message boxes show the
        // resource title until SetTitle replaces it.
        SetProgramTitle(Resources.ProgramTitle);
        RadControl.EnableSvgImages = false;
        #endregion
    }

    #region Program title

    public static string GetTitle()
    {
        return uProgramTitle;
    }

    private static void SetProgramTitle(string uValue)
    {
        uProgramTitle = uValue;
    }

    public static void SetTitle(string uValue)
    {
        SetProgramTitle(uValue);
    }
    #endregion

    #region Private error

    public static void ShowError(string Message)
    {
        MessageBox.Show(Message, GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }
    public static void ShowInfo(string Message)
    {
        MessageBox.Show(Message, GetTitle(), MessageBoxButtons.OK, MessageBoxIcon.Information);
    }
    public static DialogResult ConfirmYesNo()
    {
        return DialogHelper.Show(Resources.DoYouWantToConfirm, Resources.Noitice, Resources.No, MessageBoxButtons.YesNo);
    }
    #endregion

    #region Culture

    /// <summary>
    /// ApplyCulture and ConfigureTimePicker both read this field, so assign any other culture
    /// before calling them.
    /// </summary>
    public static CultureInfo Culture = new CultureInfo((int)Language.Hungarian);

    public static void ApplyCulture()
    {
        // This sets the calling thread now and becomes the default for threads created later;
        // threads already running keep their culture.
        Thread.CurrentThread.CurrentCulture = Culture;
        CultureInfo.DefaultThreadCurrentCulture = Culture;
    }

    #endregion

    #region Extend title

    public static void AppendVersionToTitle(RadForm uForm)
    {
        // Each call appends again, so calling it twice repeats the version text.
        uForm.Text = uForm.Text + Resources.TitleVersion + Application.ProductVersion;
    }
    public static void AppendVersionToTitle(RadRibbonForm uForm)
    {
        uForm.Text = uForm.Text + Resources.TitleVersion + Application.ProductVersion;
    }
    #endregion
}

static class RadSplitButtonExtensions
{
    public static void ZeroActionButtonBorder(this RadSplitButtonElement button)
    {
        button.ActionButton.BorderThickness = new Padding(0, 0, 0, 0);
    }
}

internal sealed class ExportPackage
{
    public List<DataTable> Tables;
    public string HeaderText;
    public string FooterText;
    public string Notes;

    public ExportPackage()
    {
    }
}

internal static class DataRowExtensions
{
    public static void CopyValuesTo(this DataRow uRow, string[] uTarget)
    {
        var array = uRow.ItemArray;
        for (var i = 0; i < array.Length; i++)
        {
            // Every cell is cast to string, so a non-string or DBNull cell throws; uTarget must
            // hold at least as many entries as the row has columns.
            uTarget[i] = (string)array[i];
        }
    }
}
