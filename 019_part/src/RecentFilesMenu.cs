/*
 * Keeps a most-recent-first list of folders that files were opened from, shows it in a split
 * button's drop-down, and saves it to a SharpConfig file when the owning form closes. Clicking the
 * default item or a listed folder shows a multi-select open dialog. A confirmed choice moves that
 * folder to the front and raises the handlers added through AddFileOpenedHandler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using SharpConfig;

sealed class RecentFilesMenu
{
	private readonly RadSplitButtonElement sb;
	private readonly string path;
	private readonly string section;
	private readonly int maxStored;
	private readonly OpenFileDialog ofd;
	#pragma warning disable CA2213
	private List<string> stored;
	#pragma warning restore CA2213
	/// <summary>
	/// The handlers invoked by UpdateList, changed only through the compare-and-swap loops below.
	/// </summary>
	private EventHandler<FileDialogEventArgs> cachedHandler;

	public RecentFilesMenu(Form form, RadSplitButtonElement splitButton, string filePath,
		string storedSection = "Recent", int maxStored = 10)
	{
		form.FormClosed += FormOwnerClosed;
		splitButton.UseDefaultDisabledPaint = true;
		sb = splitButton;
		path = filePath;
		section = storedSection;
		this.maxStored = maxStored;
		RadMenuItem item = new RadMenuItem();
		item.Click += (object sender, EventArgs e) => Reset();
		sb.DefaultItem = item;
		stored = new List<string>();
		ofd = new OpenFileDialog();
		RestorePrevious();
	}
	public void AddFileOpenedHandler(EventHandler<FileDialogEventArgs> handler)
	{
		EventHandler<FileDialogEventArgs> eh = cachedHandler;
		// Retries until no other thread replaced cachedHandler between the read and the exchange,
		// so an add or remove made at the same time is not lost.
		while (true)
		{
			EventHandler<FileDialogEventArgs> tmp = eh;
			EventHandler<FileDialogEventArgs> nh = (EventHandler<FileDialogEventArgs>)Delegate.Combine(tmp, handler);
			eh = Interlocked.CompareExchange(ref cachedHandler, nh, tmp);
			if (eh == tmp) {break;}
		}
	}
	public void RemoveFileOpenedHandler(EventHandler<FileDialogEventArgs> handler)
	{
		EventHandler<FileDialogEventArgs> eh = cachedHandler;
		while (true)
		{
			EventHandler<FileDialogEventArgs> tmp = eh;
			EventHandler<FileDialogEventArgs> nh = (EventHandler<FileDialogEventArgs>)Delegate.Remove(tmp, handler);
			eh = Interlocked.CompareExchange(ref cachedHandler, nh, tmp);
			if (eh == tmp) {break;}
		}
	}
	#region Methods
	private void RestorePrevious()
	{
		if (File.Exists(path))
		{
			try
			{
				Configuration cfg = Configuration.LoadFromFile(path);
				foreach (Setting setting in cfg[section])
				{
					stored.Add(setting.StringValue);
				}
			}
			catch {}
		}
		// The next dialog opens in the most recent folder, or on the desktop when no folder was
		// stored.
		ofd.InitialDirectory = stored.Count == 0 ? AppPaths.DesktopFolder : stored[0];
		PopulateDropDown();
	}
	private void StorePrevious()
	{
		Configuration cfg = null;
		if (File.Exists(path))
		{
			try
			{
				// If loading throws, cfg stays null and a new configuration is saved, which
				// replaces the file's previous contents.
				cfg = Configuration.LoadFromFile(path);
				cfg.Remove(section);
			}
			catch {}
		}
		else if (stored.Count == 0)
		{
			#pragma warning disable CA1806
			// With no file and no folders there is nothing to keep, so no file is created.
			return;
			#pragma warning restore CA1806
		}
		if (cfg == null)
		{
			cfg = new Configuration();
		}
		Section s = new Section(section);
		for (int i = 0; i < stored.Count; i++)
		{
			// Every setting shares the name StringTable.IndexID and is added in list order, most
			// recent first.
			s.Add(new Setting(StringTable.IndexID, stored[i]));
		}
		cfg.Add(s);
		cfg.SaveToFile(path);
	}
	private void PopulateDropDown()
	{
		sb.Items.Clear();
		if (stored.Count != 0)
		{
			// Only the first maxStored folders are shown; with 12 stored and maxStored 10, entries
			// 11 and 12 stay in the list but not on the menu.
			int limit = stored.Count > maxStored ? maxStored : stored.Count;
			for (int i = 0; i < limit; i++)
			{
				RadMenuItem item = new RadMenuItem(stored[i]);
				item.Click += this_Click;
				sb.Items.Add(item);
			}
			sb.Items.Add(new RadMenuSeparatorItem());
			RadMenuItem moreItem = new RadMenuItem(StringTable.MessageClearRecentFolders);
			moreItem.Click += this_ClickMoreItem;
			sb.Items.Add(moreItem);
			sb.ArrowButton.Enabled = true;
		}
		else
		{
			sb.ArrowButton.Enabled = false;
		}
	}
	private void Reset()
	{
		if (ShowFileDialog(ofd.InitialDirectory))
		{
			UpdateList(true);
		}
	}
	private void SelectDropDown(string directory)
	{
		if (Directory.Exists(directory))
		{
			if (ShowFileDialog(directory))
			{
				UpdateList(true);
			}
		}
		else
		{
			string mb = StringTable.LabelNonExistantFolderA + directory + StringTable.LabelNonExistantFolderB;
			if (MessageBox.Show(mb, UserMessages.GetApplicationTitle(),
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
				MessageBoxDefaultButton.Button1) == DialogResult.OK)
			{
				stored.Remove(directory);
				PopulateDropDown();
			}
			if (stored.Count != 0)
			{
				sb.ShowDropDown();
			}
		}
	}
	private bool ShowFileDialog(string initialDirectory)
	{
		ofd.Reset();
		ofd.InitialDirectory = initialDirectory;
		ofd.Filter = StringTable.FileFilterCSVorINI;
		ofd.Multiselect = true;
		return ofd.ShowDialog() == DialogResult.OK;
	}
	#pragma warning disable IDE0060
	private void UpdateList(bool notifyObserver)
	#pragma warning restore IDE0060
	{
		// With Multiselect on, the folder of the first chosen file stands for the whole selection.
		string tmp = Path.GetDirectoryName(ofd.FileNames[0]);
		int existing = -1;
		for (int i = 0; i < stored.Count; i++)
		{
			if (TextNormalizer.FileNameIsEqual(stored[i], tmp))
			{
				existing = i;
				break;
			}
		}
		// A folder already at the front needs no reorder; otherwise it is moved or inserted at the
		// front, so [A, B, C] with C chosen becomes [C, A, B].
		if (existing != 0)
		{
			if (existing != -1)
			{
				stored.RemoveAt(existing);
			}
			stored.Insert(0, tmp);
			PopulateDropDown();
		}
		ofd.InitialDirectory = tmp;
		if (notifyObserver)
		{
			cachedHandler?.Invoke(this, new FileDialogEventArgs(ofd));
		}
	}
	private void ResetList()
	{
		// Skip drops the first maxStored entries, which are the ones shown; with 12 stored and
		// maxStored 10, the two unshown entries remain.
		stored = stored.Skip(maxStored).ToList();
		PopulateDropDown();
		if (stored.Count != 0)
		{
			sb.ShowDropDown();
		}
	}
	#endregion
	#region Event Handlers
	private void FormOwnerClosed(object sender, FormClosedEventArgs e)
	{
		StorePrevious();
	}
	private void this_Click(object s, EventArgs e)
	{
		// Each drop-down item's text is the folder path it was built from.
		SelectDropDown(((RadMenuItem)s).Text);
	}
	private void this_ClickMoreItem(object s, EventArgs e)
	{
		ResetList();
	}
	#endregion
}
