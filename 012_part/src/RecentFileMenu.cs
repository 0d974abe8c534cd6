/*
 * Keeps a most-recent-first list of files behind a Telerik split button. It is read from a
 * SharpConfig section when built and written back when the parent form closes. The default button
 * opens a file dialog and menu items reopen listed files. Each open first asks the opening
 * handlers, which may cancel, then moves the path to the front and raises the opened handlers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed class RecentFileMenu
{
    private readonly RadSplitButtonElement results;
    private readonly string filePath;
    private readonly string section;
    private readonly int limit;
    public readonly OpenFileDialog OpenDialog;
    private List<string> list;
    private EventHandler<CancelRequestEventArgs> opening;
    private EventHandler<FileOpenedArgs> openMostRecent;

    /// <summary>
    /// The save is hooked to FormClosed; ReadHistory runs last because it needs the list and dialog
    /// created above.
    /// </summary>
    public RecentFileMenu(Form parent, RadSplitButtonElement results, string filePath,
        string section = "Recent", int limit = 10)
    {
        parent.FormClosed += (o, e) => WriteHistory();
        results.UseDefaultDisabledPaint = true;
        this.results = results;
        this.filePath = filePath;
        this.section = section;
        this.limit = limit;
        var defaultItem = new RadMenuItem();
        defaultItem.Click += (o, e) => Open();
        this.results.DefaultItem = defaultItem;
        list = new List<string>();
        OpenDialog = new OpenFileDialog();

        ReadHistory();
    }

    public void AddFileOpeningHandler(EventHandler<CancelRequestEventArgs> handler) => opening += handler;
    public void RemoveFileOpeningHandler(EventHandler<CancelRequestEventArgs> handler) => opening -= handler;
    public void AddFileOpenedHandler(EventHandler<FileOpenedArgs> handler) => openMostRecent += handler;
    public void RemoveFileOpenedHandler(EventHandler<FileOpenedArgs> handler) => openMostRecent -= handler;

    /// <summary>
    /// Read errors are swallowed and keep whatever entries were added before the failure. The
    /// dialog then starts in the newest file's folder or the personal folder.
    /// </summary>
    private void ReadHistory()
    {
        if (System.IO.File.Exists(filePath))
        {
            try
            {
                Configuration cfg = Configuration.LoadFromFile(filePath);
                foreach (Setting setting in cfg[section])
                {
                    list.Add(setting.StringValue);
                }
            }
            catch
            {
                // Ignore errors.
            }
        }

        OpenDialog.InitialDirectory = list.Count == 0 ? AppPaths.PersonalDirectory : System.IO.Path.GetDirectoryName(list[0]);
        ResetMenu();
    }

    /// <summary>
    /// Replaces the section with settings named 1, 2, 3 and so on. Nothing is written when there is
    /// no file and no entries. A file that fails to load gets a new configuration holding only this
    /// section.
    /// </summary>
    private void WriteHistory()
    {
        Configuration cfg = null;

        if (System.IO.File.Exists(filePath))
        {
            try
            {
                cfg = Configuration.LoadFromFile(filePath);
                cfg.Remove(this.section);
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

        var section = new global::SharpConfig.Section(this.section);
        for (int i = 0; i < list.Count; i++)
        {
            section.Add(new Setting((i + 1).ToString(), list[i]));
        }

        cfg.Add(section);
        cfg.SaveToFile(filePath);
    }

    /// <summary>
    /// Shows at most limit entries, followed by a separator and the clear item; hidden entries stay
    /// in the list and are saved. An empty list disables the arrow.
    /// </summary>
    private void ResetMenu()
    {
        results.Items.Clear();
        if (list.Count != 0)
        {
            int count = list.Count > limit ? limit : list.Count;
            RadMenuItem item;
            for (int i = 0; i < count; i++)
            {
                item = new RadMenuItem(list[i]);
                // Reads the path from the clicked item because item is one variable shared by
                // every pass of the loop.
                item.Click += (sender, e) => Open(((RadMenuItem)sender).Text);
                results.Items.Add(item);
            }

            results.Items.Add(new RadMenuSeparatorItem());
            item = new RadMenuItem(Res.HistoryOpen);
            item.Click += ClearHistoryClick;
            results.Items.Add(item);
            results.ArrowButton.Enabled = true;
        }
        else
        {
            results.ArrowButton.Enabled = false;
        }
    }

    private void Open()
    {
        if (CallOpening())
        {
            if (OpenDialog.ShowDialog() == DialogResult.OK)
                AddRecent(OpenDialog.FileName, true);
        }
    }

    /// <summary>
    /// A missing file prompts for removal. Either way, the drop-down reopens while entries remain.
    /// </summary>
    private void Open(string path)
    {
        if (CallOpening())
        {
            if (System.IO.File.Exists(path))
            {
                AddRecent(path, true);
            }
            else
            {
                string msg = Res.HistoryOpenPrompt + path + Res.HistoryOpenPromptRemove;
                if (MessageBox.Show(msg, ApplicationUi.GetTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    list.Remove(path);
                    ResetMenu();
                }

                if (list.Count != 0)
                {
                    results.ShowDropDown();
                }

                OpenDialog.InitialDirectory = System.IO.Path.GetDirectoryName(path);
            }
        }
    }

    /// <summary>
    /// All opening handlers share one args object, and any handler setting Cancel stops the open.
    /// </summary>
    private bool CallOpening()
    {
        if (opening == null)
            return true;

        var e = new CancelRequestEventArgs(false);
        opening(this, e);
        return !e.Cancel;
    }

    /// <summary>
    /// Skip(limit) drops the shown entries and keeps those beyond limit: with limit 10 and 13
    /// entries, the last 3 remain and become visible.
    /// </summary>
    private void ClearHistory()
    {
        list = list.Skip(limit).ToList();
        ResetMenu();
        if (list.Count != 0)
        {
            results.ShowDropDown();
        }
    }

    /// <summary>
    /// Matching ignores case. A path already first only updates the dialog folder. Otherwise it is
    /// moved or inserted at the front with the new casing, and the list is not trimmed.
    /// </summary>
    public void AddRecent(string path, bool callMostRecent)
    {
        var p = new PathMatcher();
        p.Path = path;
        int index = list.FindIndex(p.MatchesPath);
        if (index != 0)
        {
            if (index != -1)
                list.RemoveAt(index);
            list.Insert(0, p.Path);
            ResetMenu();
        }

        OpenDialog.InitialDirectory = System.IO.Path.GetDirectoryName(p.Path);
        if (callMostRecent)
            openMostRecent?.Invoke(this, new FileOpenedArgs(p.Path));
    }

    private sealed class PathMatcher
    {
        public string Path;

        internal bool MatchesPath(string item) => item.Equals(Path, StringComparison.OrdinalIgnoreCase);
    }

    private void ClearHistoryClick(object sender, EventArgs e) => ClearHistory();
}

internal sealed class FileOpenedArgs : EventArgs
{
    public readonly string FilePath;

    public FileOpenedArgs(string path) => FilePath = path;
}
