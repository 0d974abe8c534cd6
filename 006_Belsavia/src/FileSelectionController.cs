using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls.UI;

/// <summary>
/// Split button whose default item opens a multi-select file dialog, and whose drop-down lists
/// recent folders, newest first, kept in a section of the config file and saved when the owner
/// closes. The handlers get the dialog, whose InitialDirectory is the folder of the picked files.
/// </summary>
internal sealed class FileSelectionController
{
	private const string Filter = "Excel workbooks (*.xlsx)|*.xlsx|All files (*.*)|*.*";

	private readonly RadSplitButtonElement button;
	private readonly string configFile;
	private readonly string sectionName;
	private readonly int maxEntries;
	private readonly OpenFileDialog dialog = new OpenFileDialog();
	private List<string> folders = new List<string>();
	private EventHandler<FileDialogEventArgs> filesSelected;

	public FileSelectionController(Form owner, RadSplitButtonElement button, string configFile, string sectionName, int maxEntries)
	{
		owner.FormClosed += (sender, e) => SaveFolders();
		this.button = button;
		this.configFile = configFile;
		this.sectionName = sectionName;
		this.maxEntries = maxEntries;
		RadMenuItem defaultItem = new RadMenuItem();
		defaultItem.Click += (sender, e) => Open(dialog.InitialDirectory);
		button.DefaultItem = defaultItem;
		LoadFolders();
	}

	public void OnFilesSelected(EventHandler<FileDialogEventArgs> handler)
	{
		filesSelected += handler;
	}

	private void LoadFolders()
	{
		if (File.Exists(configFile))
		{
			try
			{
				Configuration config = Configuration.LoadFromFile(configFile);
				if (config.Contains(sectionName))
				{
					folders.AddRange(config[sectionName].Select(setting => setting.StringValue));
				}
			}
			catch
			{
			}
		}
		dialog.InitialDirectory = folders.Count != 0 ? folders[0] : Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		RebuildMenu();
	}

	/// <summary>
	/// The section is replaced as a whole; without a config file, an empty list writes nothing.
	/// </summary>
	private void SaveFolders()
	{
		Configuration config = null;
		if (File.Exists(configFile))
		{
			try
			{
				config = Configuration.LoadFromFile(configFile);
				config.Remove(sectionName);
			}
			catch
			{
				config = null;
			}
		}
		else if (folders.Count == 0)
		{
			return;
		}
		config = config ?? new Configuration();
		Section section = new Section(sectionName);
		for (int i = 0; i < folders.Count; i++)
		{
			section.Add(new Setting(i.ToString(CultureInfo.InvariantCulture), folders[i]));
		}
		config.Add(section);
		config.SaveToFile(configFile);
	}

	/// <summary>
	/// Shows the first maxEntries folders, then a separator and an entry that clears them.
	/// </summary>
	private void RebuildMenu()
	{
		button.Items.Clear();
		button.ArrowButton.Enabled = folders.Count != 0;
		if (folders.Count == 0)
		{
			return;
		}
		foreach (string folder in folders.Take(maxEntries))
		{
			RadMenuItem item = new RadMenuItem(folder);
			item.Click += (sender, e) => OpenRecent(folder);
			button.Items.Add(item);
		}
		button.Items.Add(new RadMenuSeparatorItem());
		RadMenuItem clearItem = new RadMenuItem();
		clearItem.Click += (sender, e) =>
		{
			folders = folders.Skip(maxEntries).ToList();
			RebuildMenu();
		};
		button.Items.Add(clearItem);
	}

	private void OpenRecent(string folder)
	{
		if (Directory.Exists(folder))
		{
			Open(folder);
		}
		else if (MessageBox.Show(folder, string.Empty, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
		{
			folders.Remove(folder);
			RebuildMenu();
		}
	}

	private void Open(string folder)
	{
		dialog.Reset();
		dialog.InitialDirectory = folder;
		dialog.Filter = Filter;
		dialog.Multiselect = true;
		if (dialog.ShowDialog() != DialogResult.OK)
		{
			return;
		}
		// The picked folder moves to the top of the list and becomes the dialog's start folder.
		string picked = Path.GetDirectoryName(dialog.FileNames[0]);
		folders.RemoveAll(f => string.Equals(f, picked, StringComparison.OrdinalIgnoreCase));
		folders.Insert(0, picked);
		RebuildMenu();
		dialog.InitialDirectory = picked;
		filesSelected?.Invoke(this, new FileDialogEventArgs(dialog));
	}
}
