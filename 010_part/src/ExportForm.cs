using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Represents a dialog form that enables selecting one or more files to copy to a different directory.
/// </summary>
public sealed class ExportForm : RadForm
{
    private SelectAllToggleBinder selectionSynchronizer;
    private IContainer components;
    private RadSplitContainer mainSplitContainer;
    private SplitPanel contentPanel;
    private RadSplitContainer listsSplitContainer;
    private SplitPanel selectionPanel;
    private SplitPanel filesPanel;
    private SplitPanel buttonsPanel;
    private RadLabel selectionLabel;
    private RadCheckedListBox selectionListBox;
    private RadLabel filesLabel;
    private RadTreeView filesTreeView;
    private RadButton okButton;
    private RadButton cancelButton;
    private RadButton removeButton;
    private RadButton addButton;
    private RadLabel selectionCountLabel;
    private RadLabel filesCountLabel;
    private RadCheckBox selectAllCheckBox;

    /// <summary>
    /// Initializes a new instance of the <see cref="ExportForm" /> class.
    /// </summary>
    public ExportForm()
    {
        this.InitializeComponent();
    }

    private void OnFormLoad(object sender, EventArgs e)
    {
        // The synchronizer receives both handlers so it can detach them while it changes states,
        // which avoids recursion between Select All and the item checks.
        this.selectionSynchronizer = new SelectAllToggleBinder(this.selectAllCheckBox, this.OnSelectAllToggleStateChanged, this.selectionListBox, this.OnSelectionItemCheckedChanged);

        for (int setIndex = 0; setIndex < PageCatalog.DatabaseSets.Count; setIndex++)
        {
            SqliteDatabaseSet databaseSet = PageCatalog.DatabaseSets[setIndex];
            RadTreeNode setNode = this.filesTreeView.Nodes.Add(databaseSet.Name);
            setNode.Expanded = true;

            for (int fileIndex = 0; fileIndex < databaseSet.Config.FileNames.Count; fileIndex++)
            {
                setNode.Nodes.Add(databaseSet.Config.FileNames[fileIndex]);
            }
        }

        this.UpdateFilesCount();
        this.selectionCountLabel.Text = @"Selected";
        this.selectionListBox.Items.CollectionChanged += this.OnSelectionItemsChanged;
    }

    private void UpdateFilesCount()
    {
        // Tree nodes are two levels: set nodes at the root and file nodes beneath them. Checked
        // set nodes are subtracted so only file nodes count. Example: 3 checked, of which 1 is a
        // set node, shows 2.
        int checkedCount = this.filesTreeView.CheckedNodes.Count - this.filesTreeView.Nodes.Count(node => node.Checked);
        // GetNodeCount(true) counts every node in the tree, so the root set nodes are subtracted
        // to leave the file total.
        int totalCount = this.filesTreeView.GetNodeCount(true) - this.filesTreeView.Nodes.Count;
        this.filesCountLabel.Text = string.Format(@"{0} / {1}", checkedCount, totalCount);
    }

