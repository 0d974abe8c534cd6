using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls.UI;

/// <summary>
/// The open-file split button: its face opens a file dialog, its drop-down lists the most recent
/// files (most recent first), kept in a section of a SharpConfig file and saved when the owner
/// closes (after 012's RecentFileMenu).
/// </summary>
internal sealed class ActionBinder
{
    private readonly RadSplitButtonElement button;
    private readonly string configPath;
    private readonly string section;
    private readonly int max;
    private readonly OpenFileDialog openDialog = new OpenFileDialog();
    private readonly List<string> list = new List<string>();
    private EventHandler<ItemSelectedArgs> selected;

    public ActionBinder(Form owner, RadSplitButtonElement button, string configPath, string section, int max)
    {
        owner.FormClosed += (o, e) => WriteHistory();
        button.UseDefaultDisabledPaint = true;
        this.button = button;
        this.configPath = configPath;
        this.section = section;
        this.max = max;
        var defaultItem = new RadMenuItem();
        defaultItem.Click += (o, e) => Open();
        button.DefaultItem = defaultItem;
        ReadHistory();
    }

    /// <summary>Subscribes to the choice of a file.</summary>
    public void AddSelectedHandler(EventHandler<ItemSelectedArgs> handler)
    {
        selected += handler;
    }

    private void ReadHistory()
    {
        if (File.Exists(configPath))
        {
            try
            {
                foreach (Setting setting in Configuration.LoadFromFile(configPath)[section])
                    list.Add(setting.StringValue);
            }
            catch
            {
                // An unreadable file starts an empty history.
            }
        }
        openDialog.InitialDirectory = list.Count == 0 ? Environment.GetFolderPath(Environment.SpecialFolder.Personal) : Path.GetDirectoryName(list[0]);
        ResetMenu();
    }

    private void WriteHistory()
    {
        Configuration cfg = null;
        if (File.Exists(configPath))
        {
            try
            {
                cfg = Configuration.LoadFromFile(configPath);
                cfg.Remove(section);
            }
            catch
            {
                // The file is rewritten below.
            }
        }
        else if (list.Count == 0)
            return;
        if (cfg == null)
            cfg = new Configuration();
        var history = new Section(section);
        for (int i = 0; i < list.Count; i++)
            history.Add(new Setting((i + 1).ToString(), list[i]));
        cfg.Add(history);
        Directory.CreateDirectory(Path.GetDirectoryName(configPath));
        cfg.SaveToFile(configPath);
    }

    private void ResetMenu()
    {
        button.Items.Clear();
        for (int i = 0; i < list.Count && i < max; i++)
        {
            var item = new RadMenuItem(list[i]);
            item.Click += (sender, e) => Open(((RadMenuItem)sender).Text);
            button.Items.Add(item);
        }
        button.ArrowButton.Enabled = list.Count != 0;
    }

    private void Open()
    {
        if (openDialog.ShowDialog() == DialogResult.OK)
            AddRecent(openDialog.FileName);
    }

    /// <summary>A listed file that no longer exists is offered for removal from the list.</summary>
    private void Open(string path)
    {
        if (File.Exists(path))
        {
            AddRecent(path);
        }
        else if (MessageBox.Show(path, DialogHelper.caption, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            list.Remove(path);
            ResetMenu();
        }
    }

    /// <summary>Moves or inserts the path at the front (paths compared without case) and raises the choice.</summary>
    private void AddRecent(string path)
    {
        int index = list.FindIndex(item => item.Equals(path, StringComparison.OrdinalIgnoreCase));
        if (index != 0)
        {
            if (index != -1)
                list.RemoveAt(index);
            list.Insert(0, path);
            ResetMenu();
        }
        openDialog.InitialDirectory = Path.GetDirectoryName(path);
        selected?.Invoke(this, new ItemSelectedArgs(path));
    }
}

internal sealed class ItemSelectedArgs : EventArgs
{
    /// <summary>The chosen path.</summary>
    public readonly string Path;

    public ItemSelectedArgs(string path)
    {
        Path = path;
    }
}

internal static class DataFilePath
{
    /// <summary>The settings file of the recent-file list, in the user's application data folder.</summary>
    public static string DataFilePath2 = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "CallReport", "CallReportRecent.cfg");
}
