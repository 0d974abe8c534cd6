using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// One setting to edit: its caption, value and check, and the ini file, section and key it is
/// saved under.
/// </summary>
internal sealed class SettingsEditor
{
	public SettingsEditor(string caption)
	{
		Caption = caption;
	}

	public string Caption { get; }
	public string Value { get; set; }
	public Func<string, bool> Validator { get; set; }
	public string FilePath { get; set; }
	public string SectionName { get; set; }
	public string SettingName { get; set; }
}

/// <summary>
/// Edits one setting. OK is enabled only while the check accepts the text; it saves the text to
/// the settings file and into the editor's Value.
/// </summary>
internal sealed class SettingsDialog : RadForm
{
	readonly SettingsEditor settings;
	readonly RadTextBox valueBox;
	readonly RadButton okButton;

	public SettingsDialog(SettingsEditor settings)
	{
		this.settings = settings;
		Text = settings.Caption;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MaximizeBox = MinimizeBox = false;
		ClientSize = new Size(420, 110);
		var label = new RadLabel() { Text = settings.Caption, Location = new Point(12, 12) };
		valueBox = new RadTextBox() { Location = new Point(12, 38), Size = new Size(396, 20) };
		okButton = new RadButton() { Text = "OK" };
		okButton.SetBounds(252, 74, 75, 24);
		var cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };
		cancelButton.SetBounds(333, 74, 75, 24);
		valueBox.TextChanged += (sender, e) => okButton.Enabled = settings.Validator == null || settings.Validator(valueBox.Text);
		okButton.Click += OkButton_Click;
		Controls.AddRange(new Control[] { label, valueBox, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
		valueBox.Text = settings.Value ?? string.Empty;
		okButton.Enabled = settings.Validator == null || settings.Validator(valueBox.Text);
	}

	void OkButton_Click(object sender, EventArgs e)
	{
		// Save errors are ignored; the value is still taken.
		if (!string.IsNullOrEmpty(settings.FilePath))
		{
			try
			{
				var doc = File.Exists(settings.FilePath) ? SharpConfig.Configuration.LoadFromFile(settings.FilePath) : new SharpConfig.Configuration();
				doc[settings.SectionName][settings.SettingName].StringValue = valueBox.Text;
				doc.SaveToFile(settings.FilePath);
			}
			catch
			{
			}
		}
		settings.Value = valueBox.Text;
		DialogResult = DialogResult.OK;
	}
}
