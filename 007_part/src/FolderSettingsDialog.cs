using System;
using System.IO;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed partial class FolderSettingsDialog : RadForm
{
	private BrowseSettings settings;
	public FolderSettingsDialog(BrowseSettings settings)
	{
		InitializeComponent();
		this.settings = settings;
	}

	private void FormOutputFolder_Load(object sender, EventArgs e)
	{
		radLabel1.Text = settings.Caption + ResourceStrings.cdk(-408678199);
		radTextBox1.Text = settings.SelectedPath;
	}
	private void radButton1_Click(object sender, EventArgs e)
	{
		FolderBrowserDialog fbd = new FolderBrowserDialog();
		string selPath;
		try
		{
			// The browser starts at the current path if it still exists, otherwise at
			// AppPaths.ProgramDirectory.
			fbd.SelectedPath = Directory.Exists(radTextBox1.Text) ? radTextBox1.Text : AppPaths.ProgramDirectory;
			fbd.ShowNewFolderButton = settings.SaveToConfig;
			if (fbd.ShowDialog() != DialogResult.OK)
			{
				// On cancel the text box and the OK state stay unchanged.
				return;
			}
			selPath = fbd.SelectedPath;
		}
		finally
		{
			fbd.Dispose();
		}
		// The chosen path is shown even when it is then rejected.
		radTextBox1.Text = selPath;
		// OK stays disabled when IsSamePath returns true for the chosen and stored paths; otherwise the
		// optional Validator check decides, and a rejection shows a message.
		if (!PathHelper.IsSamePath(selPath, settings.SelectedPath))
		{
			if (settings.Validator == null || settings.Validator(selPath))
			{
				radButtonOk.Enabled = true;
				return;
			}
			Notifier.NotifyUser(ResourceStrings.cdk(-408678181) + settings.Caption + ResourceStrings.cdk(-408678084));
		}
		radButtonOk.Enabled = false;
	}
	private void radButtonOk_Click(object sender, EventArgs e)
	{
		// Stores the path in file ConfigFilePath under section SectionName and key KeyName,
		// creating the file when missing. Save errors are ignored, and SelectedPath is still updated.
		if (settings.ConfigFilePath != string.Empty)
		{
			try
			{
				SharpConfig.Configuration conf = (File.Exists(settings.ConfigFilePath) ? SharpConfig.Configuration.LoadFromFile(settings.ConfigFilePath) : new SharpConfig.Configuration());
				conf[settings.SectionName][settings.KeyName].StringValue = radTextBox1.Text;
				conf.SaveToFile(settings.ConfigFilePath);
			}
			catch
			{
			}
		}
		settings.SelectedPath = radTextBox1.Text;
		DialogResult = DialogResult.OK;
	}
	private void radButtonCancel_Click(object sender, EventArgs e)
	{
	}
}
