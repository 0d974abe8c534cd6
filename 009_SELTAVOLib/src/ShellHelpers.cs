using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Date pickers: centred text, and the selectable range (bodies as 016's DateTimePickerExtensions;
/// the picker keeps its standard date format, as 016's custom format is hidden).
/// </summary>
internal static class DatePickerHelper
{
    public static void CenterText(RadDateTimePicker picker)
    {
        picker.DateTimePickerElement.TextBoxElement.TextAlign = HorizontalAlignment.Center;
    }

    public static void SetRange(RadDateTimePicker picker, DateTime minDate, DateTime maxDate)
    {
        picker.MaxDate = RadDateTimePickerElement.MaximumDateTime;
        picker.MinDate = minDate;
        picker.MaxDate = maxDate;
        ((RadDateTimePickerCalendar)picker.DateTimePickerElement.GetCurrentBehavior()).Calendar.FocusedDate = maxDate;
    }
}

internal sealed class PageSelectionEventArgs : EventArgs
{
    public PageSelectionEventArgs(string path)
    {
        Path = path;
    }

    public string Path { get; }
}

/// <summary>
/// Recent-folder menu of a split button: the default item opens a folder browser, the drop-down
/// lists the last folders, kept in a settings file that is saved when the form closes (the
/// folder counterpart of RecentFilesMenu).
/// </summary>
internal sealed class SplitButtonMenu
{
    private readonly RadSplitButtonElement button;
    private readonly string historyFile;
    private readonly string section;
    private readonly int max;
    public readonly FolderBrowserDialog FolderDialog = new FolderBrowserDialog { ShowNewFolderButton = false };
    private System.Collections.Generic.List<string> folders = new System.Collections.Generic.List<string>();
    private EventHandler<PageSelectionEventArgs> selected;

    public SplitButtonMenu(Form form, RadSplitButtonElement button, string historyFile, string section, int max)
    {
        form.FormClosed += (s, e) => Save();
        button.UseDefaultDisabledPaint = true;
        this.button = button;
        this.historyFile = historyFile;
        this.section = section;
        this.max = max;
        RadMenuItem defaultItem = new RadMenuItem();
        defaultItem.Click += (s, e) => Browse();
        button.DefaultItem = defaultItem;
        if (System.IO.File.Exists(historyFile))
        {
            try
            {
                foreach (SharpConfig.Setting setting in SharpConfig.Configuration.LoadFromFile(historyFile)[section])
                {
                    folders.Add(setting.StringValue);
                }
            }
            catch
            {
            }
        }
        FolderDialog.SelectedPath = folders.Count == 0 ? AppPaths.PersonalFolder : folders[0];
        RebuildMenu();
    }

    public void SetSelectionHandler(EventHandler<PageSelectionEventArgs> handler)
    {
        selected = handler;
    }

    private void Save()
    {
        if (folders.Count == 0 && !System.IO.File.Exists(historyFile))
        {
            return;
        }
        SharpConfig.Configuration config = new SharpConfig.Configuration();
        try
        {
            if (System.IO.File.Exists(historyFile))
            {
                config = SharpConfig.Configuration.LoadFromFile(historyFile);
                config.Remove(section);
            }
        }
        catch
        {
        }
        SharpConfig.Section entries = new SharpConfig.Section(section);
        for (int i = 0; i < folders.Count; i++)
        {
            entries.Add(new SharpConfig.Setting((i + 1).ToString(), folders[i]));
        }
        config.Add(entries);
        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(historyFile));
        config.SaveToFile(historyFile);
    }

    private void RebuildMenu()
    {
        button.Items.Clear();
        button.ArrowButton.Enabled = folders.Count != 0;
        if (folders.Count == 0)
        {
            return;
        }
        for (int i = 0; i < Math.Min(max, folders.Count); i++)
        {
            RadMenuItem item = new RadMenuItem(folders[i]);
            item.Click += (s, e) => OpenRecent(((RadMenuItem)s).Text);
            button.Items.Add(item);
        }
        button.Items.Add(new RadMenuSeparatorItem());
        RadMenuItem clearItem = new RadMenuItem(Strings.Get(1739839502));
        clearItem.Click += (s, e) =>
        {
            folders = folders.GetRange(Math.Min(max, folders.Count), folders.Count - Math.Min(max, folders.Count));
            RebuildMenu();
        };
        button.Items.Add(clearItem);
    }

    private void Browse()
    {
        if (FolderDialog.ShowDialog() == DialogResult.OK)
        {
            AddRecent(FolderDialog.SelectedPath);
        }
    }

    private void OpenRecent(string path)
    {
        if (System.IO.Directory.Exists(path))
        {
            AddRecent(path);
            return;
        }
        string message = Strings.Get(1739833941) + path + Strings.Get(1739839601);
        if (MessageBox.Show(message, UiHelper.GetAppTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
        {
            folders.Remove(path);
            RebuildMenu();
        }
    }

    private void AddRecent(string path)
    {
        int index = folders.FindIndex(folder => folder.Equals(path, StringComparison.OrdinalIgnoreCase));
        if (index != 0)
        {
            if (index != -1)
            {
                folders.RemoveAt(index);
            }
            folders.Insert(0, path);
            RebuildMenu();
        }
        FolderDialog.SelectedPath = path;
        selected?.Invoke(this, new PageSelectionEventArgs(path));
    }
}
