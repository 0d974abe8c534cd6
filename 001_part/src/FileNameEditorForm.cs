/*
 * Gives batch renaming of the checked file nodes in AppPaths.FileTree, one chosen operation at a
 * time: find and replace, prefix, append, remove through or from a text, remove characters from
 * the left, right or middle. Each radio button enables only its own inputs. OK runs the operation
 * of the first radio button found On through RenameCheckedNodes. RenameCheckedNodes puts each
 * node's name, without its extension, into currentName, calls the operation's delegate to change
 * it, and keeps the new name only if the delegate returns true. Closing and Cancel only hide the
 * form, so it and its inputs stay for the next use.
 */
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO;
using System.Drawing;
using Telerik.WinControls.Enumerations;
using System;
using Telerik.WinControls.UI;

/// <summary>
/// Batch Rename Form.
/// </summary>
public sealed class FileNameEditorForm : Telerik.WinControls.UI.RadForm
{
    #region Fields

    /// <summary>
    /// Working copy of the name being renamed. RenameCheckedNodes sets it before each delegate
    /// call, the delegate rewrites it, and RenameCheckedNodes reads it back; it has no meaning
    /// outside that loop.
    /// </summary>
    private string currentName;

    #endregion

    #region Constructors

    public FileNameEditorForm()
    {
        InitializeComponent();
    }

    #endregion

    #region Event handlers

    #region Form

    private void FileNameEditorForm_Load(object sender, System.EventArgs e)
    {
        SetToolTips();
    }


    /// <summary>
    /// Sets the tool tips of the radio buttons.
    /// </summary>
    private void SetToolTips()
    {
        removeThroughRadioButton.ButtonElement.ToolTipText = StringDecoder.Decode(1300041856);
        removeFromRadioButton.ButtonElement.ToolTipText = StringDecoder.Decode(1300043597);
        removeLeftRadioButton.ButtonElement.ToolTipText = StringDecoder.Decode(1300043576);
        removeRightRadioButton.ButtonElement.ToolTipText = StringDecoder.Decode(1300043755);
        removeMidRadioButton.ButtonElement.ToolTipText = StringDecoder.Decode(1300043732);
    }



    /// <summary>
    /// Hides through AppPaths.FileNameEditor, then cancels the close only when the user closed the
    /// window. Closes for other reasons, such as application shutdown, go on.
    /// </summary>
    private void FileNameEditorForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
    {
        AppPaths.FileNameEditor.Hide();
        // Do not dispose - this keeps the form for next use.
        e.Cancel = e.CloseReason == System.Windows.Forms.CloseReason.UserClosing;
    }



    /// <summary>
    /// Runs only the first operation whose radio button is On, then returns; if none is On, nothing
    /// happens. The form stays open, so several operations can be applied in turn.
    /// </summary>
    private void OkButton_Click(object sender, System.EventArgs e)
    {
        if (findRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyFind();
            return;
        }
        if (prefixRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyPrefix();
            return;
        }
        if (appendRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyAppend();
            return;
        }
        if (removeThroughRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyRemoveThrough();
            return;
        }
        if (removeFromRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyRemoveFrom();
            return;
        }
        if (removeLeftRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyRemoveLeft();
            return;
        }
        if (removeRightRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyRemoveRight();
            return;
        }
        if (removeMidRadioButton.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On)
        {
            ApplyRemoveMid();
            return;
        }
    }

    /// <summary>
    /// Setting findRadioButton On raises FindRadioButton_ToggleStateChanged if the state changes,
    /// which enables and focuses the find inputs.
    /// </summary>
    private void ResetButton_Click(object sender, System.EventArgs e)
    {
        // Reset
        findTextBox.Text = string.Empty;
        replaceWithTextBox.Text = string.Empty;
        prefixTextBox.Text = string.Empty;
        appendTextBox.Text = string.Empty;
        removeThroughTextBox.Text = string.Empty;
        removeFromTextBox.Text = string.Empty;
        removeLeftSpinEditor.Value = decimal.Zero;
        removeRightSpinEditor.Value = decimal.Zero;
        midStartSpinEditor.Value = decimal.Zero;
        midLengthSpinEditor.Value = decimal.Zero;
        findRadioButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
    }

