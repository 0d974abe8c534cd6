/*
 * Keeps a most-recent-first list of folders behind a split button and opens a multi-select file
 * dialog from them. The constructor loads the list from a named section of a SharpConfig file and
 * builds the menu. The default item opens the dialog in the current initial directory, and a
 * listed item opens it in that folder. A successful pick moves the picked files' folder to the
 * front and raises the file-opened event. The list is written back when the owner form closes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed class RecentFilesMenu
{
  private readonly Telerik.WinControls.UI.RadSplitButtonElement _splitButton;
  private readonly string _configFilePath;
  private readonly string _sectionName;
  private readonly int _maxNumberEntries;
  private readonly OpenFileDialog _openFileDialog;
  /// <summary>
  /// Newest first. It can grow past _maxNumberEntries, since only the menu is capped.
  /// </summary>
  private List<string> _folders;
  private EventHandler<FileDialogEventArgs> _fileOpened;

  public RecentFilesMenu(
    Form ownerForm,
    Telerik.WinControls.UI.RadSplitButtonElement dropDownButton,
    string configFilePath,
    string sectionName = "Recent",
    int maxNumberEntries = 10)
  {
    // Saving is tied to the owner form closing, so changes made while it is open are not written
    // before then.
    ownerForm.FormClosed += new FormClosedEventHandler(this.OwnerForm_FormClosed);
    dropDownButton.UseDefaultDisabledPaint = true;
    this._splitButton = dropDownButton;
    this._configFilePath = configFilePath;
    this._sectionName = sectionName;
    this._maxNumberEntries = maxNumberEntries;
    RadMenuItem radMenuItem = new RadMenuItem();
    radMenuItem.Click += new EventHandler(this.DefaultItem_Click);
    this._splitButton.DefaultItem = radMenuItem;
    this._folders = new List<string>();
    this._openFileDialog = new OpenFileDialog();
    this.LoadRecentFolders();
  }

  /// <summary>
  /// Lock-free add: it combines the handler into a snapshot and retries with CompareExchange until
  /// no other thread has replaced the delegate in between.
  /// </summary>
  public void AddFileOpenedHandler(EventHandler<FileDialogEventArgs> handler)
  {
    EventHandler<FileDialogEventArgs> eventHandler = this._fileOpened;
    EventHandler<FileDialogEventArgs> comparand;
    do
    {
      comparand = eventHandler;
      EventHandler<FileDialogEventArgs> obj = (EventHandler<FileDialogEventArgs>) Delegate.Combine(comparand, handler);
      eventHandler = Interlocked.CompareExchange<EventHandler<FileDialogEventArgs>>(ref this._fileOpened, obj, comparand);
    }
    while (eventHandler != comparand);
  }

  /// <summary>
  /// Same retry loop as the add method, removing the handler instead of combining it.
  /// </summary>
  public void RemoveFileOpenedHandler(EventHandler<FileDialogEventArgs> handler)
  {
    EventHandler<FileDialogEventArgs> eventHandler = this._fileOpened;
    EventHandler<FileDialogEventArgs> comparand;
    do
    {
      comparand = eventHandler;
      EventHandler<FileDialogEventArgs> source = (EventHandler<FileDialogEventArgs>) Delegate.Remove(comparand, handler);
      eventHandler = Interlocked.CompareExchange<EventHandler<FileDialogEventArgs>>(ref this._fileOpened, source, comparand);
    }
    while (eventHandler != comparand);
  }

  private void LoadRecentFolders()
  {
    if (System.IO.File.Exists(this._configFilePath))
    {
      try
      {
        Configuration configuration = Configuration.LoadFromFile(this._configFilePath);
        // Settings are read in stored order, so the first one becomes the newest entry. An
        // unreadable file is ignored.
        foreach (Setting setting in configuration[this._sectionName])
          this._folders.Add(setting.StringValue);
      }
      catch
      {
      }
    }
    // With no saved folders, the dialog starts in AppPaths.PersonalDirectory.
    this._openFileDialog.InitialDirectory = this._folders.Count != 0 ? this._folders[0] : AppPaths.PersonalDirectory;
    this.RebuildMenu();
  }

  private void SaveRecentFolders()
  {
    Configuration configuration = null;
    // When the file is missing and the list is empty, nothing is written.
    if (System.IO.File.Exists(this._configFilePath))
    {
      try
      {
        configuration = Configuration.LoadFromFile(this._configFilePath);
        // The old section is dropped and rebuilt in full, while other sections of the file are
        // kept.
        configuration.Remove(this._sectionName);
      }
      catch
      {
      }
    }
    else if (this._folders.Count == 0)
      return;
    // A new configuration is used when the file was missing or failed to load, so a failed load
    // replaces the file's contents.
    if (configuration == null)
      configuration = new Configuration();
    Section section = new Section(this._sectionName);
    for (int index = 0; index < this._folders.Count; ++index)
      section.Add(new Setting(StringTable.Get(1064356309), this._folders[index]));
    configuration.Add(section);
    configuration.SaveToFile(this._configFilePath);
  }

  private void RebuildMenu()
  {
    this._splitButton.Items.Clear();
    if (this._folders.Count != 0)
    {
      // Shows at most _maxNumberEntries folders. For example, 12 stored folders with the default
      // limit of 10 list the first 10.
      int num1 = this._folders.Count > this._maxNumberEntries ? this._maxNumberEntries : this._folders.Count;
      for (int index = 0; index < num1; ++index)
      {
        RadMenuItem radMenuItem = new RadMenuItem(this._folders[index]);
        radMenuItem.Click += new EventHandler(this.RecentItem_Click);
        this._splitButton.Items.Add(radMenuItem);
      }
      this._splitButton.Items.Add(new RadMenuSeparatorItem());
      RadMenuItem radMenuItem1 = new RadMenuItem(StringTable.Get(1064356312));
      radMenuItem1.Click += new EventHandler(this.ClearItem_Click);
      this._splitButton.Items.Add(radMenuItem1);
      this._splitButton.ArrowButton.Enabled = true;
    }
    else
      this._splitButton.ArrowButton.Enabled = false;
  }

  private void OpenFromInitialDirectory()
  {
    if (!this.ShowOpenDialog(this._openFileDialog.InitialDirectory))
      return;
    this.RememberSelection(true);
  }

  private void OpenRecentFolder(string folder)
  {
    if (Directory.Exists(folder))
    {
      if (!this.ShowOpenDialog(folder))
        return;
      this.RememberSelection(true);
    }
    else
    {
      // A folder that no longer exists is offered for removal. OK removes it, and the drop-down
      // reopens while entries remain.
      string text = StringTable.Get(1064356336) + folder + StringTable.Get(1064356111);
      if (MessageBox.Show(text, ApplicationUi.GetTitle(), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
      {
        this._folders.Remove(folder);
        this.RebuildMenu();
      }
      if (this._folders.Count == 0)
        return;
      this._splitButton.ShowDropDown();
    }
  }

  private bool ShowOpenDialog(string initialDirectory)
  {
    // Reset clears earlier dialog settings, so the filter, multiselect and start folder are
    // applied again on every call.
    this._openFileDialog.Reset();
    this._openFileDialog.InitialDirectory = initialDirectory;
    this._openFileDialog.Filter = StringTable.Get(1064356194);
    this._openFileDialog.Multiselect = true;
    return this._openFileDialog.ShowDialog() == DialogResult.OK;
  }

  private void RememberSelection(bool raiseEvent)
  {
    // Only the first selected file's folder is remembered, and matching against the list is
    // case-insensitive.
    string directoryName = System.IO.Path.GetDirectoryName(this._openFileDialog.FileNames[0]);
    int index1 = -1;
    for (int index2 = 0; index2 < this._folders.Count; ++index2)
    {
      if (StringExtensions.EqualsIgnoreCase(this._folders[index2], directoryName))
      {
        index1 = index2;
        break;
      }
    }
    // A folder already at the front leaves the list and menu untouched. Otherwise it is moved or
    // inserted at position 0.
    if (index1 != 0)
    {
      if (index1 != -1)
        this._folders.RemoveAt(index1);
      this._folders.Insert(0, directoryName);
      this.RebuildMenu();
    }
    this._openFileDialog.InitialDirectory = directoryName;
    if (!raiseEvent)
      return;
    this._fileOpened?.Invoke(this, new FileDialogEventArgs(this._openFileDialog));
  }

  private void ClearListedEntries()
  {
    // Drops only the entries the menu shows. With a limit of 10 and 12 stored, the two that are
    // not shown are kept.
    this._folders = System.Linq.Enumerable.ToList<string>(System.Linq.Enumerable.Skip<string>(this._folders, this._maxNumberEntries));
    this.RebuildMenu();
    if (this._folders.Count == 0)
      return;
    this._splitButton.ShowDropDown();
  }

  private void OwnerForm_FormClosed(object sender, FormClosedEventArgs e) => this.SaveRecentFolders();

  private void DefaultItem_Click(object sender, EventArgs e) => this.OpenFromInitialDirectory();

  private void RecentItem_Click(object sender, EventArgs e) => this.OpenRecentFolder(((RadMenuItem) sender).Text);

  private void ClearItem_Click(object sender, EventArgs e) => this.ClearListedEntries();
}