    private void OnSelectionItemsChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // OK and Select All are enabled only while the selection list has items.
        this.okButton.Enabled = this.selectAllCheckBox.Enabled = (this.selectionListBox.Items.Count != 0);
        this.SynchronizeSelectAll();
        this.UpdateSelectionCount();
    }

    private void OnSelectionItemCheckedChanged(object sender, ListViewItemEventArgs e)
    {
        this.removeButton.Enabled = (this.selectionListBox.CheckedItems.Count != 0);
        this.SynchronizeSelectAll();
        this.UpdateSelectionCount();
    }

    private void SynchronizeSelectAll()
    {
        this.selectionSynchronizer.UpdateListToggle();
    }

    private void OnSelectAllToggleStateChanged(object sender, StateChangedEventArgs e)
    {
        // The count and Remove button are updated only when the synchronizer reports that it
        // applied the new state.
        if (this.selectionSynchronizer.ToggleAllListItems(e.ToggleState))
        {
            this.UpdateSelectionCount();
            this.removeButton.Enabled = (this.selectionListBox.CheckedItems.Count != 0);
        }
    }

    private void UpdateSelectionCount()
    {
        this.selectionCountLabel.Text = string.Format(@"{0} / {1}", this.selectionListBox.CheckedItems.Count, this.selectionListBox.Items.Count);
    }

    private void OnAddClick(object sender, EventArgs e)
    {
        // Clearing the selected node first keeps the highlighted node out of the way while checked
        // nodes change state.
        this.filesTreeView.SelectedNode = null;

        foreach (RadTreeNode node in this.filesTreeView.CheckedNodes)
        {
            // Root nodes are skipped because only files are copied. Disabled nodes are already in
            // the selection, so this prevents adding a file twice.
            if (node.Parent != null && node.Enabled)
            {
                NodeLocation location = new NodeLocation
                {
                    DatabaseIndex = node.Parent.Index,
                    FileIndex = node.Index
                };

                ListViewDataItem item = new ListViewDataItem(this.GetUniqueName(node.Text))
                {
                    Tag = location
                };

                this.selectionListBox.Items.Add(item);
                node.Enabled = false;
                // The set node is locked once any of its files is selected. OnRemoveClick
                // re-enables it only when all its children are enabled again.
                node.Parent.Enabled = false;
            }
        }

        this.addButton.Enabled = false;
    }

    private string GetUniqueName(string fileName)
    {
        string name = fileName;

        // Names must be unique because each becomes a file name in one target folder. Example: a
        // second "a.db" becomes "a (1).db", a third "a (2).db".
        if (this.selectionListBox.Items.Any(i => i.Text == name))
        {
            string baseName = System.IO.Path.GetFileNameWithoutExtension(name);
            string extension = System.IO.Path.GetExtension(name);
            int counter = 1;

            // This always ends, because the list is finite and the counter keeps rising until a
            // free candidate is found.
            while (true)
            {
                string candidateName = string.Format(@"{0} ({1}){2}", baseName, counter, extension);

                if (!this.selectionListBox.Items.Any(i => i.Text == candidateName))
                {
                    return candidateName;
                }

                counter++;
            }
        }

        return name;
    }

    private void OnRemoveClick(object sender, EventArgs e)
    {
        // CheckedItems is copied to an array because removing items changes the live collection
        // while it is being enumerated.
        foreach (ListViewDataItem item in this.selectionListBox.CheckedItems.ToArray())
        {
            NodeLocation location = (NodeLocation)item.Tag;
            // Lookup relies on tree order never changing after load, since the tag stores indexes
            // rather than node references.
            RadTreeNode node = this.filesTreeView.Nodes[location.DatabaseIndex].Nodes[location.FileIndex];
            node.Enabled = true;
            // Unchecking the node keeps the file count and the Add button in line with the tree.
            node.Checked = false;
            this.selectionListBox.Items.Remove(item);
        }

        foreach (RadTreeNode setNode in this.filesTreeView.Nodes)
        {
            // A set node becomes usable again only when none of its files remain in the selection.
            setNode.Enabled = setNode.Nodes.All(child => child.Enabled);
        }

        this.removeButton.Enabled = false;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        string targetFolder;

        if (!this.TrySelectTargetFolder(out targetFolder))
        {
            return;
        }

        Cursor.Current = Cursors.WaitCursor;
        SharpConfig.Configuration configuration = ConfigLoader.LoadConfiguration(11d, 2403);
        SharpConfig.Section section = configuration[@"Copy"];

        for (int index = 0; index < this.selectionListBox.Items.Count; index++)
        {
            NodeLocation location = (NodeLocation)this.selectionListBox.Items[index].Tag;
            ConfigLoader loader = PageCatalog.DatabaseSets[location.DatabaseIndex].Config;
            string sourcePath = loader.FolderPath + @"\" + loader.FileNames[location.FileIndex];
            string targetName = this.selectionListBox.Items[index].Text;
            string targetPath = System.IO.Path.Combine(targetFolder, targetName);
            // Overwrite is allowed because the folder was only checked for an existing settings
            // file, not for other files. Renamed duplicates keep targets apart within one export.
            System.IO.File.Copy(sourcePath, targetPath, true);
            // Entries are written in list order under repeated CopyFile keys, one per copied file,
            // using the renamed target name.
            section.Add(@"CopyFile", targetName);
        }

        // The settings file is written last, so it exists only after every copy has succeeded. An
        // exception partway through leaves no settings file and the wait cursor still showing.
        configuration.SaveToFile(System.IO.Path.Combine(targetFolder, @"SELTAVOCaseTool.ini"));
        Cursor.Current = Cursors.Default;
        Notifier.ShowInformation(@"The files were successfully copied.");
    }

    private bool TrySelectTargetFolder(out string folder)
    {
        folder = string.Empty;
        FolderBrowserDialog dialog = new FolderBrowserDialog();

        // The dialog keeps reopening until the user picks a folder without an existing settings
        // file, or cancels, which returns false.
        while (dialog.ShowDialog() == DialogResult.OK)
        {
            folder = dialog.SelectedPath;

            if (System.IO.File.Exists(System.IO.Path.Combine(folder, @"SELTAVOCaseTool.ini")))
            {
                Notifier.ShowWarning(@"The folder " + folder + @" already contains a Case Tool project.\nPlease select a different folder.");
            }
            else
            {
                return true;
            }
        }

        return false;
    }

    private void OnCancelClick(object sender, EventArgs e)
    {
        // Do nothing
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">
    /// true if managed resources should be disposed; otherwise, false.
    /// </param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Initializes the form components.
    /// </summary>
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ExportForm));
        this.mainSplitContainer = new RadSplitContainer();
        this.contentPanel = new SplitPanel();
        this.listsSplitContainer = new RadSplitContainer();
        this.selectionPanel = new SplitPanel();
        this.selectAllCheckBox = new RadCheckBox();
        this.selectionCountLabel = new RadLabel();
        this.removeButton = new RadButton();
        this.selectionLabel = new RadLabel();
        this.selectionListBox = new RadCheckedListBox();
        this.filesPanel = new SplitPanel();
        this.filesCountLabel = new RadLabel();
        this.addButton = new RadButton();
        this.filesLabel = new RadLabel();
        this.filesTreeView = new RadTreeView();
        this.buttonsPanel = new SplitPanel();
        this.okButton = new RadButton();
        this.cancelButton = new RadButton();
        ((ISupportInitialize)this.mainSplitContainer).BeginInit();
        this.mainSplitContainer.SuspendLayout();
        ((ISupportInitialize)this.contentPanel).BeginInit();
        this.contentPanel.SuspendLayout();
        ((ISupportInitialize)this.listsSplitContainer).BeginInit();
        this.listsSplitContainer.SuspendLayout();
        ((ISupportInitialize)this.selectionPanel).BeginInit();
        this.selectionPanel.SuspendLayout();
        ((ISupportInitialize)this.selectAllCheckBox).BeginInit();
        ((ISupportInitialize)this.selectionCountLabel).BeginInit();
        ((ISupportInitialize)this.removeButton).BeginInit();
        ((ISupportInitialize)this.selectionLabel).BeginInit();
        ((ISupportInitialize)this.selectionListBox).BeginInit();
        ((ISupportInitialize)this.filesPanel).BeginInit();
        this.filesPanel.SuspendLayout();
        ((ISupportInitialize)this.filesCountLabel).BeginInit();
        ((ISupportInitialize)this.addButton).BeginInit();
        ((ISupportInitialize)this.filesLabel).BeginInit();
        ((ISupportInitialize)this.filesTreeView).BeginInit();
        ((ISupportInitialize)this.buttonsPanel).BeginInit();
        this.buttonsPanel.SuspendLayout();
        ((ISupportInitialize)this.okButton).BeginInit();
        ((ISupportInitialize)this.cancelButton).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        // 
        // mainSplitContainer
        // 
        this.mainSplitContainer.Controls.Add(this.contentPanel);
        this.mainSplitContainer.Controls.Add(this.buttonsPanel);
        this.mainSplitContainer.Dock = DockStyle.Fill;
        this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.mainSplitContainer.Name = @"dbz";
        this.mainSplitContainer.Orientation = Orientation.Horizontal;
        //
        // mainSplitContainer.RootElement
        // 
        this.mainSplitContainer.RootElement.MinSize = new System.Drawing.Size(0, 0);
        this.mainSplitContainer.Size = new System.Drawing.Size(792, 570);
        this.mainSplitContainer.TabIndex = 0;
        this.mainSplitContainer.TabStop = false;
        // 
        // contentPanel
        // 
        this.contentPanel.Controls.Add(this.listsSplitContainer);
        this.contentPanel.Location = new System.Drawing.Point(0, 0);
        this.contentPanel.Name = @"dca";
        //
        // contentPanel.RootElement
        // 
        this.contentPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
        this.contentPanel.Size = new System.Drawing.Size(792, 515);
        this.contentPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.409894F);
        this.contentPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 232);
        this.contentPanel.TabIndex = 0;
        this.contentPanel.TabStop = false;
        this.contentPanel.Text = @"dca";
        // 
        // listsSplitContainer
        // 
        this.listsSplitContainer.Controls.Add(this.selectionPanel);
        this.listsSplitContainer.Controls.Add(this.filesPanel);
        this.listsSplitContainer.Dock = DockStyle.Fill;
        this.listsSplitContainer.Location = new System.Drawing.Point(0, 0);
        this.listsSplitContainer.Name = @"dcb";
        //
        // listsSplitContainer.RootElement
        // 
        this.listsSplitContainer.RootElement.MinSize = new System.Drawing.Size(0, 0);
        this.listsSplitContainer.Size = new System.Drawing.Size(792, 515);
        this.listsSplitContainer.TabIndex = 0;
        this.listsSplitContainer.TabStop = false;
        // 
        // selectionPanel
        // 
        this.selectionPanel.Controls.Add(this.selectAllCheckBox);
        this.selectionPanel.Controls.Add(this.selectionCountLabel);
        this.selectionPanel.Controls.Add(this.removeButton);
        this.selectionPanel.Controls.Add(this.selectionLabel);
        this.selectionPanel.Controls.Add(this.selectionListBox);
        this.selectionPanel.Location = new System.Drawing.Point(0, 0);
        this.selectionPanel.Name = @"dcc";
        //
        // selectionPanel.RootElement
        // 
        this.selectionPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
        this.selectionPanel.Size = new System.Drawing.Size(394, 515);
        this.selectionPanel.TabIndex = 0;
        this.selectionPanel.TabStop = false;
        this.selectionPanel.Text = @"dcc";
        //
        // selectAllCheckBox
        // 
        this.selectAllCheckBox.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
        this.selectAllCheckBox.CheckAlignment = System.Drawing.ContentAlignment.MiddleRight;
        this.selectAllCheckBox.Enabled = false;
        this.selectAllCheckBox.IsThreeState = true;
        this.selectAllCheckBox.Location = new System.Drawing.Point(315, 8);
        this.selectAllCheckBox.Name = @"dcp";
        this.selectAllCheckBox.Size = new System.Drawing.Size(66, 18);
        this.selectAllCheckBox.TabIndex = 4;
        this.selectAllCheckBox.Text = @"Select All";
        this.selectAllCheckBox.ToggleStateChanged += this.OnSelectAllToggleStateChanged;
        // 
        // selectionCountLabel
        // 
        this.selectionCountLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.selectionCountLabel.Location = new System.Drawing.Point(335, 483);
        this.selectionCountLabel.Name = @"dcn";
        this.selectionCountLabel.Size = new System.Drawing.Size(46, 18);
        this.selectionCountLabel.TabIndex = 2;
        this.selectionCountLabel.Text = @"0 / 0";
        //
        // removeButton
        // 
        this.removeButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.removeButton.Enabled = false;
        this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject(@"Remove")));
        this.removeButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.removeButton.Location = new System.Drawing.Point(13, 480);
        this.removeButton.Name = @"dcl";
        this.removeButton.Size = new System.Drawing.Size(81, 24);
        this.removeButton.TabIndex = 1;
        this.removeButton.Text = @"  Remove";
        this.removeButton.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        this.removeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.removeButton.Click += this.OnRemoveClick;
        // 
        // selectionLabel
        // 
        this.selectionLabel.Location = new System.Drawing.Point(13, 8);
        this.selectionLabel.Name = @"dcf";
        this.selectionLabel.Size = new System.Drawing.Size(57, 18);
        this.selectionLabel.TabIndex = 3;
        this.selectionLabel.Text = @"Selection";
        //
        // selectionListBox
        // 
        this.selectionListBox.AllowRemove = false;
        this.selectionListBox.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right)));
        this.selectionListBox.Location = new System.Drawing.Point(13, 33);
        this.selectionListBox.Name = @"dcg";
        this.selectionListBox.Size = new System.Drawing.Size(368, 437);
        this.selectionListBox.TabIndex = 0;
        this.selectionListBox.ItemCheckedChanged += this.OnSelectionItemCheckedChanged;
        // 
        // filesPanel
        // 
        this.filesPanel.Controls.Add(this.filesCountLabel);
        this.filesPanel.Controls.Add(this.addButton);
        this.filesPanel.Controls.Add(this.filesLabel);
        this.filesPanel.Controls.Add(this.filesTreeView);
        this.filesPanel.Location = new System.Drawing.Point(398, 0);
        this.filesPanel.Name = @"dcd";
        //
        // filesPanel.RootElement
        // 
        this.filesPanel.RootElement.MinSize = new System.Drawing.Size(0, 0);
        this.filesPanel.Size = new System.Drawing.Size(394, 515);
        this.filesPanel.TabIndex = 1;
        this.filesPanel.TabStop = false;
        this.filesPanel.Text = @"dcd";
        //
        // filesCountLabel
        // 
        this.filesCountLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
        this.filesCountLabel.Location = new System.Drawing.Point(335, 483);
        this.filesCountLabel.Name = @"dco";
        this.filesCountLabel.Size = new System.Drawing.Size(46, 18);
        this.filesCountLabel.TabIndex = 2;
        this.filesCountLabel.Text = @"0 / 0";
        //
        // addButton
        // 
        this.addButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
        this.addButton.Enabled = false;
        this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(@"Add")));
        this.addButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
        this.addButton.Location = new System.Drawing.Point(13, 480);
        this.addButton.Name = @"dcm";
        this.addButton.Size = new System.Drawing.Size(60, 24);
        this.addButton.TabIndex = 1;
        this.addButton.Text = @"  Add";
        this.addButton.TextAlignment = System.Drawing.ContentAlignment.MiddleLeft;
        this.addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.addButton.Click += this.OnAddClick;
        // 
        // filesLabel
        // 
        this.filesLabel.Location = new System.Drawing.Point(13, 8);
        this.filesLabel.Name = @"dch";
        this.filesLabel.Size = new System.Drawing.Size(34, 18);
        this.filesLabel.TabIndex = 3;
        this.filesLabel.Text = @"Files";
        //
        // filesTreeView
        // 
        this.filesTreeView.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right)));
        this.filesTreeView.CheckBoxes = true;
        this.filesTreeView.FullRowSelect = false;
        this.filesTreeView.LineStyle = Telerik.WinControls.UI.TreeLineStyle.Solid;
        this.filesTreeView.Location = new System.Drawing.Point(13, 33);
        this.filesTreeView.Name = @"dci";
        this.filesTreeView.ShowLines = true;
        this.filesTreeView.Size = new System.Drawing.Size(368, 437);
        this.filesTreeView.SpacingBetweenNodes = -1;
        this.filesTreeView.TabIndex = 0;
        this.filesTreeView.TriStateMode = true;
        this.filesTreeView.NodeCheckedChanged += delegate(object sender, TreeNodeCheckedEventArgs e)
        {
            this.addButton.Enabled = this.filesTreeView.CheckedNodes.Any(node => node.Parent != null && node.Enabled);
            this.UpdateFilesCount();
        };
        // 
        // buttonsPanel
        // 
        this.buttonsPanel.Controls.Add(this.okButton);
        this.buttonsPanel.Controls.Add(this.cancelButton);
        this.buttonsPanel.Location = new System.Drawing.Point(0, 519);
        this.buttonsPanel.Name = @"dce";
        //
        // buttonsPanel.RootElement
        // 
        this.buttonsPanel.RootElement.MaxSize = new System.Drawing.Size(0, 51);
        this.buttonsPanel.RootElement.MinSize = new System.Drawing.Size(0, 51);
        this.buttonsPanel.Size = new System.Drawing.Size(792, 51);
        this.buttonsPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.409894F);
        this.buttonsPanel.SizeInfo.MaximumSize = new System.Drawing.Size(0, 51);
        this.buttonsPanel.SizeInfo.MinimumSize = new System.Drawing.Size(0, 51);
        this.buttonsPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -232);
        this.buttonsPanel.TabIndex = 0;
        this.buttonsPanel.TabStop = false;
        this.buttonsPanel.Text = @"dce";
        // 
        // okButton
        // 
        this.okButton.Anchor = AnchorStyles.None;
        this.okButton.Enabled = false;
        this.okButton.Location = new System.Drawing.Point(337, 13);
        this.okButton.Name = @"dcj";
        this.okButton.Size = new System.Drawing.Size(55, 24);
        this.okButton.TabIndex = 0;
        this.okButton.Text = @"OK";
        this.okButton.Click += this.OnOkClick;
        // 
        // cancelButton
        // 
        this.cancelButton.Anchor = AnchorStyles.None;
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(400, 13);
        this.cancelButton.Name = @"dck";
        this.cancelButton.Size = new System.Drawing.Size(55, 24);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = @"Cancel";
        this.cancelButton.Click += this.OnCancelClick;
        // 
        // ExportForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(792, 570);
        this.Controls.Add(this.mainSplitContainer);
        this.MinimizeBox = false;
        this.MinimumSize = new System.Drawing.Size(800, 600);
        this.Name = @"mt";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = @"Copy Files";
        this.Load += this.OnFormLoad;
        ((ISupportInitialize)this.mainSplitContainer).EndInit();
        this.mainSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)this.contentPanel).EndInit();
        this.contentPanel.ResumeLayout(false);
        ((ISupportInitialize)this.listsSplitContainer).EndInit();
        this.listsSplitContainer.ResumeLayout(false);
        ((ISupportInitialize)this.selectionPanel).EndInit();
        this.selectionPanel.ResumeLayout(false);
        this.selectionPanel.PerformLayout();
        ((ISupportInitialize)this.selectAllCheckBox).EndInit();
        ((ISupportInitialize)this.selectionCountLabel).EndInit();
        ((ISupportInitialize)this.removeButton).EndInit();
        ((ISupportInitialize)this.selectionLabel).EndInit();
        ((ISupportInitialize)this.selectionListBox).EndInit();
        ((ISupportInitialize)this.filesPanel).EndInit();
        this.filesPanel.ResumeLayout(false);
        this.filesPanel.PerformLayout();
        ((ISupportInitialize)this.filesCountLabel).EndInit();
        ((ISupportInitialize)this.addButton).EndInit();
        ((ISupportInitialize)this.filesLabel).EndInit();
        ((ISupportInitialize)this.filesTreeView).EndInit();
        ((ISupportInitialize)this.buttonsPanel).EndInit();
        this.buttonsPanel.ResumeLayout(false);
        ((ISupportInitialize)this.okButton).EndInit();
        ((ISupportInitialize)this.cancelButton).EndInit();
        ((ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
    }
}
