using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

//*************************************************************************
//  Static Class: ApplicationUi
//
/// <summary>
/// Miscellaneous features that are used through-out the application.
/// </summary>
///
/// <remarks>
/// Holds the application title and culture, shows message boxes and
/// appends the version suffix to form titles.
/// </remarks>
//*************************************************************************

internal static class ApplicationUi
{
	//*************************************************************
	//  Constructor: ApplicationUi()
	//
	/// <summary>
	/// Initializes static members of the ApplicationUi class.
	/// </summary>
	//*************************************************************

	static ApplicationUi()
    {
		// Only the primary separator is listed, not the alternate one.
		pathSeparators = new Char[] { Path.DirectorySeparatorChar };

        // A fixed culture keeps number and date formatting the same whatever the machine's
        // regional settings are.
        Culture = new CultureInfo("en-US");

        // This runs in the static constructor, so the title is already set on first use of any
        // member.
        SetApplicationTitle(StringTable.bzw(1064357874));

		// Set once before any Telerik control is created through this class.
		RadControl.EnableSvgImages = false;
    }

	//*************************************************************
	//  Method: GetTitle()
	//
	/// <summary>
	/// Gets the application's title text.
	/// </summary>
	//*************************************************************

	public static String GetTitle()
	{
		return (s_strTitle);
	}

	//*************************************************************
	//  Method: SetApplicationTitle()
	//
	/// <summary>
	/// Sets the application's title text.
	/// </summary>
	///
	/// <param name="strTitle">
	/// Title text.
	/// </param>
	//*************************************************************

	private static void SetApplicationTitle(String strTitle)
	{
		s_strTitle = strTitle;
	}

	//*************************************************************
	//  Method: ChangeTitle()
	//
	/// <summary>
	/// Changes the application's title text.
	/// </summary>
	///
	/// <param name="strTitle">
	/// Title text.
	/// </param>
	//*************************************************************

	public static void ChangeTitle(String strTitle)
	{
		SetApplicationTitle(strTitle);
	}

	//*************************************************************
	//  Method: ShowError()
	//
	/// <summary>
	/// Displays a warning message to the user.
	/// </summary>
	///
	/// <param name="strMessage">
	/// Message to display.
	/// </param>
	//*************************************************************

	public static void ShowError(String strMessage)
	{
		MessageBox.Show(strMessage, GetTitle(), MessageBoxButtons.OK,
			MessageBoxIcon.Exclamation);
	}

	//*************************************************************
	//  Method: ShowInfo()
	//
	/// <summary>
	/// Displays an information message to the user.
	/// </summary>
	///
	/// <param name="strMessage">
	/// Message to display.
	/// </param>
	//*************************************************************

	public static void ShowInfo(String strMessage)
	{
		MessageBox.Show(strMessage, GetTitle(), MessageBoxButtons.OK,
			MessageBoxIcon.Asterisk);
	}

	//*************************************************************
	//  Method: AskYesNo()
	//
	/// <summary>
	/// Displays a dialog box with a yes/no question.
	/// </summary>
	///
	/// <returns>
	/// The user's answer.
	/// </returns>
	//*************************************************************

	public static DialogResult AskYesNo()
	{
		return (MessageLocalizer.ShowLocalizedMessageBox(
			StringTable.bzw(1064357649), StringTable.bzw(1064356232),
			StringTable.bzw(1064356248), MessageBoxButtons.YesNo));
	}

	//*************************************************************
	//  Method: ApplyCulture()
	//
	/// <summary>
	/// Applies the application culture to the current thread and to new
	/// threads.
	/// </summary>
	//*************************************************************

	public static void ApplyCulture()
	{
        Thread.CurrentThread.CurrentCulture = Culture;
        // The default applies only to threads created later. The current thread is set separately
        // above.
        CultureInfo.DefaultThreadCurrentCulture = Culture;
	}

	//*************************************************************
	//  Method: AppendTitleSuffix()
	//
	/// <summary>
	/// Appends the version suffix to the title of a form.
	/// </summary>
	///
	/// <param name="oRadForm">
	/// Instance of <see cref="Telerik.WinControls.UI.RadForm" />.
	/// </param>
	//*************************************************************

	public static void AppendTitleSuffix(RadForm oRadForm)
	{
		// The suffix is added each time, so calling this twice on one form repeats it.
		oRadForm.Text = oRadForm.Text + StringTable.bzw(1064356266) +
			MonthCodes.FormatYearMonth(2403);
	}

	//*************************************************************
	//  Method: AppendTitleSuffix()
	//
	/// <summary>
	/// Appends the version suffix to the title of a ribbon form.
	/// </summary>
	///
	/// <param name="oRadRibbonForm">
	/// Instance of <see cref="Telerik.WinControls.UI.RadRibbonForm" />.
	/// </param>
	//*************************************************************

	public static void AppendTitleSuffix(RadRibbonForm oRadRibbonForm)
	{
		// The same suffix as the RadForm overload. Repeated calls append it again.
		oRadRibbonForm.Text = oRadRibbonForm.Text +
			StringTable.bzw(1064356266) + MonthCodes.FormatYearMonth(2403);
	}

	//*************************************************************
	//  Field: s_strTitle
	//
	/// <summary>
	/// The application's title text.
	/// </summary>
	//*************************************************************

	private static String s_strTitle;

	//*************************************************************
	//  Field: pathSeparators
	//
	/// <summary>
	/// The directory separator characters.
	/// </summary>
	//*************************************************************

	public static readonly Char[] pathSeparators;

	//*************************************************************
	//  Field: Culture
	//
	/// <summary>
	/// The culture used by the application.
	/// </summary>
	//*************************************************************

	public static CultureInfo Culture;
}
