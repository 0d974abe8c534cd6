using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The help window that the ribbon's help button opens. Its content is not in the repository, so
/// it holds only a button that closes it.
/// </summary>
public sealed class HelpDialog : RadForm
{
    public HelpDialog()
    {
        var closeButton = new RadButton { Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
        Controls.Add(closeButton);
        AcceptButton = closeButton;
        CancelButton = closeButton;
    }
}
