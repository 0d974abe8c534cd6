/*
 * Keeps the same most-recent-first history as RecentFileMenu, but for folders. It uses a folder
 * browser without a new-folder button, checks stale entries with Directory.Exists and sets the
 * browser's selected path to the latest folder. Opening handlers get ClosingEventArgs and opened
 * handlers get TextEventArgs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed class RecentFolderMenu
{
    private readonly RadSplitButtonElement _sbe;
    private readonly string _pathToHistoryFile;
    private readonly string _section;
    private readonly int _limit;
    public readonly FolderBrowserDialog FolderDialog;
    private List<string> list;
    private EventHandler<ClosingEventArgs> opening;
    private EventHandler<TextEventArgs> openMostRecent;

    /// <summary>
    /// The save is hooked to FormClosed, and HandleHistoryRead runs last because it needs the list
    /// and browser created above.
    /// </summary>
    public RecentFolderMenu(Form parent, RadSplitButtonElement resultButton, string pathToHistoryFile, string section = "Recent", int limit = 10)
    {
        parent.FormClosed += (o, e) => HandleHistorySave();
        _sbe = resultButton;
        _sbe.UseDefaultDisabledPaint = true;
        _pathToHistoryFile = pathToHistoryFile;
        _section = section;
        _limit = limit;
        var defaultItem = new RadMenuItem();
        defaultItem.Click += (o, e) => HandleClick();
        _sbe.DefaultItem = defaultItem;
        list = new List<string>();
        FolderDialog = new FolderBrowserDialog() { ShowNewFolderButton = false };

        HandleHistoryRead();
    }

    public void AddFolderOpeningHandler(EventHandler<ClosingEventArgs> handler) => opening += handler;
    public void RemoveFolderOpeningHandler(EventHandler<ClosingEventArgs> handler) => opening -= handler;
    public void AddFolderOpenedHandler(EventHandler<TextEventArgs> handler) => openMostRecent += handler;
    public void RemoveFolderOpenedHandler(EventHandler<TextEventArgs> handler) => openMostRecent -= handler;

    /// <summary>
    /// Read errors are swallowed. The browser starts at the newest folder or at the personal
    /// folder.
    /// </summary>
    private void HandleHistoryRead()
    {
        if (System.IO.File.Exists(_pathToHistoryFile))
        {
            try
            {
                Configuration cfg = Configuration.LoadFromFile(_pathToHistoryFile);
                foreach (Setting setting in cfg[_section])
                {
                    list.Add(setting.StringValue);
                }
            }
            catch
            {
                // Ignore errors.
            }
        }

        FolderDialog.SelectedPath = list.Count == 0 ? AppPaths.PersonalDirectory : list[0];
        ResetMenu();
    }

    /// <summary>
    /// Rewrites the section as settings 1 to n and writes nothing with no file and no entries. A
    /// file that fails to load gets a configuration with only this section. The settings folder is
    /// created first so the save can succeed.
    /// </summary>
    private void HandleHistorySave()
    {
        Configuration cfg = null;

        if (System.IO.File.Exists(_pathToHistoryFile))
        {
            try
            {
                cfg = Configuration.LoadFromFile(_pathToHistoryFile);
                cfg.Remove(_section);
            }
            catch
            {
                // Ignore errors.
            }
        }
        else if (list.Count == 0)
            return;

        if (cfg == null)
            cfg = new Configuration();

        var section = new global::SharpConfig.Section(_section);
        for (int i = 0; i < list.Count; i++)
        {
            section.Add(new Setting((i + 1).ToString(), list[i]));
        }

        cfg.Add(section);

        string settingsFolder = System.IO.Path.GetDirectoryName(_pathToHistoryFile);
        if (!System.IO.Directory.Exists(settingsFolder))
            System.IO.Directory.CreateDirectory(settingsFolder);

        cfg.SaveToFile(_pathToHistoryFile);
    }

    /// <summary>
    /// Shows at most _limit entries plus a separator and the clear item, and disables the arrow
    /// when the list is empty.
    /// </summary>
    private void ResetMenu()
    {
        _sbe.Items.Clear();
        if (list.Count != 0)
        {
            int count = list.Count > _limit ? _limit : list.Count;
            RadMenuItem item;
            for (int i = 0; i < count; i++)
            {
                item = new RadMenuItem(list[i]);
                // Reads the path from the clicked item because item is shared by every pass of the
                // loop.
                item.Click += (sender, e) => HandleOpen(((RadMenuItem)sender).Text);
                _sbe.Items.Add(item);
            }

            _sbe.Items.Add(new RadMenuSeparatorItem());
            item = new RadMenuItem(Res.HistoryOpen);
            item.Click += HandleClearHistory;
            _sbe.Items.Add(item);
            _sbe.ArrowButton.Enabled = true;
        }
        else
        {
            _sbe.ArrowButton.Enabled = false;
        }
    }

    private void HandleClick()
    {
        if (CallOpening())
        {
            if (FolderDialog.ShowDialog() == DialogResult.OK)
                AddRecent(FolderDialog.SelectedPath, true);
        }
    }

    /// <summary>
    /// A missing folder prompts for removal, and the browser's selected path is left unchanged.
    /// </summary>
    private void HandleOpen(string path)
    {
        if (CallOpening())
        {
            if (System.IO.Directory.Exists(path))
            {
                AddRecent(path, true);
            }
            else
            {
                string msg = Res.HistoryOpenPrompt + path + Res.HistoryOpenPromptRemove;
                if (MessageBox.Show(msg, ApplicationUi.GetTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    list.Remove(path);
                    ResetMenu();
                }

                if (list.Count != 0)
                {
                    _sbe.ShowDropDown();
                }
            }
        }
    }

    /// <summary>
    /// Any opening handler that sets Cancel stops the open.
    /// </summary>
    private bool CallOpening()
    {
        if (opening == null)
            return true;

        ClosingEventArgs e = new ClosingEventArgs(false);
        opening(this, e);
        return !e.Cancel;
    }

    /// <summary>
    /// Keeps only the entries beyond _limit: with limit 10 and 12 entries, 2 remain and are shown.
    /// </summary>
    private void ClearHistory()
    {
        list = list.Skip(_limit).ToList();
        ResetMenu();
        if (list.Count != 0)
        {
            _sbe.ShowDropDown();
        }
    }

    /// <summary>
    /// Matching ignores case. A folder already first is not moved. Otherwise it goes to the front
    /// with the new casing, and the list is never trimmed here.
    /// </summary>
    public void AddRecent(string path, bool callMostRecent)
    {
        int index = list.FindIndex(item => item.Equals(path, StringComparison.OrdinalIgnoreCase));
        if (index != 0)
        {
            if (index != -1)
                list.RemoveAt(index);
            list.Insert(0, path);
            ResetMenu();
        }

        FolderDialog.SelectedPath = path;

        if (callMostRecent)
            openMostRecent?.Invoke(this, new TextEventArgs(path));
    }

    private void HandleClearHistory(object sender, EventArgs e) => ClearHistory();
}
