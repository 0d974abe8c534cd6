/*
 * Splits a DataTable into groups by the string form of one column and lets the user choose which
 * groups become output tables. Each distinct key goes into a checkable source list. Add moves each
 * checked key to the target list as its own output, and merge moves all checked keys as one
 * output. A target item's Tag holds either one key string or a string[] of merged keys. Remove
 * puts the keys back in the source list, and OK builds one DataTable per target item. The lookup
 * is built in Load and must exist before any of these handlers run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Docking;

public sealed class ItemGroupingDialog : RadForm
{
    private readonly string baseName;

    private readonly DataTable sourceTable;

    private readonly string groupColumnName;

    /// <summary>
    /// Used both to filter keystrokes in the prefix box and to strip characters from output names.
    /// </summary>
    private char[] invalidFileNameChars = Path.GetInvalidFileNameChars();

    /// <summary>
    /// Built once in Load, so every key shown in either list is a key of this lookup.
    /// </summary>
    private ILookup<string, DataRow> groups;

    private SelectAllToggleBinder checkSync;

    private IContainer components;

    private RadListView sourceListView;

    private RadListView targetListView;

    private RadSplitContainer mainSplitContainer;

    private SplitPanel listsPanel;

    private RadSplitContainer listsSplitContainer;

    private SplitPanel sourcePanel;

    private SplitPanel targetPanel;

    private SplitPanel buttonsPanel;

    private RadButton cancelButton;

    private RadButton okButton;

    private RadLabel groupColumnLabel;

    private RadLabel targetLabel;

    private RadLabel sourceCountLabel;

    private RadLabel targetCountLabel;

    private RadCheckBox selectAllCheckBox;

    private RadButton mergeButton;

    private RadButton addButton;

    private RadButton removeButton;

    private RadTextBox prefixTextBox;

    private RadLabel prefixLabel;

    /// <summary>
    /// Only stores the arguments; the table is not read until the Load event.
    /// </summary>
    public ItemGroupingDialog(string namePrefix, DataTable table, string groupColumn)
    {
        InitializeComponent();
        baseName = namePrefix;
        sourceTable = table;
        groupColumnName = groupColumn;
    }

    private void ItemGroupingDialog_Load(
        object sender,
        EventArgs e)
    {
        sourceListView.AllowRemove = false;
        targetListView.AllowRemove = false;
        sourceListView.Items.CollectionChanged += SourceItems_CollectionChanged;
        targetListView.Items.CollectionChanged += TargetItems_CollectionChanged;
        checkSync = new SelectAllToggleBinder(selectAllCheckBox, SelectAllCheckBox_ToggleStateChanged, sourceListView, SourceListView_ItemCheckedChanged);
        addButton.ButtonElement.ToolTipText = StringLookup.cls(-769647220);
        mergeButton.ButtonElement.ToolTipText = StringLookup.cls(-769629618);
        Text = "SELTAVO Split/Merge Tool [" + groupColumnName + "]";
        groupColumnLabel.Text = groupColumnName;
        // The default prefix is the base name plus an underscore, so key "A" with base "x" yields
        // "x_A".
        prefixTextBox.Text = baseName + "_";
        DataColumn groupColumn = sourceTable.Columns[groupColumnName];
        // Cells are converted to their string form, and a DBNull cell becomes an empty key.
        // Keys compare ordinally, so "A" and "a" become separate groups.
        groups = DataTableHelper.EnumerateRows(sourceTable).ToLookup(row => Convert.ToString(row[groupColumn]), StringComparer.Ordinal);
        // The source list gets one item per distinct key.
        foreach (IGrouping<string, DataRow> item in groups)
        {
            sourceListView.Items.Add(item.Key);
        }
    }

    private void AddButton_Click(
        object sender,
        EventArgs e)
    {
        // Walks backwards because each pass removes the current item from the source list, which
        // can shrink CheckedItems.
        for (int j = sourceListView.CheckedItems.Count - 1; j >= 0; j--)
        {
            ListViewDataItem listViewDataItem = sourceListView.CheckedItems[j];
            // The display text is prefixed and sanitized, while Tag keeps the raw key that
            // OkButton_Click looks up. For example, prefix "x_" with key "A/B" is shown as "x_AB".
            targetListView.Items.Add(new ListViewDataItem(SanitizeFileName(prefixTextBox.Text + listViewDataItem.Text))
            {
                Tag = listViewDataItem.Text
            });
            sourceListView.Items.Remove(listViewDataItem);
        }
    }

    private string SanitizeFileName(
        string name)
    {
        // Keeps only the characters that IsValidFileNameChar accepts, so a name made only of
        // invalid characters becomes empty.
        return new string(Enumerable.ToArray(Enumerable.Where(name, IsValidFileNameChar)));
    }

    private void OkButton_Click(
        object sender,
        EventArgs e)
    {
        ListViewDataItemCollection items = targetListView.Items;
        DataTable[] array = new DataTable[items.Count];
        for (int i = 0; i < items.Count; i++)
        {
            ListViewDataItem listViewDataItem = items[i];
            // A null result means the item came from merge, and its Tag is a string[].
            string text = listViewDataItem.Tag as string;
            // A merged item's rows are concatenated in the order of its keys. Each key comes from
            // the lookup, so no sequence is empty, and CopyToDataTable needs at least one row.
            DataTable dataTable = (text == null
                ? ((string[])listViewDataItem.Tag).SelectMany(GetGroupRows).CopyToDataTable()
                : groups[text].CopyToDataTable());
            dataTable.TableName = listViewDataItem.Text;
            array[i] = dataTable;
        }
        // The caller reads the DataTable[] from Tag. Setting DialogResult closes the modal dialog.
        Tag = array;
        DialogResult = DialogResult.OK;
    }

    private void CancelButton_Click(
        object sender,
        EventArgs e)
    {
    }

    private void SelectAllCheckBox_ToggleStateChanged(
        object sender,
        StateChangedEventArgs e)
    {
        if (checkSync.ToggleAllListItems(e.ToggleState))
        {
            UpdateSourceState();
        }
    }

    private void SourceListView_ItemCheckedChanged(
        object sender,
        ListViewItemEventArgs e)
    {
        // Keeps the select-all box in step with the individual checks before the counts and
        // buttons are refreshed.
        checkSync.UpdateListToggle();
        UpdateSourceState();
    }

    private void SourceItems_CollectionChanged(
        object sender,
        NotifyCollectionChangedEventArgs e)
    {
        UpdateSourceState();
    }

    private void UpdateSourceState()
    {
        int count = sourceListView.Items.Count;
        int count2 = sourceListView.CheckedItems.Count;
        // Add needs at least one checked key and merge needs at least two. With 3 of 5 checked,
        // the label reads "3 / 5" and both buttons are enabled.
        addButton.Enabled = count2 != 0;
        mergeButton.Enabled = count2 > 1;
        prefixTextBox.Enabled = count != 0;
        selectAllCheckBox.Enabled = count != 0;
        if (count == 0)
        {
            // Clears the select-all box once every key has moved to the target list.
            selectAllCheckBox.Checked = false;
        }
        sourceCountLabel.Text = $"{count2} / {count}";
    }

    private void TargetListView_SelectedItemsChanged(
        object sender,
        EventArgs e)
    {
        removeButton.Enabled = targetListView.SelectedItems.Count != 0;
        targetCountLabel.Text = $"{targetListView.SelectedItems.Count} / {targetListView.Items.Count}";
    }

    private void TargetItems_CollectionChanged(
        object sender,
        NotifyCollectionChangedEventArgs e)
    {
        // OK is enabled only while there is at least one output to build.
        okButton.Enabled = targetListView.Items.Count != 0;
        targetCountLabel.Text =
            $"{targetListView.SelectedItems.Count} / {targetListView.Items.Count}";
    }

    private void PrefixTextBox_KeyPress(
        object sender,
        KeyPressEventArgs e)
    {
        switch ((Keys)e.KeyChar)
        {
            case Keys.Back:
            case Keys.Delete:
                break;
            default:
                // Setting Handled drops any typed character that is invalid in a file name. Names
                // are sanitized again when items move to the target list.
                e.Handled = Array.IndexOf(invalidFileNameChars, e.KeyChar) != -1;
                break;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires the events. The merge and remove handlers are inline lambdas
    /// here, and remove returns a merged item's keys to the source list individually.
    /// </summary>
    private void InitializeComponent()
    {
        SortDescriptor sortDescriptor1 = new SortDescriptor();
        SortDescriptor sortDescriptor2 = new SortDescriptor();
        sourceListView = new RadListView();
        targetListView = new RadListView();
        mainSplitContainer = new RadSplitContainer();
        listsPanel = new SplitPanel();
        listsSplitContainer = new RadSplitContainer();
        sourcePanel = new SplitPanel();
        prefixTextBox = new RadTextBox();
        prefixLabel = new RadLabel();
        sourceCountLabel = new RadLabel();
        mergeButton = new RadButton();
        addButton = new RadButton();
        selectAllCheckBox = new RadCheckBox();
        groupColumnLabel = new RadLabel();
        targetPanel = new SplitPanel();
        removeButton = new RadButton();
        targetCountLabel = new RadLabel();
        targetLabel = new RadLabel();
        buttonsPanel = new SplitPanel();
        cancelButton = new RadButton();
        okButton = new RadButton();
        ((ISupportInitialize)sourceListView).BeginInit();
        ((ISupportInitialize)targetListView).BeginInit();
        ((ISupportInitialize)mainSplitContainer).BeginInit();
        mainSplitContainer.SuspendLayout();
        ((ISupportInitialize)listsPanel).BeginInit();
        listsPanel.SuspendLayout();
        ((ISupportInitialize)listsSplitContainer).BeginInit();
        listsSplitContainer.SuspendLayout();
        ((ISupportInitialize)sourcePanel).BeginInit();
        sourcePanel.SuspendLayout();
        ((ISupportInitialize)prefixTextBox).BeginInit();
        ((ISupportInitialize)prefixLabel).BeginInit();
        ((ISupportInitialize)sourceCountLabel).BeginInit();
        ((ISupportInitialize)mergeButton).BeginInit();
        ((ISupportInitialize)addButton).BeginInit();
        ((ISupportInitialize)selectAllCheckBox).BeginInit();
        ((ISupportInitialize)groupColumnLabel).BeginInit();
        ((ISupportInitialize)targetPanel).BeginInit();
        targetPanel.SuspendLayout();
        ((ISupportInitialize)removeButton).BeginInit();
        ((ISupportInitialize)targetCountLabel).BeginInit();
        ((ISupportInitialize)targetLabel).BeginInit();
        ((ISupportInitialize)buttonsPanel).BeginInit();
        buttonsPanel.SuspendLayout();
        ((ISupportInitialize)cancelButton).BeginInit();
        ((ISupportInitialize)okButton).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // sourceListView
        sourceListView.AllowEdit = false;
        sourceListView.AllowRemove = false;
        sourceListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        sourceListView.EnableSorting = true;
        sourceListView.Location = new Point(0, 35);
        sourceListView.Name = StringLookup.cls(-769629453);
        sourceListView.ShowCheckBoxes = true;
        sourceListView.Size = new Size(505, 621);
        sortDescriptor1.PropertyName = StringLookup.cls(-769629469);
        sourceListView.SortDescriptors.AddRange(new SortDescriptor[] { sortDescriptor1 });
        sourceListView.TabIndex = 1;
        sourceListView.ItemCheckedChanged += SourceListView_ItemCheckedChanged;
        // targetListView
        targetListView.AllowEdit = false;
        targetListView.AllowRemove = false;
        targetListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        targetListView.EnableLassoSelection = true;
        targetListView.EnableSorting = true;
        targetListView.Location = new Point(1, 35);
        targetListView.MultiSelect = true;
        targetListView.Name = StringLookup.cls(-769629464);
        targetListView.Size = new Size(505, 621);
        sortDescriptor2.PropertyName = StringLookup.cls(-769629469);
        targetListView.SortDescriptors.AddRange(new SortDescriptor[] { sortDescriptor2 });
        targetListView.TabIndex = 0;
        targetListView.SelectedItemsChanged += TargetListView_SelectedItemsChanged;
        // mainSplitContainer
        mainSplitContainer.Controls.Add(listsPanel);
        mainSplitContainer.Controls.Add(buttonsPanel);
        mainSplitContainer.Dock = DockStyle.Fill;
        mainSplitContainer.Location = new Point(0, 0);
        mainSplitContainer.Name = StringLookup.cls(-769652687);
        mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
        mainSplitContainer.RootElement.MinSize = new Size(25, 25);
        mainSplitContainer.Size = new Size(1016, 738);
        mainSplitContainer.TabIndex = 3;
        mainSplitContainer.TabStop = false;
        // listsPanel
        listsPanel.Controls.Add(listsSplitContainer);
        listsPanel.Location = new Point(0, 0);
        listsPanel.Name = StringLookup.cls(-769652696);
        listsPanel.RootElement.MinSize = new Size(25, 25);
        listsPanel.Size = new Size(1016, 692);
        listsPanel.SizeInfo.AutoSizeScale = new SizeF(0f, 0.4362606f);
        listsPanel.SizeInfo.SplitterCorrection = new Size(0, 392);
        listsPanel.TabIndex = 0;
        listsPanel.TabStop = false;
        listsPanel.Text = StringLookup.cls(-769652696);
        // listsSplitContainer
        listsSplitContainer.Controls.Add(sourcePanel);
        listsSplitContainer.Controls.Add(targetPanel);
        listsSplitContainer.Dock = DockStyle.Fill;
        listsSplitContainer.Location = new Point(0, 0);
        listsSplitContainer.Name = StringLookup.cls(-769629499);
        listsSplitContainer.RootElement.MinSize = new Size(25, 25);
        listsSplitContainer.Size = new Size(1016, 692);
        listsSplitContainer.TabIndex = 0;
        listsSplitContainer.TabStop = false;
        // sourcePanel
        sourcePanel.Controls.Add(prefixTextBox);
        sourcePanel.Controls.Add(prefixLabel);
        sourcePanel.Controls.Add(sourceCountLabel);
        sourcePanel.Controls.Add(mergeButton);
        sourcePanel.Controls.Add(addButton);
        sourcePanel.Controls.Add(selectAllCheckBox);
        sourcePanel.Controls.Add(groupColumnLabel);
        sourcePanel.Controls.Add(sourceListView);
        sourcePanel.Location = new Point(0, 0);
        sourcePanel.Name = StringLookup.cls(-769629508);
        sourcePanel.RootElement.MinSize = new Size(25, 25);
        sourcePanel.Size = new Size(506, 692);
        sourcePanel.TabIndex = 0;
        sourcePanel.TabStop = false;
        sourcePanel.Text = StringLookup.cls(-769629508);
        // prefixTextBox
        prefixTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        prefixTextBox.Enabled = false;
        prefixTextBox.Location = new Point(76, 664);
        prefixTextBox.Name = StringLookup.cls(-769629526);
        prefixTextBox.NullText = StringLookup.cls(-769629542);
        prefixTextBox.Size = new Size(245, 20);
        prefixTextBox.TabIndex = 2;
        prefixTextBox.KeyPress += PrefixTextBox_KeyPress;
        // prefixLabel
        prefixLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        prefixLabel.Location = new Point(35, 665);
        prefixLabel.Name = StringLookup.cls(-769647598);
        prefixLabel.Size = new Size(36, 18);
        prefixLabel.TabIndex = 7;
        prefixLabel.Text = StringLookup.cls(-769629317);
        // sourceCountLabel
        sourceCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        sourceCountLabel.AutoSize = false;
        sourceCountLabel.Location = new Point(3, 665);
        sourceCountLabel.Name = StringLookup.cls(-769629331);
        sourceCountLabel.Size = new Size(35, 18);
        sourceCountLabel.TabIndex = 6;
        sourceCountLabel.Text = StringLookup.cls(-769649815);
        // mergeButton
        mergeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        mergeButton.Enabled = false;
        mergeButton.Location = new Point(420, 662);
        mergeButton.Name = StringLookup.cls(-769629369);
        mergeButton.Size = new Size(80, 24);
        mergeButton.TabIndex = 4;
        mergeButton.Text = StringLookup.cls(-769629390);
        mergeButton.Click += (sender, e) =>
        {
            ListViewCheckedItemCollection checkedItems = sourceListView.CheckedItems;
            string[] keys = checkedItems.Select(item => item.Text).ToArray();
            targetListView.Items.Add(new ListViewDataItem(SanitizeFileName(prefixTextBox.Text + string.Join(StringLookup.cls(-769645451), keys)))
            {
                Tag = keys
            });
            for (int i = checkedItems.Count - 1; i >= 0; i--)
            {
                sourceListView.Items.Remove(checkedItems[i]);
            }
        };
        // addButton
        addButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        addButton.Enabled = false;
        addButton.Location = new Point(326, 662);
        addButton.Name = StringLookup.cls(-769629395);
        addButton.Size = new Size(89, 24);
        addButton.TabIndex = 3;
        addButton.Text = StringLookup.cls(-769629434);
        addButton.Click += AddButton_Click;
        // selectAllCheckBox
        selectAllCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        selectAllCheckBox.DisplayStyle = DisplayStyle.Image;
        selectAllCheckBox.Enabled = false;
        selectAllCheckBox.IsThreeState = true;
        selectAllCheckBox.Location = new Point(435, 9);
        selectAllCheckBox.Name = StringLookup.cls(-769649825);
        selectAllCheckBox.Size = new Size(66, 18);
        selectAllCheckBox.TabIndex = 0;
        selectAllCheckBox.Text = StringLookup.cls(-769649843);
        selectAllCheckBox.ToggleStateChanged += SelectAllCheckBox_ToggleStateChanged;
        // groupColumnLabel
        groupColumnLabel.Location = new Point(7, 9);
        groupColumnLabel.Name = StringLookup.cls(-769629200);
        groupColumnLabel.Size = new Size(84, 18);
        groupColumnLabel.TabIndex = 5;
        groupColumnLabel.Text = StringLookup.cls(-769629204);
        // targetPanel
        targetPanel.Controls.Add(removeButton);
        targetPanel.Controls.Add(targetCountLabel);
        targetPanel.Controls.Add(targetLabel);
        targetPanel.Controls.Add(targetListView);
        targetPanel.Location = new Point(510, 0);
        targetPanel.Name = StringLookup.cls(-769629222);
        targetPanel.RootElement.MinSize = new Size(25, 25);
        targetPanel.Size = new Size(506, 692);
        targetPanel.TabIndex = 1;
        targetPanel.TabStop = false;
        targetPanel.Text = StringLookup.cls(-769629222);
        // removeButton
        removeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        removeButton.Enabled = false;
        removeButton.Location = new Point(439, 662);
        removeButton.Name = StringLookup.cls(-769647532);
        removeButton.Size = new Size(60, 24);
        removeButton.TabIndex = 1;
        removeButton.Text = StringLookup.cls(-769629240);
        removeButton.Click += (sender, e) =>
        {
            ListViewDataItem[] selectedItems = targetListView.SelectedItems.ToArray();
            for (int i = selectedItems.Length - 1; i >= 0; i--)
            {
                ListViewDataItem item = selectedItems[i];
                string key = item.Tag as string;
                if (key != null)
                {
                    sourceListView.Items.Add(key);
                }
                else
                {
                    sourceListView.Items.AddRange((string[])item.Tag);
                }
                targetListView.Items.Remove(item);
            }
        };
        // targetCountLabel
        targetCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        targetCountLabel.AutoSize = false;
        targetCountLabel.Location = new Point(4, 665);
        targetCountLabel.Name = StringLookup.cls(-769629254);
        targetCountLabel.Size = new Size(35, 18);
        targetCountLabel.TabIndex = 3;
        targetCountLabel.Text = StringLookup.cls(-769649815);
        // targetLabel
        targetLabel.Location = new Point(7, 9);
        targetLabel.Name = StringLookup.cls(-769651244);
        targetLabel.Size = new Size(33, 18);
        targetLabel.TabIndex = 2;
        targetLabel.Text = StringLookup.cls(-769629291);
        // buttonsPanel
        buttonsPanel.Controls.Add(cancelButton);
        buttonsPanel.Controls.Add(okButton);
        buttonsPanel.Location = new Point(0, 696);
        buttonsPanel.Name = StringLookup.cls(-769652493);
        buttonsPanel.RootElement.MaxSize = new Size(0, 42);
        buttonsPanel.RootElement.MinSize = new Size(0, 42);
        buttonsPanel.Size = new Size(1016, 42);
        buttonsPanel.SizeInfo.AbsoluteSize = new Size(0, 42);
        buttonsPanel.SizeInfo.AutoSizeScale = new SizeF(0f, -0.4253187f);
        buttonsPanel.SizeInfo.MaximumSize = new Size(0, 42);
        buttonsPanel.SizeInfo.MinimumSize = new Size(0, 42);
        buttonsPanel.SizeInfo.SizeMode = SplitPanelSizeMode.Absolute;
        buttonsPanel.SizeInfo.SplitterCorrection = new Size(0, -392);
        buttonsPanel.TabIndex = 0;
        buttonsPanel.TabStop = false;
        buttonsPanel.Text = StringLookup.cls(-769652493);
        // cancelButton
        cancelButton.Anchor = AnchorStyles.Bottom;
        cancelButton.DialogResult = DialogResult.Cancel;
        cancelButton.Location = new Point(512, 9);
        cancelButton.Name = StringLookup.cls(-769652511);
        cancelButton.Size = new Size(55, 24);
        cancelButton.TabIndex = 1;
        cancelButton.Text = StringLookup.cls(-769640599);
        cancelButton.Click += CancelButton_Click;
        // okButton
        okButton.Anchor = AnchorStyles.Bottom;
        okButton.Enabled = false;
        okButton.Location = new Point(449, 9);
        okButton.Name = StringLookup.cls(-769629286);
        okButton.Size = new Size(55, 24);
        okButton.TabIndex = 0;
        okButton.Text = StringLookup.cls(-769629301);
        okButton.Click += OkButton_Click;
        // ItemGroupingDialog
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = cancelButton;
        ClientSize = new Size(1016, 738);
        Controls.Add(mainSplitContainer);
        MinimizeBox = false;
        MinimumSize = new Size(1024, 768);
        Name = StringLookup.cls(-769630082);
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterScreen;
        Text = string.Empty;
        ThemeName = StringLookup.cls(-769650875);
        Load += ItemGroupingDialog_Load;
        ((ISupportInitialize)sourceListView).EndInit();
        ((ISupportInitialize)targetListView).EndInit();
        ((ISupportInitialize)mainSplitContainer).EndInit();
        mainSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)listsPanel).EndInit();
        listsPanel.ResumeLayout(false);
        ((ISupportInitialize)listsSplitContainer).EndInit();
        listsSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)sourcePanel).EndInit();
        sourcePanel.ResumeLayout(false);
        sourcePanel.PerformLayout();
        ((ISupportInitialize)prefixTextBox).EndInit();
        ((ISupportInitialize)prefixLabel).EndInit();
        ((ISupportInitialize)sourceCountLabel).EndInit();
        ((ISupportInitialize)mergeButton).EndInit();
        ((ISupportInitialize)addButton).EndInit();
        ((ISupportInitialize)selectAllCheckBox).EndInit();
        ((ISupportInitialize)groupColumnLabel).EndInit();
        ((ISupportInitialize)targetPanel).EndInit();
        targetPanel.ResumeLayout(false);
        targetPanel.PerformLayout();
        ((ISupportInitialize)removeButton).EndInit();
        ((ISupportInitialize)targetCountLabel).EndInit();
        ((ISupportInitialize)targetLabel).EndInit();
        ((ISupportInitialize)buttonsPanel).EndInit();
        buttonsPanel.ResumeLayout(false);
        ((ISupportInitialize)cancelButton).EndInit();
        ((ISupportInitialize)okButton).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }

    /// <summary>
    /// Serves as the predicate for SanitizeFileName.
    /// </summary>
    private bool IsValidFileNameChar(
        char value)
    {
        return Array.IndexOf(invalidFileNameChars, value) == -1;
    }

    /// <summary>
    /// Passed as a method group to SelectMany when a merged item is turned into a table.
    /// </summary>
    private IEnumerable<DataRow> GetGroupRows(
        string key)
    {
        return groups[key];
    }
}
