using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Localization;

/// <summary>
/// A question box whose Yes and No buttons carry the captions the caller gives; the captions are
/// swapped in only while the box is shown.
/// </summary>
internal sealed class MessageDialog : RadMessageLocalizationProvider {
	private static bool active;

	private static string yesCaption, noCaption;

	static MessageDialog() {
		LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider = new MessageDialog();
	}

	public override string GetLocalizedString(string id) {
		if (active && id == RadMessageStringID.YesButton)
			return yesCaption;
		if (active && id == RadMessageStringID.NoButton)
			return noCaption;
		return base.GetLocalizedString(id);
	}

	public static DialogResult Ask(string text, string yes, string no, MessageBoxButtons buttons) {
		yesCaption = yes;
		noCaption = no;
		active = true;
		try {
			return RadMessageBox.Show(text, StatusNotifier.Title, buttons, RadMessageIcon.Question, MessageBoxDefaultButton.Button1);
		} finally {
			active = false;
		}
	}
}
