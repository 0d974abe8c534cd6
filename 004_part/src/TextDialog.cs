using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// The tool's small dialogs: a title, a text box, OK and (unless it only informs) Cancel.
/// </summary>
internal abstract class TextDialog : RadForm
{
    protected readonly TextBox Entry = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };

    protected TextDialog(string title, string text, bool readOnly, bool canCancel)
    {
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
        if (canCancel)
        {
            var cancelButton = new Button { Text = "Hủy bỏ", DialogResult = DialogResult.Cancel };
            buttons.Controls.Add(cancelButton);
            CancelButton = cancelButton;
        }
        var okButton = new Button { Text = "OK", DialogResult = DialogResult.OK };
        // The button has set the OK result before this runs; Accept may turn it into a Cancel.
        okButton.Click += delegate
        {
            if (!Accept())
            {
                DialogResult = DialogResult.Cancel;
            }
        };
        buttons.Controls.Add(okButton);
        AcceptButton = okButton;
        Entry.Text = text;
        Entry.ReadOnly = readOnly;
        Controls.Add(Entry);
        Controls.Add(buttons);
        Text = title;
        ClientSize = new Size(360, 220);
        MinimizeBox = false;
        MaximizeBox = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
    }

    /// <summary>
    /// Runs when OK is clicked; false closes the dialog as cancelled.
    /// </summary>
    protected virtual bool Accept()
    {
        return true;
    }
}

/// <summary>
/// Trial registration: the user's entries, one a line; OK gives them '|'-joined in Tag.
/// </summary>
internal sealed class SelectionDialog : TextDialog
{
    public SelectionDialog() : base("Đăng ký dùng thử", string.Empty, false, true)
    {
    }

    protected override bool Accept()
    {
        Tag = string.Join("|", Entry.Lines);
        return true;
    }
}

/// <summary>
/// Shows the trial entries for confirmation.
/// </summary>
internal sealed class ResultDialog : TextDialog
{
    public ResultDialog(string[] choices) : base("Đăng ký dùng thử", string.Join("\r\n", choices), true, true)
    {
    }
}

/// <summary>
/// Takes an activation key. The activation scheme is not in the repository, so every key is
/// refused and the dialog closes as cancelled.
/// </summary>
internal sealed class ActivationDialog : TextDialog
{
    public ActivationDialog() : base("Đăng ký bản quyền", string.Empty, false, true)
    {
    }

    protected override bool Accept()
    {
        AppUi.ShowError("Mã đăng ký không hợp lệ!");
        return false;
    }
}

/// <summary>
/// Takes pasted text; OK gives it in Tag.
/// </summary>
internal sealed class PasteListDialog : TextDialog
{
    public PasteListDialog(string prompt) : base(prompt, string.Empty, false, true)
    {
    }

    protected override bool Accept()
    {
        Tag = Entry.Text;
        return true;
    }
}

internal sealed class AboutDialog : TextDialog
{
    public AboutDialog() : base(AppUi.GetTitle(), AppUi.GetTitle() + Resources.TitleVersion + Application.ProductVersion, true, false)
    {
    }
}
