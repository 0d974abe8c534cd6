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
		radLabel1.Text = settings.cze + ResourceStrings.cdk(-408678199);
		radTextBox1.Text = settings.czd;
	}
	private void radButton1_Click(object sender, EventArgs e)
	{
		FolderBrowserDialog fbd = new FolderBrowserDialog();
		string selPath;
		try
		{
			// The browser starts at the current path if it still exists, otherwise at
			// AppPaths.ddb.
			fbd.SelectedPath = Directory.Exists(radTextBox1.Text) ? radTextBox1.Text : AppPaths.ddb;
			fbd.ShowNewFolderButton = settings.czf;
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
		// OK stays disabled when cln returns true for the chosen and stored paths; otherwise the
		// optional czg check decides, and a rejection shows a message.
		if (!PathHelper.cln(selPath, settings.czd))
		{
			if (settings.czg == null || settings.czg(selPath))
			{
				radButtonOk.Enabled = true;
				return;
			}
			Notifier.bul(ResourceStrings.cdk(-408678181) + settings.cze + ResourceStrings.cdk(-408678084));
		}
		radButtonOk.Enabled = false;
	}
	private void radButtonOk_Click(object sender, EventArgs e)
	{
		// Stores the path in file czh under section czi and key czj, creating the file when
		// missing. Save errors are ignored, and czd is still updated.
		if (settings.czh != string.Empty)
		{
			try
			{
				SharpConfig.Configuration conf = (File.Exists(settings.czh) ? SharpConfig.Configuration.LoadFromFile(settings.czh) : new SharpConfig.Configuration());
				conf[settings.czi][settings.czj].StringValue = radTextBox1.Text;
				conf.SaveToFile(settings.czh);
			}
			catch
			{
			}
		}
		settings.czd = radTextBox1.Text;
		DialogResult = DialogResult.OK;
	}
	private void radButtonCancel_Click(object sender, EventArgs e)
	{
	}
}
