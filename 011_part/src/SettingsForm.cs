using System;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Edits the exclusion list: whether it is on, and its numbers, one a line. OK keeps the changes.
/// </summary>
internal sealed class SettingsForm : RadForm
{
    private readonly RadCheckBox enabledCheckBox = new RadCheckBox() { Dock = DockStyle.Top };
    private readonly RadTextBox numbersTextBox = new RadTextBox() { Dock = DockStyle.Fill, Multiline = true, AcceptsReturn = true };
    private readonly RadButton okButton = new RadButton() { Dock = DockStyle.Bottom };

    public SettingsForm()
    {
        ClientSize = new System.Drawing.Size(300, 300);
        StartPosition = FormStartPosition.CenterParent;
        Controls.AddRange(new Control[] { numbersTextBox, okButton, enabledCheckBox });
        enabledCheckBox.Checked = ImportSettings.ExclusionEnabled;
        numbersTextBox.Lines = ImportSettings.ExcludedNumbers.ToArray();
        okButton.Click += OnOkClick;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        ImportSettings.ExclusionEnabled = enabledCheckBox.Checked;
        ImportSettings.ExcludedNumbers.Clear();
        foreach (string line in numbersTextBox.Lines.Select(line => line.Trim()).Where(line => line.Length != 0))
        {
            ImportSettings.ExcludedNumbers.Add(line);
        }
        DialogResult = DialogResult.OK;
    }
}
