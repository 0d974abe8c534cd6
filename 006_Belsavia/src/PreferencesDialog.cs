using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls.UI;

/// <summary>
/// Edits the settings the main window reads at start-up from AppPaths.ConfigFile: the names of
/// the phone columns (one a line) and the widest a preview column may be. OK writes them under
/// the section and keys WorkbookBrowserForm.LoadSettings reads.
/// </summary>
internal sealed class PreferencesDialog : RadForm
{
	private RadTextBox phoneColumnsTextBox;
	private RadSpinEditor maxWidthEditor;
	private RadButton okButton;
	private RadButton cancelButton;

	public PreferencesDialog()
	{
		InitializeComponent();
	}

	private static string SectionName => ResourceStrings.Get(1605923186);

	private static Configuration LoadConfig()
	{
		try
		{
			return File.Exists(AppPaths.ConfigFile) ? Configuration.LoadFromFile(AppPaths.ConfigFile) : new Configuration();
		}
		catch
		{
			return new Configuration();
		}
	}

	private void OnLoad(object sender, EventArgs e)
	{
		maxWidthEditor.Value = 185;
		Configuration config = LoadConfig();
		if (config.Contains(SectionName))
		{
			Section section = config[SectionName];
			phoneColumnsTextBox.Text = string.Join(Environment.NewLine, section[ResourceStrings.Get(1605922861)].StringValueArray);
			maxWidthEditor.Value = section[ResourceStrings.Get(1605906120)].IntValue;
		}
	}

	private void OnOkClick(object sender, EventArgs e)
	{
		string[] names = phoneColumnsTextBox.Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(name => name.Trim()).Where(name => name.Length != 0).ToArray();
		Configuration config = LoadConfig();
		config.Remove(SectionName);
		Section section = new Section(SectionName);
		section.Add(new Setting(ResourceStrings.Get(1605922861), names));
		section.Add(new Setting(ResourceStrings.Get(1605906120), (int)maxWidthEditor.Value));
		config.Add(section);
		config.SaveToFile(AppPaths.ConfigFile);
		DialogResult = DialogResult.OK;
	}

	private void InitializeComponent()
	{
		RadLabel phoneLabel = new RadLabel();
		RadLabel widthLabel = new RadLabel();
		phoneColumnsTextBox = new RadTextBox();
		maxWidthEditor = new RadSpinEditor();
		okButton = new RadButton();
		cancelButton = new RadButton();
		SuspendLayout();
		phoneLabel.Location = new Point(12, 12);
		phoneColumnsTextBox.Location = new Point(12, 34);
		phoneColumnsTextBox.Multiline = true;
		phoneColumnsTextBox.AcceptsReturn = true;
		phoneColumnsTextBox.Size = new Size(300, 120);
		widthLabel.Location = new Point(12, 166);
		maxWidthEditor.Location = new Point(212, 164);
		maxWidthEditor.Minimum = 20;
		maxWidthEditor.Maximum = 2000;
		okButton.Location = new Point(168, 200);
		okButton.Size = new Size(68, 24);
		okButton.Click += OnOkClick;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(244, 200);
		cancelButton.Size = new Size(68, 24);
		AcceptButton = okButton;
		CancelButton = cancelButton;
		ClientSize = new Size(324, 236);
		Controls.Add(phoneLabel);
		Controls.Add(phoneColumnsTextBox);
		Controls.Add(widthLabel);
		Controls.Add(maxWidthEditor);
		Controls.Add(okButton);
		Controls.Add(cancelButton);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Load += OnLoad;
		ResumeLayout(false);
	}
}
