/*
 * Loads the top-level files of one folder into a checkable tree and copies each into a working
 * subfolder. Files handled by ArchiveExtractor or MailAttachmentExtractor are unpacked into an
 * extraction subfolder, and their matching files become child nodes. The user then renames checked
 * nodes in bulk and moves the renamed files into an output subfolder. LoadFolder recreates the
 * three subfolders and calls AddFiles, which recurses for unpacked content, and each file node
 * carries a NodeTag with its working path and name. Rename actions change only node text, Undo
 * restores the tagged name, and ApplyRenames moves files and retags nodes. Container nodes get no
 * tag, so the rename, undo and apply loops skip them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using static Localization;
using static DataLoader2;
using static CodeResolver;
using static Settings;
using static NameStripper;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

public sealed class FileTreeForm : RadRibbonForm {
    /// <summary>
    /// Working subfolder of the loaded folder; every file node's tagged path points into it until
    /// ApplyRenames moves the file to outputFolder.
    /// </summary>
    private string workFolder;
    /// <summary>
    /// Shared extraction subfolder for every unpacked file, so each unpack filters its contents by
    /// entry or attachment name.
    /// </summary>
    private string extractFolder;
    /// <summary>
    /// Destination of ApplyRenames; recreated empty by LoadFolder and again by OnApplyClick if it
    /// is missing.
    /// </summary>
    private string outputFolder;
    /// <summary>
    /// Count of all nodes, nested ones included, shown beside the checked count.
    /// </summary>
    private int totalNodeCount;
    /// <summary>
    /// Running count kept by RemoveNode; the duplicate handler resets it to zero before each
    /// removal and adds it to its total.
    /// </summary>
    private int removedCount;
    private RadDropDownMenu gridContextMenu;
    private IContainer components;
    private RadRibbonBar ribbonBar;
    private RadStatusStrip statusStrip;
    private Panel mainPanel;
    private RibbonTab homeTab;
    private RadRibbonBarGroup folderGroup;
    private RadRibbonBarGroup renameGroup;
    private RadRibbonBarGroup settingsGroup;
    private RadRibbonBarGroup applyGroup;
    private RadSplitButtonElement openFolderButton;
    private RadButtonElement closeFolderButton;
    private RadButtonElement removeDuplicatesButton;
    private RadButtonElement resolveCodesButton;
    private RadButtonElement stripNamesButton;
    private RadButtonElement showAuxiliaryButton;
    private RadButtonElement pairEditorButton;
    private RadButtonElement optionsButton;
    private RadButtonElement undoButton;
    private RadButtonElement applyButton;
    private RadSplitContainer splitContainer;
    private SplitPanel treePanel;
    private SplitPanel previewPanel;
    private RadGridView previewGrid;
    private RadLabelElement folderLabel;
    private RadLabel countLabel;
    private RadLabel countCaptionLabel;
    private RadRadioButton renamedRadio;
    private RadRadioButton invertRadio;
    private RadRadioButton noneRadio;
    private RadRadioButton allRadio;
    private RadLabel selectLabel;
    private RadCheckBox expandAllCheckBox;
    internal RadTreeView treeView;
    /// <summary>
    /// Lowercased extensions that send a file down the ArchiveExtractor branch of AddFiles; the
    /// first entry also stops double-click preview for nodes whose Name ends with it.
    /// </summary>
    private string[] archiveExtensions = {StringDecoder.Decode(1300064825), StringDecoder.Decode(1300064780), StringDecoder.Decode(1300064775)};
    /// <summary>
    /// Base names already given to nodes during the current load, nested ones included, so
    /// GetUniqueName never repeats one; LoadFolder clears it.
    /// </summary>
    private List<string> usedNames = new List<string>();

    public FileTreeForm() {
        InitializeComponent();
    }

    /// <summary>
    /// Runs once the form loads: applies theme and captions, builds the grid menu, hooks the
    /// recent-folder menu to OnFolderSelected, and publishes the tree through AppPaths.MainTree.
    /// </summary>
    private void OnFormLoad(object sender, EventArgs e) {
        ThemeHelper.ApplyTheme(RibbonBar);
        SetCaption(StringDecoder.Decode(1300043005));
        Initialize();
        ApplyTo(this);
        SetToolTips();
        BuildGridContextMenu();
        var recentMenu = new RecentFolderMenu(this, openFolderButton, Config, StringDecoder.Decode(1300064793), 10);
        recentMenu.AddFolderSelectedHandler(OnFolderSelected);
        folderLabel.Click += OnFolderLabelClick;
        AppPaths.MainTree = treeView;
    }

    /// <summary>
    /// The folder is kept in the label's Tag so OnFolderLabelClick can open it later.
    /// </summary>
    private void OnFolderSelected(object sender, FolderChangedEventArgs e) {
        folderLabel.Tag = e.Folder;
        folderLabel.Text = StringDecoder.Decode(1300064998) + e.Folder + StringDecoder.Decode(1300065014);
        LoadFolder(e.Folder);
    }

    private void SetToolTips() {
        openFolderButton.ToolTipText = StringDecoder.Decode(1300050365);
        closeFolderButton.ToolTipText = StringDecoder.Decode(1300064969);
        removeDuplicatesButton.ToolTipText = StringDecoder.Decode(1300064980);
        resolveCodesButton.ToolTipText = StringDecoder.Decode(1300064953);
        stripNamesButton.ToolTipText = StringDecoder.Decode(1300064912);
        showAuxiliaryButton.ToolTipText = StringDecoder.Decode(1300064626);
        optionsButton.ToolTipText = StringDecoder.Decode(1300064599);
        pairEditorButton.ToolTipText = StringDecoder.Decode(1300064572);
        undoButton.ToolTipText = StringDecoder.Decode(1300064520);
        applyButton.ToolTipText = StringDecoder.Decode(1300064531);
    }

    /// <summary>
    /// Passing true enables the rename, apply and selection controls and disables opening another
    /// folder; false reverses this, so only one folder is loaded at a time.
    /// </summary>
    private void SetControlsEnabled(bool enabled) {
        openFolderButton.Enabled = enabled == false;
        closeFolderButton.Enabled = enabled;
        renameGroup.Enabled = enabled;
        applyGroup.Enabled = enabled;
        allRadio.Enabled = enabled;
        noneRadio.Enabled = enabled;
        invertRadio.Enabled = enabled;
        renamedRadio.Enabled = enabled;
        expandAllCheckBox.Enabled = enabled;
    }

    /// <summary>
    /// Builds the grid's menu: the first item replaces the selected node's name with the selected
    /// cell's value, and the second appends a separator and the value to the current name; both
    /// keep the extension.
    /// </summary>
    private void BuildGridContextMenu() {
        gridContextMenu = new RadDropDownMenu();
        var menuItem = new RadMenuItem(StringDecoder.Decode(1300064759));
        menuItem.Click += OnUseCellValueClick;
        gridContextMenu.Items.Add(menuItem);
        menuItem = new RadMenuItem(StringDecoder.Decode(1300064705));

        menuItem.Click += delegate {
            if (!HasSelectedCellValue()) {
                return;
            }

            var extension = Path.GetExtension(treeView.SelectedNode.Text);
            var name = Path.GetFileNameWithoutExtension(treeView.SelectedNode.Text);
            // The extension comes from the node text, so "a.x" with cell value v becomes "a" +
            // separator + "v" + ".x".
            treeView.SelectedNode.Text = name + StringDecoder.Decode(1300053568) + previewGrid.SelectedCells[0].Value.ToString() + extension;
        };

        gridContextMenu.Items.Add(menuItem);
    }

    /// <summary>
    /// Directory.GetFiles is not recursive, so only top-level files are listed; an empty folder
    /// gives a warning and leaves the tree and subfolders as they were.
    /// </summary>
    private void LoadFolder(string folder) {
        string[] files = Directory.GetFiles(folder);

        if (files.Length != 0) {
            // The file list was taken before these subfolders are made, so their contents never
            // become nodes.
            workFolder = Path.Combine(folder, StringDecoder.Decode(1300064686));
            extractFolder = Path.Combine(folder, StringDecoder.Decode(1300064696));
            outputFolder = Path.Combine(folder, StringDecoder.Decode(1300064651));

            // Leftovers from an earlier load are deleted, so each load starts with empty work,
            // extraction and output folders.
            if (Directory.Exists(workFolder) == true) {
                Directory.Delete(workFolder, true);
            }

            if (Directory.Exists(extractFolder) == true) {
                Directory.Delete(extractFolder, true);
            }

            if (Directory.Exists(outputFolder) == true) {
                Directory.Delete(outputFolder, true);
            }

            Directory.CreateDirectory(workFolder);
            Directory.CreateDirectory(extractFolder);
            Directory.CreateDirectory(outputFolder);
            usedNames.Clear();
            Cursor.Current = Cursors.WaitCursor;
            treeView.BeginUpdate();
            AddFiles(treeView.Nodes, files);
            treeView.EndUpdate();
            Cursor.Current = Cursors.Default;
            // Passing true counts nested nodes, so unpacked children are included in the total.
            totalNodeCount = treeView.GetNodeCount(true);
            countLabel.Text = string.Format(StringDecoder.Decode(1300064657), totalNodeCount);
            SetControlsEnabled(true);
        } else {
            ShowWarning(StringDecoder.Decode(1300049718) + folder + StringDecoder.Decode(1300064357));
        }
    }

    /// <summary>
    /// Adds one node per path and is re-entered for unpacked files, which then become children of
    /// their container node. Text is a unique base name plus the lowercased extension.
    /// </summary>
    private void AddFiles(RadTreeNodeCollection nodes, string[] files) {
        for (int index = 0; index < files.Length; index++) {
            var item = new FileItem();
            item.filePath = files[index];
            var extension = Path.GetExtension(item.filePath).ToLowerInvariant();
            var uniqueName = GetUniqueName(Path.GetFileNameWithoutExtension(item.filePath));
            usedNames.Add(uniqueName);
            var nodeText = uniqueName + extension;
            var node = new RadTreeNode(nodeText, true) { GradientStyle = GradientStyles.Solid };
            nodes.Add(node);

            // Plain files: anything not handled by the archive or the other extractor branch.
            if (archiveExtensions.Contains(extension) == false && extension.Equals(StringDecoder.Decode(1300041758)) == false) {
                var targetPath = Path.Combine(workFolder, nodeText);

                // A file already there under this name gets a fresh numbered name from
                // GetUniquePath.
                if (File.Exists(targetPath) == true) {
                    targetPath = GetUniquePath(targetPath);
                }

                var targetName = Path.GetFileName(targetPath);

                // Name is set only when the copy needed a different name.
                if (nodeText != targetName) {
                    node.Name = targetName;
                }

                node.Text = targetName;
                node.Tag = new NodeTag(targetPath, targetName, string.Empty);
                string sourcePath;

                // A path that no longer exists is looked for again with the extraction folder's
                // name replaced by the work folder's name.
                if (File.Exists(item.filePath) == true) {
                    sourcePath = item.filePath;
                } else {
                    sourcePath = item.filePath.Replace(StringDecoder.Decode(1300064696), StringDecoder.Decode(1300064686));
                }

                // Files from the extraction folder are moved, which empties it as they are placed;
                // other files are copied, so the source folder is left unchanged.
                if (sourcePath.Contains(StringDecoder.Decode(1300064696))) {
                    File.Move(sourcePath, targetPath);
                } else {
                    File.Copy(sourcePath, targetPath);
                }
            } else if (archiveExtensions.Contains(extension) == true && item.filePath.Contains(StringDecoder.Decode(1300050389))) {
                var extractor = new ArchiveExtractor();

                try {
                    // On failure the node is shown red without a checkbox, and its root node is
                    // unchecked and made uncheckable; for a top-level node the root is the node
                    // itself.
                    if (extractor.TryOpenWithPasswords(item.filePath) == true) {
                        var match = new ArchiveMatch();
                        match.sourceItem = item;
                        extractor.ExtractAll(extractFolder);
                        // Entries without an extension are left out, so only named files are
                        // matched against the extraction folder.
                        match.matchedFiles = (from name in extractor.GetFileNames() where Path.GetExtension(name) != string.Empty select name).ToArray();
                        // Only files named like one of this archive's entries are taken, since the
                        // extraction folder also holds earlier unpacked files.
                        string[] extractedFiles = (from file in Directory.GetFiles(extractFolder) where match.IsArchiveMatch(file) select file).ToArray();
                        // Red marks a container; it has no tag, so the rename and apply loops pass
                        // it by while its children are handled.
                        node.ForeColor = Color.Red;
                        AddFiles(node.Nodes, extractedFiles);
                    } else {
                        node.ForeColor = Color.Red;
                        node.CheckType = CheckType.None;
                        node.RootNode.Checked = false;
                        node.RootNode.CheckType = CheckType.None;
                    }
                } finally {
                    extractor.Dispose();
                }
            } else if (extension.Equals(StringDecoder.Decode(1300041758)) && item.filePath.Contains(StringDecoder.Decode(1300050389)) == true) {
                var extractor = new MailAttachmentExtractor();

                try {
                    if (extractor.Load(item.filePath)) {
                        var match = new DuplicateMatch();
                        match.sourceItem = item;
                        extractor.SaveAttachments(extractFolder);

                        if (extractor.GetAttachmentNames(out match.candidateFiles)) {
                            string[] extractedFiles = (from file in Directory.GetFiles(extractFolder) where match.IsDuplicateOf(file) select file).ToArray();
                            node.ForeColor = Color.Red;
                            AddFiles(node.Nodes, extractedFiles);
                        }
                    }
                } finally {
                    extractor.Dispose();
                }
            }
        }
    }

    /// <summary>
    /// Appends or bumps a numbered suffix until the name is not in usedNames. When the pattern
    /// matches, group 1 is parsed, that many characters plus two are cut from the end, and the next
    /// number is put back between the two separator strings; for group 1 "3" the counter becomes 4.
    /// </summary>
    private string GetUniqueName(string name) {
        while (usedNames.Contains(name)) {
            var match = Regex.Match(name, StringDecoder.Decode(1300064344));

            if (match.Success == true) {
                var numberText = match.Groups[1].Value;
                var number = int.Parse(numberText);
                var baseName = name.Substring(0, name.Length - (numberText.Length + 2));
                var opening = StringDecoder.Decode(1300049255);
                var next = number += 1;
                name = baseName + opening + next + StringDecoder.Decode(1300049279);
            } else {
                // A name without a counter gets the starting suffix, and the loop checks it again.
                name += StringDecoder.Decode(1300064288);
            }
        }

        return name;
    }

    /// <summary>
    /// Same numbering as GetUniqueName but tested against the disk in the path's directory. The
    /// do-while changes the name at least once, so callers use it only after finding a clash.
    /// </summary>
    private string GetUniquePath(string path) {
        do {
            var extension = Path.GetExtension(path);
            var name = Path.GetFileNameWithoutExtension(path);
            var match = Regex.Match(name, StringDecoder.Decode(1300064344));

            string numberText;

            if (match.Success) {
                numberText = match.Groups[1].Value;
                var number = int.Parse(numberText);
                var baseName = name.Substring(0, name.Length - (numberText.Length + 2));
                var opening = StringDecoder.Decode(1300049255);
                var next = number += 1;
                name = baseName + opening + next + StringDecoder.Decode(1300049279);
            } else {
                name += StringDecoder.Decode(1300064288);
            }

            path = Path.Combine(Path.GetDirectoryName(path), name + extension);
        } while (File.Exists(path));

        return path;
    }

    /// <summary>
    /// Resets only the UI; files already written to the three subfolders stay on disk until the
    /// next LoadFolder deletes them.
    /// </summary>
    private void OnCloseFolderClick(object sender, EventArgs e) {
        treeView.Nodes.Clear();
        countLabel.Text = StringDecoder.Decode(1300044402);
        previewGrid.DataSource = null;
        folderLabel.Text = string.Empty;
        SetControlsEnabled(false);
    }

    /// <summary>
    /// Content hash in Base64 for duplicate detection; any read or hash failure yields an empty
    /// string, which the duplicate handler treats as not comparable.
    /// </summary>
    private string ComputeFileHash(string path) {
        try {
            using (MD5 hasher = MD5.Create()) {
                using (FileStream stream = File.OpenRead(path)) {
                    return Convert.ToBase64String(hasher.ComputeHash(stream));
                }
            }
        } catch {
            return string.Empty;
        }
    }

    /// <summary>
    /// Guard for every bulk action: shows a warning and returns false when nothing is checked.
    /// </summary>
    private bool HasCheckedNodes() {
        if (treeView.CheckedNodes.Count == 0) {
            ShowWarning(StringDecoder.Decode(1300064496));
            return false;
        }

        return true;
    }

    /// <summary>
    /// Removes the node and then any ancestor left childless, adding one to removedCount per
    /// removed node. Removing the only child of a container therefore counts 2.
    /// </summary>
    private void RemoveNode(RadTreeNode node) {
        var parent = node.Parent;
        node.Remove();
        removedCount++;

        if ((parent != null) && (parent.Nodes.Count == 0)) {
            RemoveNode(parent);
        }
    }

    private void OnResolveCodesClick(object sender, EventArgs e) {
        if (HasCheckedNodes()) {
            ShowInfo(string.Format(StringDecoder.Decode(1300064473), ResolveCodes()));
        }
    }

    /// <summary>
    /// Rewrites the base name of each tagged checked node through TryResolveName, keeping the
    /// extension. Only nodes whose text actually changes are colored, record NewName and count.
    /// </summary>
    private int ResolveCodes() {
        var count = 0;
        treeView.BeginUpdate();

        foreach (RadTreeNode item in treeView.CheckedNodes) {
            if (item.Tag != null) {
                var extension = Path.GetExtension(item.Text);
                var name = Path.GetFileNameWithoutExtension(item.Text);

                if (TryResolveName(name, out var resolved)) {
                    var newText = resolved + extension;

                    if (newText != item.Text) {
                        item.Text = newText;
                        item.ForeColor = Color.DarkBlue;
                        ((NodeTag) item.Tag).NewName = newText;
                        count++;
                    }
                }
            }
        }

        treeView.EndUpdate();
        return count;
    }

    /// <summary>
    /// The pattern's first group is the part handed to TryResolve; a non-matching name yields false
    /// and an empty result.
    /// </summary>
    private bool TryResolveName(string name, out string resolved) {
        var match = Regex.Match(name, StringDecoder.Decode(1300064418));

        if (match.Success == true) {
            return TryResolve(match.Groups[1].Value, out resolved, out _, true);
        }

        resolved = string.Empty;
        return false;
    }

    private void OnStripNamesClick(object sender, EventArgs e) {
        if (HasCheckedNodes()) {
            ShowInfo(string.Format(StringDecoder.Decode(1300064473), StripNames()));
        }
    }

    /// <summary>
    /// Same loop as ResolveCodes, but the base name goes through TryStrip.
    /// </summary>
    private int StripNames() {
        int count = 0;
        treeView.BeginUpdate();

        foreach (RadTreeNode item in treeView.CheckedNodes) {
            if (item.Tag != null) {
                var extension = Path.GetExtension(item.Text);

                if (TryStrip(Path.GetFileNameWithoutExtension(item.Text), out var stripped)) {
                    var newText = stripped + extension;

                    if (newText != item.Text) {
                        item.Text = newText;
                        item.ForeColor = Color.DarkBlue;
                        ((NodeTag) item.Tag).NewName = newText;
                        count++;
                    }
                }
            }
        }

        treeView.EndUpdate();
        return count;
    }

    private void OnShowAuxiliaryClick(object sender, EventArgs e) {
        AppPaths.AuxiliaryForm.Show();
    }

    private void OnPairEditorClick(object sender, EventArgs e) {
        using (var form = new PairEditorForm()) {
            form.ShowDialog();
        }
    }

    private void OnOptionsClick(object sender, EventArgs e) {
        using (var form = new OptionsForm()) {
            form.ShowDialog();
        }
    }

    /// <summary>
    /// Asks for confirmation, then reports either that nothing changed or how many nodes were
    /// restored.
    /// </summary>
    private void OnUndoClick(object sender, EventArgs e) {
        if (HasCheckedNodes()) {
            if (MessageBox.Show(StringDecoder.Decode(1300064434), StringDecoder.Decode(1300043005), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes) {
                var count = UndoRenames();

                if (count == 0) {
                    ShowInfo(StringDecoder.Decode(1300064402));
                    return;
                }

                ShowInfo(string.Format(StringDecoder.Decode(1300066122), count));
            }
        }
    }

    /// <summary>
    /// Sets node text back to the tagged original name and resets the color; no file on disk is
    /// moved. Only nodes whose text differs count.
    /// </summary>
    private int UndoRenames() {
        var count = 0;

        foreach (RadTreeNode item in treeView.CheckedNodes) {
            if (item.Tag != null) {
                var tag = (NodeTag) item.Tag;

                if (tag.OriginalName != item.Text) {
                    item.Text = tag.OriginalName;
                    item.ForeColor = Color.Black;
                    item.GradientStyle = GradientStyles.Solid;
                    count++;
                }
            }
        }

        return count;
    }

    /// <summary>
    /// The output folder is recreated if it was removed since loading, then colors are refreshed
    /// for the new tags.
    /// </summary>
    private void OnApplyClick(object sender, EventArgs e) {
        if (HasCheckedNodes()) {
            if (Directory.Exists(outputFolder) == false) {
                Directory.CreateDirectory(outputFolder);
            }

            var count = ApplyRenames();
            RefreshNodeColors(treeView.Nodes);
            ShowInfo(string.Format(StringDecoder.Decode(1300064473), count));
        }
    }

    /// <summary>
    /// Moves each checked, tagged file that still exists into outputFolder under its node text.
    /// Nodes whose text equals the tagged name are skipped. A moved node is retagged with the new
    /// path and name, so it then counts as unrenamed for Undo and RefreshNodeColors.
    /// </summary>
    private int ApplyRenames() {
        var count = 0;

        foreach (RadTreeNode checkedNode in treeView.CheckedNodes) {
            if (checkedNode.Tag is NodeTag tag) {
                var sourcePath = tag.FilePath;

                if (File.Exists(sourcePath) == true) {
                    var text = checkedNode.Text;

                    // A trailing counter is dropped before the target is built.
                    if (TryTrimSuffix(text, out var trimmed)) {
                        text = trimmed;
                        checkedNode.Text = trimmed;
                    }

                    var targetPath = Path.Combine(outputFolder, text);

                    if (tag.OriginalName != text) {
                        // A clash in the output folder gets a numbered name, and the node text
                        // follows it.
                        if (File.Exists(targetPath)) {
                            targetPath = GetUniquePath(targetPath);
                            checkedNode.Text = Path.GetFileName(targetPath);
                        }

                        File.Move(sourcePath, targetPath);
                        checkedNode.Tag = new NodeTag(targetPath, Path.GetFileName(targetPath), string.Empty);
                        count++;
                    }
                }
            }
        }

        return count;
    }

    /// <summary>
    /// When the text ends with the closing separator used by the numbering, everything from the
    /// last space on is cut. For "name 2" + separator the result is "name".
    /// </summary>
    private bool TryTrimSuffix(string text, out string trimmed) {
        trimmed = string.Empty;

        if (text.EndsWith(StringDecoder.Decode(1300049279))) {
            var spaceIndex = text.LastIndexOf(' ');
            trimmed = text.Substring(0, spaceIndex);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Walks to tagged leaves: a name matching its tag turns black and solid, and a checked renamed
    /// one turns dark blue. Nodes with children or without a tag are descended into.
    /// </summary>
    private void RefreshNodeColors(RadTreeNodeCollection nodes) {
        foreach (RadTreeNode item in nodes) {
            if ((item.Tag != null) && (item.Nodes.Count == 0)) {
                if (((NodeTag) item.Tag).OriginalName == item.Text) {
                    item.ForeColor = Color.Black;
                    item.GradientStyle = GradientStyles.Solid;
                } else if (item.CheckState == ToggleState.On) {
                    item.ForeColor = Color.DarkBlue;
                }
            } else {
                RefreshNodeColors(item.Nodes);
            }
        }
    }

    private void OnSelectNoneChanged(object sender, StateChangedEventArgs e) {
        if (e.ToggleState == ToggleState.On) {
            SetAllChecked(false);
        }
    }

    /// <summary>
    /// Sets only top-level enabled nodes and relies on the tree's tri-state mode to carry the state
    /// to their children.
    /// </summary>
    private void SetAllChecked(bool isChecked) {
        foreach (RadTreeNode item in treeView.Nodes) {
            if (item.Enabled == true) {
                item.Checked = isChecked;
            }
        }
    }

    /// <summary>
    /// Flips only enabled leaves; parents follow from their children through tri-state mode.
    /// </summary>
    private void InvertChecks(RadTreeNodeCollection nodes) {
        foreach (RadTreeNode item in nodes) {
            if (item.Nodes.Count == 0) {
                if (item.Enabled == true) {
                    item.Checked = !item.Checked;
                }
            } else {
                InvertChecks(item.Nodes);
            }
        }
    }

    private void OnRenamedOnlyChanged(object sender, StateChangedEventArgs e) {
        if (e.ToggleState == ToggleState.On) {
            UncheckUnrenamed();
        }
    }

    /// <summary>
    /// Unchecks leaves whose text equals the tagged name, and tagless leaves. CheckedNodes shrinks
    /// while looping, so the index moves back by how much it shrank. If unchecking one leaf drops
    /// the count from 5 to 4, the index falls by 1 and the next entry is not skipped.
    /// </summary>
    private void UncheckUnrenamed() {
        for (var index = 0; index < treeView.CheckedNodes.Count; index++) {
            var countBefore = treeView.CheckedNodes.Count;
            var node = treeView.CheckedNodes[index];

            if (node.Tag != null) {
                if (node.Text == ((NodeTag) node.Tag).OriginalName) {
                    node.CheckState = ToggleState.Off;
                    index -= countBefore - treeView.CheckedNodes.Count;
                }
            } else if (node.Nodes.Count == 0) {
                node.CheckState = ToggleState.Off;
                index -= countBefore - treeView.CheckedNodes.Count;
            }
        }
    }

    /// <summary>
    /// Shows the file in the grid only when both the table spec and the load succeed; otherwise the
    /// previous preview stays.
    /// </summary>
    private void ShowPreview(string path) {
        if (TryGetTableSpec(path, out var spec) && TryLoadTable(path, spec, false, false, false, out var table, out _, 16, true)) {
            previewGrid.DataSource = table;
            previewGrid.BestFitColumns(BestFitColumnMode.AllCells);
        }
    }

    /// <summary>
    /// The editor starts with the full text, extension included.
    /// </summary>
    private void OnEditorInitialized(object sender, TreeNodeEditorInitializedEventArgs e) {
        e.Editor.Value = e.Node.Text;
    }

    /// <summary>
    /// Only tagged leaves can be edited; containers and untagged nodes are refused.
    /// </summary>
    private void OnEditing(object sender, TreeNodeEditingEventArgs e) {
        if ((e.Node.Tag == null) || (e.Node.Nodes.Count != 0)) {
            e.Cancel = true;
        }
    }

    private void OnEdited(object sender, TreeNodeEditedEventArgs e) {
        if (e.Canceled == false) {
            var text = e.Node.Text;

            // An edit that drops the extension gets the extension back from the node's file path.
            if (Path.GetExtension(text) == string.Empty) {
                e.Node.Text = text + Path.GetExtension(((NodeTag) e.Node.Tag).FilePath);
            }
        }
    }

    /// <summary>
    /// A new value with a different non-empty extension is rejected, so "a.x" cannot become "b.y".
    /// A value with no extension passes and OnEdited adds the file's extension back.
    /// </summary>
    private void OnValueChanging(object sender, TreeNodeValueChangingEventArgs e) {
        var oldExtension = Path.GetExtension((string) e.OldValue);
        var newExtension = Path.GetExtension((string) e.NewValue);

        if (string.IsNullOrEmpty(newExtension) == false && newExtension != oldExtension) {
            e.Cancel = true;
        } else {
            e.Node.ForeColor = e.OldValue != e.NewValue ? Color.DarkBlue : Color.Black;
        }
    }

    private void OnExpandAllChanged(object sender, StateChangedEventArgs e) {
        if (e.ToggleState == ToggleState.On) {
            treeView.ExpandAll();
        } else {
            treeView.CollapseAll();
        }
    }

    /// <summary>
    /// Replaces the grid's default menu with the one made by BuildGridContextMenu.
    /// </summary>
    private void OnGridContextMenuOpening(object sender, ContextMenuOpeningEventArgs e) {
        e.ContextMenu = gridContextMenu;
    }

    protected override void Dispose(bool disposing) {
        if (disposing && (components != null)) {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires events. Inline handlers do three things. Duplicate removal
    /// groups checked nodes by ComputeFileHash, keeps the first of each group and deletes the rest,
    /// deleting files only inside workFolder. Double-click previews tagged leaves. Check changes
    /// update the radios and counter, and enable duplicate removal only above one checked node.
    /// </summary>
    private void InitializeComponent() {
        var resources = new ComponentResourceManager(typeof(FileTreeForm));
        ribbonBar = new RadRibbonBar();
        homeTab = new RibbonTab();
        folderGroup = new RadRibbonBarGroup();
        openFolderButton = new RadSplitButtonElement();
        closeFolderButton = new RadButtonElement();
        renameGroup = new RadRibbonBarGroup();
        removeDuplicatesButton = new RadButtonElement();
        resolveCodesButton = new RadButtonElement();
        stripNamesButton = new RadButtonElement();
        showAuxiliaryButton = new RadButtonElement();
        applyGroup = new RadRibbonBarGroup();
        undoButton = new RadButtonElement();
        applyButton = new RadButtonElement();
        settingsGroup = new RadRibbonBarGroup();
        pairEditorButton = new RadButtonElement();
        optionsButton = new RadButtonElement();
        statusStrip = new RadStatusStrip();
        folderLabel = new RadLabelElement();
        mainPanel = new Panel();
        splitContainer = new RadSplitContainer();
        treePanel = new SplitPanel();
        expandAllCheckBox = new RadCheckBox();
        treeView = new RadTreeView();
        countLabel = new RadLabel();
        countCaptionLabel = new RadLabel();
        renamedRadio = new RadRadioButton();
        invertRadio = new RadRadioButton();
        noneRadio = new RadRadioButton();
        allRadio = new RadRadioButton();
        selectLabel = new RadLabel();
        previewPanel = new SplitPanel();
        previewGrid = new RadGridView();
        ((ISupportInitialize) ribbonBar).BeginInit();
        ((ISupportInitialize) statusStrip).BeginInit();
        mainPanel.SuspendLayout();
        ((ISupportInitialize) splitContainer).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize) treePanel).BeginInit();
        treePanel.SuspendLayout();
        ((ISupportInitialize) expandAllCheckBox).BeginInit();
        ((ISupportInitialize) treeView).BeginInit();
        ((ISupportInitialize) countLabel).BeginInit();
        ((ISupportInitialize) countCaptionLabel).BeginInit();
        ((ISupportInitialize) renamedRadio).BeginInit();
        ((ISupportInitialize) invertRadio).BeginInit();
        ((ISupportInitialize) noneRadio).BeginInit();
        ((ISupportInitialize) allRadio).BeginInit();
        ((ISupportInitialize) selectLabel).BeginInit();
        ((ISupportInitialize) previewPanel).BeginInit();
        previewPanel.SuspendLayout();
        ((ISupportInitialize) previewGrid).BeginInit();
        ((ISupportInitialize) previewGrid.MasterTemplate).BeginInit();
        ((ISupportInitialize) this).BeginInit();
        SuspendLayout();
        ribbonBar.CommandTabs.AddRange(new RadItem[] {homeTab});
        ribbonBar.Location = new Point(0, 0);
        ribbonBar.Name = StringDecoder.Decode(1300066093);
        ribbonBar.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
        ribbonBar.Size = new Size(952, 169);
        ribbonBar.StartButtonImage = null;
        ribbonBar.TabIndex = 0;
        ribbonBar.Text = StringDecoder.Decode(1300043005);
        homeTab.IsSelected = true;
        homeTab.Items.AddRange(new RadItem[] {folderGroup, renameGroup, applyGroup, settingsGroup});
        homeTab.Name = StringDecoder.Decode(1300066104);
        homeTab.Text = StringDecoder.Decode(1300066052);
        homeTab.UseMnemonic = false;
        folderGroup.Items.AddRange(new RadItem[] {openFolderButton, closeFolderButton});
        folderGroup.Name = StringDecoder.Decode(1300066079);
        folderGroup.Text = StringDecoder.Decode(1300066272);
        openFolderButton.AccessibleDescription = StringDecoder.Decode(1300066293);
        openFolderButton.AccessibleName = StringDecoder.Decode(1300066293);
        openFolderButton.ArrowButtonMinSize = new Size(12, 12);
        openFolderButton.AutoSize = true;
        openFolderButton.DefaultItem = null;
        openFolderButton.DropDownDirection = RadDirection.Down;
        openFolderButton.ExpandArrowButton = false;
        openFolderButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300066242));
        openFolderButton.ImageAlignment = ContentAlignment.TopCenter;
        openFolderButton.Name = StringDecoder.Decode(1300066293);
        openFolderButton.Text = StringDecoder.Decode(1300066213);
        openFolderButton.TextAlignment = ContentAlignment.BottomCenter;
        openFolderButton.TextImageRelation = TextImageRelation.ImageAboveText;
        closeFolderButton.AutoSize = true;
        closeFolderButton.Enabled = false;
        closeFolderButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300066232));
        closeFolderButton.ImageAlignment = ContentAlignment.TopCenter;
        closeFolderButton.Name = StringDecoder.Decode(1300066204);
        closeFolderButton.Text = StringDecoder.Decode(1300065898);
        closeFolderButton.TextAlignment = ContentAlignment.BottomCenter;
        closeFolderButton.TextImageRelation = TextImageRelation.ImageAboveText;
        closeFolderButton.Click += OnCloseFolderClick;
        renameGroup.AccessibleDescription = StringDecoder.Decode(1300065918);
        renameGroup.AccessibleName = StringDecoder.Decode(1300065918);
        renameGroup.Enabled = false;
        renameGroup.Items.AddRange(new RadItem[] {removeDuplicatesButton, resolveCodesButton, stripNamesButton, showAuxiliaryButton});
        renameGroup.Name = StringDecoder.Decode(1300065918);
        renameGroup.Text = StringDecoder.Decode(1300065859);
        removeDuplicatesButton.AutoSize = true;
        removeDuplicatesButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065836));
        removeDuplicatesButton.ImageAlignment = ContentAlignment.TopCenter;
        removeDuplicatesButton.Name = StringDecoder.Decode(1300065799);
        removeDuplicatesButton.Text = StringDecoder.Decode(1300066044);
        removeDuplicatesButton.TextAlignment = ContentAlignment.BottomCenter;
        removeDuplicatesButton.TextImageRelation = TextImageRelation.ImageAboveText;

        removeDuplicatesButton.Click += delegate {
            if (HasCheckedNodes()) {
                treeView.BeginUpdate();

                var groups = from node in treeView.CheckedNodes
                    group node by ((NodeTag) node.Tag == null ? string.Empty : ComputeFileHash(((NodeTag) node.Tag).FilePath)) into hashGroup
                    select hashGroup;

                var duplicates = new List<RadTreeNode>();

                foreach (var duplicateGroup in groups) {
                    if ((duplicateGroup.Key != string.Empty) && (duplicateGroup.Count() > 1)) {
                        duplicates.AddRange(duplicateGroup.Skip(1));
                    }
                }

                int removed = 0;

                for (uint index = 0; index < duplicates.Count; index++) {
                    var filePath = ((NodeTag) duplicates[(int) index].Tag).FilePath;

                    if (filePath.Contains(workFolder) == true && File.Exists(filePath) == true) {
                        File.Delete(filePath);
                    }

                    removedCount = 0;
                    RemoveNode(duplicates[(int) index]);
                    removed += removedCount;
                }

                treeView.EndUpdate();

                if (removed == 0) {
                    ShowInfo(StringDecoder.Decode(1300064315));
                    return;
                }

                ShowInfo(string.Format(StringDecoder.Decode(1300064283), removed));
                totalNodeCount = treeView.GetNodeCount(true);
                countLabel.Text = string.Format(StringDecoder.Decode(1300044701), treeView.CheckedNodes.Count, totalNodeCount);
            }
        };

        resolveCodesButton.AutoSize = true;
        resolveCodesButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065988));
        resolveCodesButton.ImageAlignment = ContentAlignment.TopCenter;
        resolveCodesButton.Name = StringDecoder.Decode(1300065981);
        resolveCodesButton.Text = StringDecoder.Decode(1300065944);
        resolveCodesButton.TextAlignment = ContentAlignment.BottomCenter;
        resolveCodesButton.TextImageRelation = TextImageRelation.ImageAboveText;
        resolveCodesButton.Click += OnResolveCodesClick;
        stripNamesButton.AutoSize = true;
        stripNamesButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065639));
        stripNamesButton.ImageAlignment = ContentAlignment.TopCenter;
        stripNamesButton.Name = StringDecoder.Decode(1300065624);
        stripNamesButton.Text = StringDecoder.Decode(1300065595);
        stripNamesButton.TextAlignment = ContentAlignment.BottomCenter;
        stripNamesButton.TextImageRelation = TextImageRelation.ImageAboveText;
        stripNamesButton.Click += OnStripNamesClick;
        showAuxiliaryButton.AutoSize = true;
        showAuxiliaryButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065538));
        showAuxiliaryButton.ImageAlignment = ContentAlignment.TopCenter;
        showAuxiliaryButton.Name = StringDecoder.Decode(1300065788);
        showAuxiliaryButton.Text = StringDecoder.Decode(1300065728);
        showAuxiliaryButton.TextAlignment = ContentAlignment.BottomCenter;
        showAuxiliaryButton.TextImageRelation = TextImageRelation.ImageAboveText;
        showAuxiliaryButton.Click += OnShowAuxiliaryClick;
        applyGroup.Enabled = false;
        applyGroup.Items.AddRange(new RadItem[] {undoButton, applyButton});
        applyGroup.Name = StringDecoder.Decode(1300065750);
        applyGroup.Text = StringDecoder.Decode(1300065726);
        undoButton.AutoSize = false;
        undoButton.Bounds = new Rectangle(0, 0, 55, 68);
        undoButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065714));
        undoButton.ImageAlignment = ContentAlignment.TopCenter;
        undoButton.Name = StringDecoder.Decode(1300065685);
        undoButton.Text = StringDecoder.Decode(1300065378);
        undoButton.TextAlignment = ContentAlignment.MiddleCenter;
        undoButton.TextImageRelation = TextImageRelation.ImageAboveText;
        undoButton.Click += OnUndoClick;
        applyButton.AutoSize = false;
        applyButton.Bounds = new Rectangle(0, 0, 55, 68);
        applyButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065398));
        applyButton.ImageAlignment = ContentAlignment.TopCenter;
        applyButton.Name = StringDecoder.Decode(1300065368);
        applyButton.Text = StringDecoder.Decode(1300065316);
        applyButton.TextAlignment = ContentAlignment.MiddleCenter;
        applyButton.TextImageRelation = TextImageRelation.ImageAboveText;
        applyButton.Click += OnApplyClick;
        settingsGroup.Items.AddRange(new RadItem[] {pairEditorButton, optionsButton});
        settingsGroup.Name = StringDecoder.Decode(1300065343);
        settingsGroup.Text = StringDecoder.Decode(1300065282);
        pairEditorButton.AutoSize = false;
        pairEditorButton.Bounds = new Rectangle(0, 0, 55, 68);
        pairEditorButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065297));
        pairEditorButton.ImageAlignment = ContentAlignment.TopCenter;
        pairEditorButton.Name = StringDecoder.Decode(1300065521);
        pairEditorButton.Text = StringDecoder.Decode(1300065499);
        pairEditorButton.TextAlignment = ContentAlignment.MiddleCenter;
        pairEditorButton.TextImageRelation = TextImageRelation.ImageAboveText;
        pairEditorButton.Click += OnPairEditorClick;
        optionsButton.AutoSize = false;
        optionsButton.Bounds = new Rectangle(0, 0, 55, 68);
        optionsButton.Image = (Image) resources.GetObject(StringDecoder.Decode(1300065449));
        optionsButton.ImageAlignment = ContentAlignment.TopCenter;
        optionsButton.Name = StringDecoder.Decode(1300065418);
        optionsButton.Text = StringDecoder.Decode(1300065094);
        optionsButton.TextAlignment = ContentAlignment.MiddleCenter;
        optionsButton.TextImageRelation = TextImageRelation.ImageAboveText;
        optionsButton.Click += OnOptionsClick;
        statusStrip.Items.AddRange(new RadItem[] {folderLabel});
        statusStrip.Location = new Point(0, 609);
        statusStrip.Name = StringDecoder.Decode(1300063085);
        statusStrip.Size = new Size(952, 26);
        statusStrip.SizingGrip = false;
        statusStrip.TabIndex = 1;
        folderLabel.Name = StringDecoder.Decode(1300063098);
        folderLabel.Padding = new Padding(3, 0, 0, 0);
        statusStrip.SetSpring(folderLabel, false);
        folderLabel.Text = string.Empty;
        folderLabel.TextWrap = true;
        mainPanel.Controls.Add(splitContainer);
        mainPanel.Dock = DockStyle.Fill;
        mainPanel.Location = new Point(0, 169);
        mainPanel.Name = StringDecoder.Decode(1300063046);
        mainPanel.Size = new Size(952, 440);
        mainPanel.TabIndex = 2;
        splitContainer.Controls.Add(treePanel);
        splitContainer.Controls.Add(previewPanel);
        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Location = new Point(0, 0);
        splitContainer.Name = StringDecoder.Decode(1300037954);
        splitContainer.Orientation = Orientation.Horizontal;
        splitContainer.RootElement.MinSize = new Size(0, 0);
        splitContainer.Size = new Size(952, 440);
        splitContainer.TabIndex = 0;
        splitContainer.TabStop = false;
        treePanel.Controls.Add(expandAllCheckBox);
        treePanel.Controls.Add(treeView);
        treePanel.Controls.Add(countLabel);
        treePanel.Controls.Add(countCaptionLabel);
        treePanel.Controls.Add(renamedRadio);
        treePanel.Controls.Add(invertRadio);
        treePanel.Controls.Add(noneRadio);
        treePanel.Controls.Add(allRadio);
        treePanel.Controls.Add(selectLabel);
        treePanel.Location = new Point(0, 0);
        treePanel.Name = StringDecoder.Decode(1300063066);
        treePanel.RootElement.MinSize = new Size(0, 0);
        treePanel.Size = new Size(952, 377);
        treePanel.SizeInfo.AutoSizeScale = new SizeF(0f, 0.3645598f);
        treePanel.SizeInfo.SplitterCorrection = new Size(0, 161);
        treePanel.TabIndex = 0;
        treePanel.TabStop = false;
        treePanel.Text = StringDecoder.Decode(1300037939);
        expandAllCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        expandAllCheckBox.CheckState = CheckState.Checked;
        expandAllCheckBox.Enabled = false;
        expandAllCheckBox.Location = new Point(837, 5);
        expandAllCheckBox.Name = StringDecoder.Decode(1300063011);
        expandAllCheckBox.Size = new Size(103, 18);
        expandAllCheckBox.TabIndex = 8;
        expandAllCheckBox.Text = StringDecoder.Decode(1300062986);
        expandAllCheckBox.ToggleState = ToggleState.On;
        expandAllCheckBox.ToggleStateChanged += OnExpandAllChanged;

        treeView.AllowEdit = true;
        treeView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        treeView.CheckBoxes = true;
        treeView.LineColor = SystemColors.Highlight;
        treeView.LineStyle = TreeLineStyle.Solid;
        treeView.Location = new Point(12, 26);
        treeView.Name = StringDecoder.Decode(1300062992);
        treeView.ShowLines = true;
        treeView.Size = new Size(928, 324);
        treeView.SpacingBetweenNodes = -1;
        treeView.TabIndex = 7;
        treeView.TriStateMode = true;
        treeView.Editing += OnEditing;
        treeView.EditorInitialized += OnEditorInitialized;
        treeView.Edited += OnEdited;
        treeView.ValueChanging += OnValueChanging;

        treeView.NodeMouseDoubleClick += delegate(object sender, RadTreeViewEventArgs e) {
            if ((e.Node.Nodes.Count == 0) && (e.Node.Name.EndsWith(StringDecoder.Decode(1300064825)) == false) && (e.Node.Tag is NodeTag tag)) {
                Cursor.Current = Cursors.WaitCursor;
                ShowPreview(tag.FilePath);
                Cursor.Current = Cursors.Default;
            }
        };

        treeView.NodeCheckedChanged += delegate(object sender, TreeNodeCheckedEventArgs e) {
            if ((e.Node.Enabled == true) && (e.Node.Nodes.Count == 0)) {
                if (e.Node.Checked == true) {
                    if ((e.Node.Tag == null) || (((NodeTag) e.Node.Tag).OriginalName == e.Node.Text)) {
                        renamedRadio.ToggleState = ToggleState.Off;
                    }

                    if (noneRadio.IsChecked == true) {
                        noneRadio.ToggleState = ToggleState.Off;
                    }
                } else {
                    if (treeView.CheckedNodes.Count == 0) {
                        renamedRadio.ToggleState = ToggleState.Off;
                    }

                    if (allRadio.IsChecked == true) {
                        allRadio.ToggleState = ToggleState.Off;
                    }
                }
            }

            countLabel.Text = string.Format(StringDecoder.Decode(1300044701), treeView.CheckedNodes.Count, totalNodeCount);
            removeDuplicatesButton.Enabled = treeView.CheckedNodes.Count > 1;
        };

        countLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        countLabel.Location = new Point(42, 354);
        countLabel.Name = StringDecoder.Decode(1300063202);
        countLabel.Size = new Size(23, 18);
        countLabel.TabIndex = 6;
        countLabel.Text = StringDecoder.Decode(1300044402);
        countCaptionLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
        countCaptionLabel.Location = new Point(12, 354);
        countCaptionLabel.Name = StringDecoder.Decode(1300038863);
        countCaptionLabel.Size = new Size(30, 18);
        countCaptionLabel.TabIndex = 5;
        countCaptionLabel.Text = StringDecoder.Decode(1300063219);
        renamedRadio.Enabled = false;
        renamedRadio.Location = new Point(210, 5);
        renamedRadio.Name = StringDecoder.Decode(1300063168);
        renamedRadio.Size = new Size(67, 18);
        renamedRadio.TabIndex = 4;
        renamedRadio.Text = StringDecoder.Decode(1300063150);
        renamedRadio.ToggleStateChanged += OnRenamedOnlyChanged;

        invertRadio.Enabled = false;
        invertRadio.Location = new Point(153, 5);
        invertRadio.Name = StringDecoder.Decode(1300063164);
        invertRadio.Size = new Size(49, 18);
        invertRadio.TabIndex = 3;
        invertRadio.Text = StringDecoder.Decode(1300063113);

        invertRadio.ToggleStateChanged += delegate(object sender, StateChangedEventArgs e) {
            if (e.ToggleState == ToggleState.On) {
                InvertChecks(treeView.Nodes);
            }
        };

        noneRadio.Enabled = false;
        noneRadio.Location = new Point(97, 5);
        noneRadio.Name = StringDecoder.Decode(1300063134);
        noneRadio.Size = new Size(48, 18);
        noneRadio.TabIndex = 2;
        noneRadio.Text = StringDecoder.Decode(1300062825);
        noneRadio.ToggleStateChanged += OnSelectNoneChanged;
        allRadio.Enabled = false;
        allRadio.Location = new Point(56, 5);
        allRadio.Name = StringDecoder.Decode(1300062844);
        allRadio.Size = new Size(33, 18);
        allRadio.TabIndex = 1;
        allRadio.Text = StringDecoder.Decode(1300062798);

        allRadio.ToggleStateChanged += delegate(object sender, StateChangedEventArgs e) {
            if (e.ToggleState == ToggleState.On) {
                SetAllChecked(true);
            }
        };

        selectLabel.Location = new Point(12, 5);
        selectLabel.Name = StringDecoder.Decode(1300038106);
        selectLabel.Size = new Size(38, 18);
        selectLabel.TabIndex = 0;
        selectLabel.Text = StringDecoder.Decode(1300062784);
        previewPanel.Controls.Add(previewGrid);
        previewPanel.Location = new Point(0, 381);
        previewPanel.Name = StringDecoder.Decode(1300062806);
        previewPanel.RootElement.MinSize = new Size(0, 0);
        previewPanel.Size = new Size(952, 59);
        previewPanel.SizeInfo.AutoSizeScale = new SizeF(0f, -0.3645598f);
        previewPanel.SizeInfo.SplitterCorrection = new Size(0, -161);
        previewPanel.TabIndex = 1;
        previewPanel.TabStop = false;
        previewPanel.Text = StringDecoder.Decode(1300038120);
        previewGrid.Dock = DockStyle.Fill;
        previewGrid.Location = new Point(0, 0);
        previewGrid.MasterTemplate.AllowAddNewRow = false;
        previewGrid.MasterTemplate.AllowColumnChooser = false;
        previewGrid.MasterTemplate.AllowColumnHeaderContextMenu = false;
        previewGrid.MasterTemplate.AllowColumnReorder = false;
        previewGrid.MasterTemplate.AllowDeleteRow = false;
        previewGrid.MasterTemplate.AllowDragToGroup = false;
        previewGrid.MasterTemplate.EnableAlternatingRowColor = true;
        previewGrid.MasterTemplate.EnableGrouping = false;
        previewGrid.MasterTemplate.EnableSorting = false;
        previewGrid.MasterTemplate.SelectionMode = GridViewSelectionMode.CellSelect;
        previewGrid.MasterTemplate.ShowColumnHeaders = false;
        previewGrid.MasterTemplate.ShowFilteringRow = false;
        previewGrid.MasterTemplate.ShowRowHeaderColumn = false;
        previewGrid.Name = StringDecoder.Decode(1300044796);
        previewGrid.ShowGroupPanel = false;
        previewGrid.Size = new Size(952, 59);
        previewGrid.TabIndex = 0;
        previewGrid.ContextMenuOpening += OnGridContextMenuOpening;
        AutoScaleDimensions = new SizeF(6f, 13f);
        AutoScaleMode = AutoScaleMode.Font;
        ClientSize = new Size(952, 635);
        Controls.Add(mainPanel);
        Controls.Add(statusStrip);
        Controls.Add(ribbonBar);
        Name = StringDecoder.Decode(1300062783);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringDecoder.Decode(1300043005);
        WindowState = FormWindowState.Maximized;
        Load += OnFormLoad;
        ((ISupportInitialize) ribbonBar).EndInit();
        ((ISupportInitialize) statusStrip).EndInit();
        mainPanel.ResumeLayout(false);
        ((ISupportInitialize) splitContainer).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize) treePanel).EndInit();
        treePanel.ResumeLayout(false);
        treePanel.PerformLayout();
        ((ISupportInitialize) expandAllCheckBox).EndInit();
        ((ISupportInitialize) treeView).EndInit();
        ((ISupportInitialize) countLabel).EndInit();
        ((ISupportInitialize) countCaptionLabel).EndInit();
        ((ISupportInitialize) renamedRadio).EndInit();
        ((ISupportInitialize) invertRadio).EndInit();
        ((ISupportInitialize) noneRadio).EndInit();
        ((ISupportInitialize) allRadio).EndInit();
        ((ISupportInitialize) selectLabel).EndInit();
        ((ISupportInitialize) previewPanel).EndInit();
        previewPanel.ResumeLayout(false);
        ((ISupportInitialize) previewGrid.MasterTemplate).EndInit();
        ((ISupportInitialize) previewGrid).EndInit();
        ((ISupportInitialize) this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    /// <summary>
    /// Opens the stored folder through the shell; nothing happens before a folder has been chosen.
    /// </summary>
    private void OnFolderLabelClick(object sender, EventArgs e) {
        if (folderLabel.Tag != null) {
            Process.Start((string) folderLabel.Tag);
        }
    }

    /// <summary>
    /// The grid menu's items need a selected node and a selected cell that holds a value.
    /// </summary>
    private bool HasSelectedCellValue() {
        return treeView.SelectedNode != null && previewGrid.SelectedCells.Count != 0 && previewGrid.SelectedCells[0].Value != null;
    }

    /// <summary>
    /// Replaces the selected node's whole name with the cell value, keeping the extension of the
    /// current text.
    /// </summary>
    private void OnUseCellValueClick(object sender, EventArgs e) {
        if (!HasSelectedCellValue()) {
            return;
        }

        var extension = Path.GetExtension(treeView.SelectedNode.Text);
        treeView.SelectedNode.Text = previewGrid.SelectedCells[0].Value.ToString() + extension;
    }

    /// <summary>
    /// Picks the extraction folder files whose name equals one of the loaded attachment names,
    /// excluding the source file itself.
    /// </summary>
    private sealed class DuplicateMatch {
        public string[] candidateFiles;
        public FileItem sourceItem;

        public bool IsDuplicateOf(string path) {
            var candidate = path;
            return (candidate != sourceItem.filePath) && candidateFiles.Any(name => name == Path.GetFileName(candidate));
        }
    }

    /// <summary>
    /// Carries one source path through AddFiles and into the match helpers.
    /// </summary>
    private sealed class FileItem {
        public string filePath;
    }

    /// <summary>
    /// Picks extraction folder files whose file name equals the last path segment of one of the
    /// archive's entries, excluding the archive itself.
    /// </summary>
    private sealed class ArchiveMatch {
        public FileItem sourceItem;
        public string[] matchedFiles;

        public bool IsArchiveMatch(string path) {
            var candidate = path;
            return candidate != sourceItem.filePath && matchedFiles.Any(name => Path.GetFileName(name) == Path.GetFileName(candidate));
        }
    }
}
