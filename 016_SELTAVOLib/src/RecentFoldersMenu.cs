/*
 * Drives a split button whose default item opens a folder browser and whose drop-down lists
 * recently used folders. The list lives in a SharpConfig section that is read when the menu is
 * built and written when the owning form closes. The newest folder sits at index 0 and also sets
 * the dialog's start path. Choosing a folder, by browsing or from the list, first raises
 * folderChanging, which handlers can cancel, then moves the folder to the front, rebuilds the menu
 * and raises folderChanged. Only the first maxItems folders are shown, but the whole list is
 * saved.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls.UI;

sealed class RecentFoldersMenu
{
    private readonly RadSplitButtonElement splitButton;

    private readonly string configPath;
    private readonly string sectionName;
    /// <summary>
    /// Limits only the entries shown in the menu; the stored list is never trimmed to it.
    /// </summary>
    private readonly int maxItems;

    public readonly FolderBrowserDialog FolderDialog;
    /// <summary>
    /// Ordered newest first.
    /// </summary>
    private List<string> recentFolders;

    private EventHandler<FolderChangingEventArgs> folderChanging;
    private EventHandler<FolderChangedEventArgs> folderChanged;

    public RecentFoldersMenu(Form form, RadSplitButtonElement button, string configPath, string sectionName = "Recent", int maxItems = 10)
    {
        // The list is written to disk only when this form closes.
        form.FormClosed += OnFormClosed;

        button.UseDefaultDisabledPaint = true;

        splitButton = button;

        this.configPath = configPath;
        this.sectionName = sectionName;
        this.maxItems = maxItems;

        RadMenuItem defaultItem = new RadMenuItem();
        defaultItem.Click += OnDefaultItemClick;
        button.DefaultItem = defaultItem;

        recentFolders = new List<string>();

        FolderDialog = new FolderBrowserDialog()
        {
            ShowNewFolderButton = false
        };

        // Runs last, so FolderDialog and the button fields exist before it sets SelectedPath and
        // calls RebuildMenu.
        LoadRecentFolders();
    }

    public void AddFolderChangingHandler(EventHandler<FolderChangingEventArgs> handler)
    {
        EventHandler<FolderChangingEventArgs> current = this.folderChanging;

        EventHandler<FolderChangingEventArgs> original;

        // Same lock-free CompareExchange loop as the other handler methods: it retries until no
        // other thread changed the delegate field mid-update.
        do
        {
            original = current;

            EventHandler<FolderChangingEventArgs> combined = (EventHandler<FolderChangingEventArgs>)Delegate.Combine(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref folderChanging, combined, original);
        }
        while ((object)current != (object)original);
    }

    public void RemoveFolderChangingHandler(EventHandler<FolderChangingEventArgs> handler)
    {
        EventHandler<FolderChangingEventArgs> current = this.folderChanging;

        EventHandler<FolderChangingEventArgs> original;

        do
        {
            original = current;

            EventHandler<FolderChangingEventArgs> combined = (EventHandler<FolderChangingEventArgs>)Delegate.Remove(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref folderChanging, combined, original);
        }
        while ((object)current != (object)original);
    }

    public void AddFolderChangedHandler(EventHandler<FolderChangedEventArgs> handler)
    {
        EventHandler<FolderChangedEventArgs> current = this.folderChanged;

        EventHandler<FolderChangedEventArgs> original;

        do
        {
            original = current;

            EventHandler<FolderChangedEventArgs> combined = (EventHandler<FolderChangedEventArgs>)Delegate.Combine(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref folderChanged, combined, original);
        }
        while ((object)current != (object)original);
    }

    public void RemoveFolderChangedHandler(EventHandler<FolderChangedEventArgs> handler)
    {
        EventHandler<FolderChangedEventArgs> current = this.folderChanged;

        EventHandler<FolderChangedEventArgs> original;

        do
        {
            original = current;

            EventHandler<FolderChangedEventArgs> combined = (EventHandler<FolderChangedEventArgs>)Delegate.Remove(original, handler);

            current = System.Threading.Interlocked.CompareExchange(ref folderChanged, combined, original);
        }
        while ((object)current != (object)original);
    }

    void LoadRecentFolders()
    {
        if (File.Exists(configPath))
        {
            // Any exception while reading is swallowed, and the folders added before it are kept.
            try
            {
                Configuration config = Configuration.LoadFromFile(configPath);
                Section section = config[sectionName];

                foreach (Setting setting in section)
                {
                    recentFolders.Add(setting.StringValue);
                }
            }
            catch { }
        }

        // With no saved folders the dialog starts at DataSources.BaseDirectory.
        FolderDialog.SelectedPath = recentFolders.Count != 0 ? recentFolders[0] : DataSources.BaseDirectory;

        RebuildMenu();
    }

    void SaveRecentFolders()
    {
        // Replaces only this menu's section and keeps the rest of an existing file; with no file
        // and an empty list nothing is written.
        Configuration config = null;
        if (File.Exists(configPath))
        {
            try
            {
                config = Configuration.LoadFromFile(configPath);
                config.Remove(sectionName);
            }
            catch { }
        }
        else if (recentFolders.Count == 0)
        {
            return;
        }

        // If reading the existing file threw, config is still null here, and a fresh configuration
        // holding only this section replaces the file.
        if (config is null)
        {
            config = new Configuration();
        }

        Section section = new Section(sectionName);

        for (int i = 0; i < recentFolders.Count; i++)
        {
            // Keys are 1-based positions, so the newest folder is saved as setting 1; loading
            // ignores the keys and relies on their order.
            section.Add(new Setting((i + 1).ToString(), recentFolders[i]));
        }

        config.Add(section);

        string directory = Path.GetDirectoryName(configPath);
        // Creates the settings folder on the first save.
        if (!Directory.Exists(directory))
        {
            Directory.CreateDirectory(directory);
        }

        config.SaveToFile(configPath);
    }

    private void RebuildMenu()
    {
        // The menu is cleared and refilled from the list on every change.
        splitButton.Items.Clear();

        if (recentFolders.Count != 0)
        {
            // For example, 14 folders with maxItems 10 show the newest 10; the other 4 stay in the
            // list and are saved.
            int count = recentFolders.Count > maxItems ? maxItems : recentFolders.Count;

            for (int i = 0; i < count; i++)
            {
                RadMenuItem folderItem = new RadMenuItem(recentFolders[i]);
                folderItem.Click += OnRecentItemClick;
                splitButton.Items.Add(folderItem);
            }

            splitButton.Items.Add(new RadMenuSeparatorItem());

            RadMenuItem clearItem = new RadMenuItem(StringDecryptor.cky(-291173936));
            // The clear entry removes only the folders currently shown; see ClearVisibleFolders.
            clearItem.Click += (object sender, EventArgs e) =>
            {
                ClearVisibleFolders();
            };
            splitButton.Items.Add(clearItem);

            splitButton.ArrowButton.Enabled = true;
        }
        else
        {
            // With nothing to list the arrow is disabled, leaving only the default browse action.
            splitButton.ArrowButton.Enabled = false;
        }
    }

    private void BrowseForFolder()
    {
        // If a handler cancels folderChanging, the dialog is never shown.
        if (RaiseFolderChanging())
        {
            DialogResult result = FolderDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                AddRecentFolder(FolderDialog.SelectedPath, true);
            }
        }
    }

    private void OpenRecentFolder(string path)
    {
        if (RaiseFolderChanging())
        {
            if (Directory.Exists(path))
            {
                AddRecentFolder(path, true);
            }
            else
            {
                // A folder that no longer exists is not opened; the user is asked, and OK removes
                // it from the list.
                string message = StringDecryptor.cky(-291173896) + path + StringDecryptor.cky(-291164877);
                DialogResult result = MessageBox.Show(message, Logger.GetApplicationName(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1);
                if (result == DialogResult.OK)
                {
                    recentFolders.Remove(path);
                    RebuildMenu();
                }

                // Reopens the drop-down so another folder can be picked, if any remain.
                if (recentFolders.Count != 0)
                {
                    splitButton.ShowDropDown();
                }
            }
        }
    }

    private bool RaiseFolderChanging()
    {
        if (folderChanging is null)
        {
            // With no subscribers the change is allowed.
            return true;
        }

        FolderChangingEventArgs args = new FolderChangingEventArgs(false);
        // All subscribers share one args object, so Cancel as left by the last handler decides.
        folderChanging(this, args);

        return !args.Cancel;
    }

    private void ClearVisibleFolders()
    {
        // Drops the first maxItems entries, which are the visible ones. For example, 14 folders
        // with maxItems 10 leave the 4 oldest, which then become visible.
        recentFolders = recentFolders.Skip(maxItems).ToList();
        RebuildMenu();

        if (recentFolders.Count != 0)
        {
            splitButton.ShowDropDown();
        }
    }

    public void AddRecentFolder(string path, bool raiseEvent)
    {
        int index = recentFolders.FindIndex(delegate (string folder)
        {
            // The lookup ignores case, so the same path in another casing replaces the old entry
            // instead of adding a second one.
            return folder.Equals(path, StringComparison.OrdinalIgnoreCase);
        });

        // Index 0 means the path is already the newest, so the list and menu stay unchanged;
        // otherwise any old copy is removed and the path goes to the front.
        if (index != 0)
        {
            if (index != -1)
            {
                recentFolders.RemoveAt(index);
            }

            recentFolders.Insert(0, path);

            RebuildMenu();
        }

        FolderDialog.SelectedPath = path;

        // With raiseEvent false the list and dialog still update but folderChanged is not raised;
        // folderChanging is never raised from here.
        if (raiseEvent)
        {
            folderChanged?.Invoke(this, new FolderChangedEventArgs(path));
        }
    }

    private void OnFormClosed(object sender, FormClosedEventArgs e)
    {
        SaveRecentFolders();
    }

    private void OnDefaultItemClick(object sender, EventArgs e)
    {
        BrowseForFolder();
    }

    private void OnRecentItemClick(object sender, EventArgs e)
    {
        // The item's text is the full folder path, as set in RebuildMenu.
        OpenRecentFolder(((RadMenuItem)sender).Text);
    }
}
