using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls.UI;

/// <summary>
/// The open-folder split button: its default item asks for a folder, its drop-down lists the
/// most recent ones. The list is read from a section of an ini file and saved when the owner
/// closes. Picking a folder raises the folder-selected handlers.
/// </summary>
sealed class RecentFolderMenu {
	readonly RadSplitButtonElement button;
	readonly string historyFile;
	readonly string section;
	readonly int limit;
	readonly FolderBrowserDialog folderDialog;
	readonly List<string> list = new List<string>();
	EventHandler<FolderChangedEventArgs> folderSelected;

	public RecentFolderMenu(Form owner, RadSplitButtonElement button, string configPath, string section, int limit) {
		// History is saved only when the owning form closes.
		owner.FormClosed += (o, e) => SaveHistory();
		this.button = button;
		historyFile = configPath;
		this.section = section;
		this.limit = limit;
		var defaultItem = new RadMenuItem();
		defaultItem.Click += (o, e) => AskForFolder();
		button.DefaultItem = defaultItem;
		folderDialog = new FolderBrowserDialog() { ShowNewFolderButton = false };
		ReadHistory();
	}

	public void AddFolderSelectedHandler(EventHandler<FolderChangedEventArgs> handler) {
		folderSelected += handler;
	}

	void ReadHistory() {
		if (System.IO.File.Exists(historyFile)) {
			try {
				var config = Configuration.LoadFromFile(historyFile);

				// Entries come in saved order, the most recent first.
				foreach (Setting setting in config[section]) {
					list.Add(setting.StringValue);
				}
			} catch {
				// An unreadable history starts empty.
			}
		}

		folderDialog.SelectedPath = list.Count == 0 ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : list[0];
		ResetMenu();
	}

	void SaveHistory() {
		Configuration config = null;

		if (System.IO.File.Exists(historyFile)) {
			try {
				config = Configuration.LoadFromFile(historyFile);
				config.Remove(section);
			} catch {
				// An unreadable file is replaced.
			}
		} else if (list.Count == 0) {
			return;
		}

		if (config == null) {
			config = new Configuration();
		}

		var entries = new Section(section);

		for (int i = 0; i < list.Count && i < limit; i++) {
			entries.Add(new Setting((i + 1).ToString(), list[i]));
		}

		config.Add(entries);
		var folder = System.IO.Path.GetDirectoryName(historyFile);

		if (System.IO.Directory.Exists(folder) == false) {
			System.IO.Directory.CreateDirectory(folder);
		}

		config.SaveToFile(historyFile);
	}

	void ResetMenu() {
		button.Items.Clear();

		for (int i = 0; i < list.Count && i < limit; i++) {
			var item = new RadMenuItem(list[i]);
			item.Click += (sender, e) => OpenRecent(((RadMenuItem) sender).Text);
			button.Items.Add(item);
		}

		button.ArrowButton.Enabled = list.Count != 0;
	}

	void AskForFolder() {
		if (folderDialog.ShowDialog() == DialogResult.OK) {
			Select(folderDialog.SelectedPath);
		}
	}

	/// <summary>
	/// A folder that no longer exists leaves the list.
	/// </summary>
	void OpenRecent(string path) {
		if (System.IO.Directory.Exists(path)) {
			Select(path);
		} else {
			list.Remove(path);
			ResetMenu();
		}
	}

	void Select(string path) {
		// Paths match without regard to case; the new spelling moves to the top.
		int index = list.FindIndex(item => item.Equals(path, StringComparison.OrdinalIgnoreCase));

		if (index != -1) {
			list.RemoveAt(index);
		}

		list.Insert(0, path);
		ResetMenu();
		folderDialog.SelectedPath = path;
		folderSelected?.Invoke(this, new FolderChangedEventArgs(path));
	}
}
