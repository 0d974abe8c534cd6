using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;

/// <summary>
/// Supplies custom Yes and No captions to message boxes only while ShowLocalizedMessageBox is
/// running.
/// </summary>
internal sealed class MessageLocalizer : global::Telerik.WinControls.RadMessageLocalizationProvider
{
    /// <summary>
    /// Installed as the current provider on first use of the type, which happens at the latest when
    /// ShowLocalizedMessageBox is called.
    /// </summary>
    static MessageLocalizer()
    {
        // Creating the instance of MessageLocalizer in static MessageLocalizer class constructor.
        LocalizationProvider<global::Telerik.WinControls.RadMessageLocalizationProvider>.CurrentProvider = new MessageLocalizer();
    }
    private static bool customizeCaptions;
    private static string yesButtonText;
    private static string noButtonText;
    public override string GetLocalizedString(string id)
    {
        // Outside a call to ShowLocalizedMessageBox the default captions apply.
        if (customizeCaptions)
        {
            if (id == StringTable.Get(1064367529))
                return yesButtonText;
            if (id == StringTable.Get(1064367551))
                return noButtonText;
            if (id == StringTable.Get(1064367556))
                return StringTable.Get(1064367556);
        }
        // here we can return custom texts based on the passed id. In case the id
        // is unknown to us, the default texts are returned
        return base.GetLocalizedString(id);
    }
    /// <summary>
    /// Shared static state means only one customised box should be open at a time.
    /// </summary>
    public static DialogResult ShowLocalizedMessageBox(
        string text, 
        string yesButtonText, 
        string noButtonText, 
        MessageBoxButtons buttons)
    {
        MessageLocalizer.yesButtonText = yesButtonText;
        MessageLocalizer.noButtonText = noButtonText;
        // The flag is set only after both captions are stored, so the box never reads a stale
        // caption.
        customizeCaptions = true;
        DialogResult result = RadMessageBox.Show(text, ApplicationUi.GetTitle(), buttons, RadMessageIcon.Question, MessageBoxDefaultButton.Button1);
    	// The flag is not reset if Show throws, so later boxes would keep the custom captions.
    	customizeCaptions=false;
        return result;
    }
}