    /// <summary>
    /// Only hides the form; names already changed on tree nodes by earlier OK clicks stay changed.
    /// </summary>
    private void CancelButton_Click(object sender, System.EventArgs e)
    {
        AppPaths.FileNameEditor.Hide();
    }

    #endregion

    #region Radio buttons

    /// <summary>
    /// Each toggle handler enables its inputs when its button turns On and disables them when it
    /// turns Off. Since all inputs start disabled, only the selected operation's inputs can be
    /// edited.
    /// </summary>
    private void FindRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        bool enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        findTextBox.Enabled = enabled;
        replaceWithTextBox.Enabled = enabled;
        if (enabled)
        {
            // Shift focus from [x] to text-box.
            findTextBox.Focus();
        }
    }

    private void PrefixRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        // The chained assignment sets both the text box's Enabled state and the local flag from
        // the same test.
        bool enabled = prefixTextBox.Enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        if (enabled)
        {
            prefixTextBox.Focus();
        }
    }

    private void AppendRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        bool enabled = appendTextBox.Enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        if (enabled)
        {
            appendTextBox.Focus();
        }
    }

    private void RemoveThroughRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        bool enabled = removeThroughTextBox.Enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        if (enabled)
        {
            removeThroughTextBox.Focus();
        }
    }

    private void RemoveFromRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        bool enabled = removeFromTextBox.Enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        if (enabled)
        {
            removeFromTextBox.Focus();
        }
    }


    private void RemoveLeftRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        bool enabled = removeLeftSpinEditor.Enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        if (enabled)
        {
            removeLeftSpinEditor.Focus();
        }
    }

    private void RemoveRightRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        bool enabled = removeRightSpinEditor.Enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        if (enabled)
        {
            removeRightSpinEditor.Focus();
        }
    }


    private void RemoveMidRadioButton_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
    {
        bool enabled = e.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On;
        midStartSpinEditor.Enabled = enabled;
        midLengthSpinEditor.Enabled = enabled;
        if (enabled)
        {
            midStartSpinEditor.Focus();
        }
    }

    #endregion
    #endregion

    #region Functions

    /// <summary>
    /// Wraps the loop in BeginUpdate/EndUpdate so the tree redraws once. Only nodes with a non-null
    /// Tag are renamed. A true result rewrites the node text and colors it DarkBlue; a false result
    /// leaves the text as it was and colors it Black, which also clears the color from an earlier
    /// run.
    /// </summary>
    private void RenameCheckedNodes(System.Func<bool> rename)
    {
        AppPaths.FileTree.BeginUpdate();
        for (int i = 0; i < AppPaths.FileTree.CheckedNodes.Count; i++)
        {
            Telerik.WinControls.UI.RadTreeNode node = AppPaths.FileTree.CheckedNodes[i];
            if (node.Tag != null)
            {
                // The extension is split off, so operations never see it: "Report.final.txt" gives
                // "Report.final" here.
                currentName = System.IO.Path.GetFileNameWithoutExtension(node.Text);
                if (rename())
                {
                    // The extension is taken again from the old text: "Report.final" renamed to
                    // "Draft" becomes "Draft.txt".
                    node.Text = currentName + System.IO.Path.GetExtension(node.Text);
                    node.ForeColor = System.Drawing.Color.DarkBlue;
                }
                else
                {
                    node.ForeColor = System.Drawing.Color.Black;
                }
            }
        }
        AppPaths.FileTree.EndUpdate();
    }

    private void ApplyFind()
    {
        // An empty find text runs nothing, so node names and colors stay as they were; the other
        // Apply methods guard the same way on their own input.
        if (findTextBox.Text != string.Empty)
        {
            RenameCheckedNodes(new System.Func<bool>(FindAndReplace));
        }
    }

    private void ApplyPrefix()
    {
        if (prefixTextBox.Text != string.Empty)
        {
            RenameCheckedNodes(
() =>
            {
                // The lambda always returns true, so every checked node with a Tag is renamed and
                // turns DarkBlue.
                currentName = prefixTextBox.Text + currentName;
                return true;
            }
);
        }
    }

    private void ApplyAppend()
    {
        if (appendTextBox.Text != string.Empty)
        {
            RenameCheckedNodes(new System.Func<bool>(Append));
        }
    }

    private void ApplyRemoveThrough()
    {
        if (removeThroughTextBox.Text != string.Empty)
        {
            RenameCheckedNodes(new System.Func<bool>(RemoveThrough));
        }
    }

    private void ApplyRemoveFrom()
    {
        if (removeFromTextBox.Text != string.Empty)
        {
            RenameCheckedNodes(
() =>
            {
                // Finds the last match, ignoring case, and cuts from it to the end:
                // "Photo_copy_copy" with "_copy" gives index 10 and "Photo_copy". A match at index
                // 0 leaves an empty name, which returns false, so the node keeps its name.
                int index = currentName.LastIndexOf(removeFromTextBox.Text, System.StringComparison.OrdinalIgnoreCase);
                if (index == -1)
                {
                    return false;
                }
                currentName = currentName.Substring(0, index);
                return currentName != string.Empty;
            }
);
        }
    }

    private void ApplyRemoveLeft()
    {
        // The cast drops any fraction of the spin value; zero means nothing runs.
        if ((int)removeLeftSpinEditor.Value != 0)
        {
            RenameCheckedNodes(new System.Func<bool>(RemoveLeft));
        }
    }

    private void ApplyRemoveRight()
    {
        if ((int)removeRightSpinEditor.Value != 0)
        {
            RenameCheckedNodes(
() =>
            {
                // Needs the name to be strictly longer than the count, so at least one character
                // stays: "Track01" less 2 gives "Track", while "AB" less 2 returns false.
                if (currentName.Length > (int)removeRightSpinEditor.Value)
                {
                    currentName = currentName.Substring(0, currentName.Length - (int)removeRightSpinEditor.Value);
                    return true;
                }
                return false;
            }
);
        }
    }

    private void ApplyRemoveMid()
    {
        if ((int)midLengthSpinEditor.Value != 0)
        {
            RenameCheckedNodes(
() =>
            {
                // The start value counts from 1. A start of 0 gives index -1, and the guard then
                // returns false.
                int index = (int)midStartSpinEditor.Value - 1;
                // Example: "ABCDEFG" with start 3 and length 2 gives index 2; 7 - 2 = 5 is at
                // least 2, so the name becomes "AB" + "EFG" = "ABEFG".
                if (index >= 0 && currentName.Length - index >= (int)midLengthSpinEditor.Value)
                {
                    currentName = currentName.Substring(0, index) + currentName.Substring(index + (int)midLengthSpinEditor.Value);
                    return currentName != string.Empty;
                }
                return false;
            }
);
        }
    }
    #endregion

    #region Designer

    /// <summary>
    /// Disposes the components container when present, then the base form.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Creates the controls with every input disabled, positions them, and wires OkButton_Click,
    /// CancelButton_Click, the toggle handlers and FormClosing. Reset and Load are bound to inline
    /// handlers: Reset clears the same inputs as ResetButton_Click, and Load calls SetToolTips.
    /// CancelButton is set so Escape clicks cancelButton. Some spin editors have a maximum of 999.
    /// </summary>
    private void InitializeComponent()
    {
        this.findTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.replaceWithLabel = new Telerik.WinControls.UI.RadLabel();
        this.replaceWithTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.okButton = new Telerik.WinControls.UI.RadButton();
        this.findRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.removeLeftSpinEditor = new Telerik.WinControls.UI.RadSpinEditor();
        this.removeRightSpinEditor = new Telerik.WinControls.UI.RadSpinEditor();
        this.separator1 = new Telerik.WinControls.UI.RadSeparator();
        this.separator2 = new Telerik.WinControls.UI.RadSeparator();
        this.removeFromTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.appendTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.removeThroughTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.prefixTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.removeLeftRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.removeThroughRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.prefixRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.separator3 = new Telerik.WinControls.UI.RadSeparator();
        this.cancelButton = new Telerik.WinControls.UI.RadButton();
        this.resetButton = new Telerik.WinControls.UI.RadButton();
        this.separator4 = new Telerik.WinControls.UI.RadSeparator();
        this.appendRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.removeFromRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.removeRightRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.removeMidRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        this.midStartSpinEditor = new Telerik.WinControls.UI.RadSpinEditor();
        this.midLengthSpinEditor = new Telerik.WinControls.UI.RadSpinEditor();
        this.lengthLabel = new Telerik.WinControls.UI.RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.findTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.replaceWithLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.replaceWithTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.findRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeLeftSpinEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeRightSpinEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeFromTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.appendTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeThroughTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeLeftRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeThroughRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.prefixRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator3)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.resetButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator4)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.appendRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeFromRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeRightRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeMidRadioButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.midStartSpinEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.midLengthSpinEditor)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lengthLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        this.findTextBox.Enabled = false;
        this.findTextBox.Location = new System.Drawing.Point(98, 11);
        this.findTextBox.Name = StringDecoder.Decode(1300043650);
        this.findTextBox.Size = new System.Drawing.Size(150, 20);
        this.findTextBox.TabIndex = 1;
        this.replaceWithLabel.Location = new System.Drawing.Point(12, 41);
        this.replaceWithLabel.Name = StringDecoder.Decode(1300043666);
        this.replaceWithLabel.Size = new System.Drawing.Size(57, 18);
        this.replaceWithLabel.TabIndex = 21;
        this.replaceWithLabel.Text = StringDecoder.Decode(1300043362);
        this.replaceWithLabel.TextAlignment = System.Drawing.ContentAlignment.TopLeft;
        this.replaceWithTextBox.Enabled = false;
        this.replaceWithTextBox.Location = new System.Drawing.Point(98, 40);
        this.replaceWithTextBox.Name = StringDecoder.Decode(1300043379);
        this.replaceWithTextBox.Size = new System.Drawing.Size(150, 20);
        this.replaceWithTextBox.TabIndex = 2;
        this.okButton.Location = new System.Drawing.Point(47, 334);
        this.okButton.Name = StringDecoder.Decode(1300043356);
        this.okButton.Size = new System.Drawing.Size(50, 24);
        this.okButton.TabIndex = 18;
        this.okButton.Text = StringDecoder.Decode(1300043347);
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        this.findRadioButton.Location = new System.Drawing.Point(12, 12);
        this.findRadioButton.Name = StringDecoder.Decode(1300043296);
        this.findRadioButton.Size = new System.Drawing.Size(53, 18);
        this.findRadioButton.TabIndex = 0;
        this.findRadioButton.Text = StringDecoder.Decode(1300043312);
        this.findRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.FindRadioButton_ToggleStateChanged);
        this.removeLeftSpinEditor.Enabled = false;
        this.removeLeftSpinEditor.Location = new System.Drawing.Point(98, 224);
        this.removeLeftSpinEditor.Name = StringDecoder.Decode(1300043269);
        this.removeLeftSpinEditor.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.removeLeftSpinEditor.Size = new System.Drawing.Size(54, 20);
        this.removeLeftSpinEditor.TabIndex = 12;
        this.removeLeftSpinEditor.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
        this.removeRightSpinEditor.Enabled = false;
        this.removeRightSpinEditor.Location = new System.Drawing.Point(98, 253);
        this.removeRightSpinEditor.Maximum = new decimal(new int[] { 999, 0, 0, 0});
        this.removeRightSpinEditor.Name = StringDecoder.Decode(1300043287);
        this.removeRightSpinEditor.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.removeRightSpinEditor.Size = new System.Drawing.Size(54, 20);
        this.removeRightSpinEditor.TabIndex = 14;
        this.removeRightSpinEditor.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
        this.separator1.Location = new System.Drawing.Point(12, 211);
        this.separator1.Name = StringDecoder.Decode(1300043495);
        this.separator1.Size = new System.Drawing.Size(236, 4);
        this.separator1.TabIndex = 24;
        this.separator1.TabStop = false;
        this.separator2.Location = new System.Drawing.Point(12, 140);
        this.separator2.Name = StringDecoder.Decode(1300043507);
        this.separator2.Size = new System.Drawing.Size(236, 4);
        this.separator2.TabIndex = 23;
        this.removeFromTextBox.Enabled = false;
        this.removeFromTextBox.Location = new System.Drawing.Point(98, 182);
        this.removeFromTextBox.Name = StringDecoder.Decode(1300043487);
        this.removeFromTextBox.Size = new System.Drawing.Size(150, 20);
        this.removeFromTextBox.TabIndex = 10;
        this.appendTextBox.Enabled = false;
        this.appendTextBox.Location = new System.Drawing.Point(98, 111);
        this.appendTextBox.Name = StringDecoder.Decode(1300043434);
        this.appendTextBox.Size = new System.Drawing.Size(150, 20);
        this.appendTextBox.TabIndex = 6;
        this.removeThroughTextBox.Enabled = false;
        this.removeThroughTextBox.Location = new System.Drawing.Point(98, 153);
        this.removeThroughTextBox.Name = StringDecoder.Decode(1300043450);
        this.removeThroughTextBox.Size = new System.Drawing.Size(150, 20);
        this.removeThroughTextBox.TabIndex = 8;
        this.prefixTextBox.Enabled = false;
        this.prefixTextBox.Location = new System.Drawing.Point(98, 82);
        this.prefixTextBox.Name = StringDecoder.Decode(1300043398);
        this.prefixTextBox.Size = new System.Drawing.Size(150, 20);
        this.prefixTextBox.TabIndex = 4;
        this.removeLeftRadioButton.Location = new System.Drawing.Point(12, 225);
        this.removeLeftRadioButton.Name = StringDecoder.Decode(1300043414);
        this.removeLeftRadioButton.Size = new System.Drawing.Size(69, 18);
        this.removeLeftRadioButton.TabIndex = 11;
        this.removeLeftRadioButton.Text = StringDecoder.Decode(1300043108);
        this.removeLeftRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RemoveLeftRadioButton_ToggleStateChanged);
        this.removeThroughRadioButton.Location = new System.Drawing.Point(12, 154);
        this.removeThroughRadioButton.Name = StringDecoder.Decode(1300043125);
        this.removeThroughRadioButton.Size = new System.Drawing.Size(78, 18);
        this.removeThroughRadioButton.TabIndex = 7;
        this.removeThroughRadioButton.Text = StringDecoder.Decode(1300043076);
        this.removeThroughRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RemoveThroughRadioButton_ToggleStateChanged);
        this.prefixRadioButton.Location = new System.Drawing.Point(12, 83);
        this.prefixRadioButton.Name = StringDecoder.Decode(1300043094);
        this.prefixRadioButton.Size = new System.Drawing.Size(72, 18);
        this.prefixRadioButton.TabIndex = 3;
        this.prefixRadioButton.Text = StringDecoder.Decode(1300043045);
        this.prefixRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.PrefixRadioButton_ToggleStateChanged);
        this.separator3.Location = new System.Drawing.Point(12, 69);
        this.separator3.Name = StringDecoder.Decode(1300043062);
        this.separator3.Size = new System.Drawing.Size(236, 4);
        this.separator3.TabIndex = 22;
        this.separator3.TabStop = false;
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(163, 334);
        this.cancelButton.Name = StringDecoder.Decode(1300039553);
        this.cancelButton.Size = new System.Drawing.Size(50, 24);
        this.cancelButton.TabIndex = 20;
        this.cancelButton.Text = StringDecoder.Decode(1300039568);
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        this.resetButton.Location = new System.Drawing.Point(105, 334);
        this.resetButton.Name = StringDecoder.Decode(1300043010);
        this.resetButton.Size = new System.Drawing.Size(50, 24);
        this.resetButton.TabIndex = 19;
        this.resetButton.Text = StringDecoder.Decode(1300043025);
        this.resetButton.Click += new System.EventHandler(
(object sender, System.EventArgs e) =>
        {
            // Reset
            this.findTextBox.Text = string.Empty;
            this.replaceWithTextBox.Text = string.Empty;
            this.prefixTextBox.Text = string.Empty;
            this.appendTextBox.Text = string.Empty;
            this.removeThroughTextBox.Text = string.Empty;
            this.removeFromTextBox.Text = string.Empty;
            this.removeLeftSpinEditor.Value = decimal.Zero;
            this.removeRightSpinEditor.Value = decimal.Zero;
            this.midStartSpinEditor.Value = decimal.Zero;
            this.midLengthSpinEditor.Value = decimal.Zero;
            this.findRadioButton.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
        });
        this.separator4.Location = new System.Drawing.Point(12, 316);
        this.separator4.Name = StringDecoder.Decode(1300043238);
        this.separator4.Size = new System.Drawing.Size(236, 4);
        this.separator4.TabIndex = 26;
        this.separator4.TabStop = false;
        this.appendRadioButton.Location = new System.Drawing.Point(12, 112);
        this.appendRadioButton.Name = StringDecoder.Decode(1300043250);
        this.appendRadioButton.Size = new System.Drawing.Size(71, 18);
        this.appendRadioButton.TabIndex = 5;
        this.appendRadioButton.Text = StringDecoder.Decode(1300043201);
        this.appendRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.AppendRadioButton_ToggleStateChanged);
        this.removeFromRadioButton.Location = new System.Drawing.Point(12, 183);
        this.removeFromRadioButton.Name = StringDecoder.Decode(1300043218);
        this.removeFromRadioButton.Size = new System.Drawing.Size(70, 18);
        this.removeFromRadioButton.TabIndex = 9;
        this.removeFromRadioButton.Text = StringDecoder.Decode(1300043168);
        this.removeFromRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RemoveFromRadioButton_ToggleStateChanged);
        this.removeRightRadioButton.Location = new System.Drawing.Point(12, 254);
        this.removeRightRadioButton.Name = StringDecoder.Decode(1300043185);
        this.removeRightRadioButton.Size = new System.Drawing.Size(64, 18);
        this.removeRightRadioButton.TabIndex = 13;
        this.removeRightRadioButton.Text = StringDecoder.Decode(1300043141);
        this.removeRightRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RemoveRightRadioButton_ToggleStateChanged);
        this.removeMidRadioButton.Location = new System.Drawing.Point(12, 283);
        this.removeMidRadioButton.Name = StringDecoder.Decode(1300043156);
        this.removeMidRadioButton.Size = new System.Drawing.Size(72, 18);
        this.removeMidRadioButton.TabIndex = 15;
        this.removeMidRadioButton.Text = StringDecoder.Decode(1300042857);
        this.removeMidRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.RemoveMidRadioButton_ToggleStateChanged);
        this.midStartSpinEditor.Enabled = false;
        this.midStartSpinEditor.Location = new System.Drawing.Point(98, 282);
        this.midStartSpinEditor.Maximum = new decimal(new int[] { 999, 0, 0, 0});
        this.midStartSpinEditor.Name = StringDecoder.Decode(1300042873);
        this.midStartSpinEditor.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.midStartSpinEditor.Size = new System.Drawing.Size(54, 20);
        this.midStartSpinEditor.TabIndex = 16;
        this.midStartSpinEditor.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
        this.midLengthSpinEditor.Enabled = false;
        this.midLengthSpinEditor.Location = new System.Drawing.Point(194, 282);
        this.midLengthSpinEditor.Maximum = new decimal(new int[] { 999, 0, 0, 0});
        this.midLengthSpinEditor.Name = StringDecoder.Decode(1300042826);
        this.midLengthSpinEditor.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
        this.midLengthSpinEditor.Size = new System.Drawing.Size(54, 20);
        this.midLengthSpinEditor.TabIndex = 17;
        this.midLengthSpinEditor.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
        this.lengthLabel.Location = new System.Drawing.Point(157, 283);
        this.lengthLabel.Name = StringDecoder.Decode(1300038863);
        this.lengthLabel.Size = new System.Drawing.Size(36, 18);
        this.lengthLabel.TabIndex = 25;
        this.lengthLabel.Text = StringDecoder.Decode(1300042840);
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        base.ClientSize = new System.Drawing.Size(260, 370);
        base.Controls.Add(this.lengthLabel);
        base.Controls.Add(this.midLengthSpinEditor);
        base.Controls.Add(this.removeMidRadioButton);
        base.Controls.Add(this.midStartSpinEditor);
        base.Controls.Add(this.removeRightRadioButton);
        base.Controls.Add(this.removeFromRadioButton);
        base.Controls.Add(this.appendRadioButton);
        base.Controls.Add(this.removeLeftSpinEditor);
        base.Controls.Add(this.removeRightSpinEditor);
        base.Controls.Add(this.separator1);
        base.Controls.Add(this.separator2);
        base.Controls.Add(this.removeFromTextBox);
        base.Controls.Add(this.appendTextBox);
        base.Controls.Add(this.removeThroughTextBox);
        base.Controls.Add(this.prefixTextBox);
        base.Controls.Add(this.removeLeftRadioButton);
        base.Controls.Add(this.removeThroughRadioButton);
        base.Controls.Add(this.prefixRadioButton);
        base.Controls.Add(this.separator3);
        base.Controls.Add(this.cancelButton);
        base.Controls.Add(this.resetButton);
        base.Controls.Add(this.separator4);
        base.Controls.Add(this.okButton);
        base.Controls.Add(this.replaceWithLabel);
        base.Controls.Add(this.replaceWithTextBox);
        base.Controls.Add(this.findTextBox);
        base.Controls.Add(this.findRadioButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        base.Name = StringDecoder.Decode(1300042796);
        this.ShowIcon = false;
        base.ShowInTaskbar = false;
        base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        base.Text = StringDecoder.Decode(1300042809);
        this.ThemeName = StringDecoder.Decode(1300039262);
        base.TopMost = true;
        base.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileNameEditorForm_FormClosing);
        base.Load += new System.EventHandler(
(object sender, System.EventArgs e) =>
        {
            SetToolTips();
        });
        ((System.ComponentModel.ISupportInitialize)(this.findTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.replaceWithLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.replaceWithTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.findRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeLeftSpinEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeRightSpinEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeFromTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.appendTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeThroughTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.prefixTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeLeftRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeThroughRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.prefixRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator3)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.resetButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.separator4)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.appendRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeFromRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeRightRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.removeMidRadioButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.midStartSpinEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.midLengthSpinEditor)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lengthLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
    #endregion

    // Fields
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadTextBox findTextBox;
    private Telerik.WinControls.UI.RadLabel replaceWithLabel;
    private Telerik.WinControls.UI.RadTextBox replaceWithTextBox;
    private Telerik.WinControls.UI.RadButton okButton;
    private Telerik.WinControls.UI.RadRadioButton findRadioButton;
    private Telerik.WinControls.UI.RadSpinEditor removeLeftSpinEditor;
    private Telerik.WinControls.UI.RadSpinEditor removeRightSpinEditor;
    private Telerik.WinControls.UI.RadSeparator separator1;
    private Telerik.WinControls.UI.RadSeparator separator2;
    private Telerik.WinControls.UI.RadTextBox removeFromTextBox;
    private Telerik.WinControls.UI.RadTextBox appendTextBox;
    private Telerik.WinControls.UI.RadTextBox removeThroughTextBox;
    private Telerik.WinControls.UI.RadTextBox prefixTextBox;
    private Telerik.WinControls.UI.RadRadioButton removeLeftRadioButton;
    private Telerik.WinControls.UI.RadRadioButton removeThroughRadioButton;
    private Telerik.WinControls.UI.RadRadioButton prefixRadioButton;
    private Telerik.WinControls.UI.RadSeparator separator3;
    private Telerik.WinControls.UI.RadButton cancelButton;
    private Telerik.WinControls.UI.RadButton resetButton;
    private Telerik.WinControls.UI.RadSeparator separator4;
    private Telerik.WinControls.UI.RadRadioButton appendRadioButton;
    private Telerik.WinControls.UI.RadRadioButton removeFromRadioButton;
    private Telerik.WinControls.UI.RadRadioButton removeRightRadioButton;
    private Telerik.WinControls.UI.RadRadioButton removeMidRadioButton;
    private Telerik.WinControls.UI.RadSpinEditor midStartSpinEditor;
    private Telerik.WinControls.UI.RadSpinEditor midLengthSpinEditor;
    private Telerik.WinControls.UI.RadLabel lengthLabel;

    #region Rename functions

    /// <summary>
    /// Returns false at once when the find text is not found, ignoring case. Regex.Escape makes the
    /// find text literal, and doubling "$" makes the replacement literal too. Every match is
    /// replaced: "IMG_img_01" with "img" to "pic" gives "pic_pic_01". An empty result returns
    /// false.
    /// </summary>
    private bool FindAndReplace()
    {
        if (currentName.IndexOf(findTextBox.Text, System.StringComparison.OrdinalIgnoreCase) == -1)
        {
            return false;
        }
        currentName = System.Text.RegularExpressions.Regex.Replace(currentName, System.Text.RegularExpressions.Regex.Escape(findTextBox.Text), replaceWithTextBox.Text.Replace("$", "$$"), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        return currentName != string.Empty;
    }

    private bool Append()
    {
        // Always returns true, so every checked node with a Tag gets the text added before its
        // extension.
        currentName += appendTextBox.Text;
        return true;
    }

    /// <summary>
    /// Removes everything up to and including the first match, ignoring case: "2021_Trip" with "_"
    /// gives index 4 and then "Trip". A match that ends the name leaves it empty, so false is
    /// returned.
    /// </summary>
    private bool RemoveThrough()
    {
        int index = currentName.IndexOf(removeThroughTextBox.Text, System.StringComparison.OrdinalIgnoreCase);
        if (index == -1)
        {
            return false;
        }
        currentName = currentName.Substring(index + removeThroughTextBox.Text.Length);
        return currentName != string.Empty;
    }

    /// <summary>
    /// Like the right-hand removal, needs the name to be longer than the count: "IMG_001" less 4
    /// gives "001".
    /// </summary>
    private bool RemoveLeft()
    {
        if (currentName.Length > (int)removeLeftSpinEditor.Value)
        {
            currentName = currentName.Substring((int)removeLeftSpinEditor.Value);
            return true;
        }
        return false;
    }
    #endregion
}
