/*
 * Asks for a name for the folder at configLoader.FolderPath, showing that path read-only and
 * proposing its last segment as the name. OK is rechecked on every edit and closes the form only
 * when no existing case name matches. Cancel and Esc close the form with DialogResult.Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Dialog that asks for a case name, prefilled from the file name in configLoader.FolderPath; on OK the
/// trimmed name is returned in Tag.
/// </summary>
public sealed class FileNameDialog : RadForm
{
    private ConfigLoader configLoader;
    private IContainer components;
    private RadButton okButton;
    private RadButton cancelButton;
    private RadLabel sourceLabel;
    private RadLabel nameLabel;
    private RadTextBox sourceTextBox;
    private RadTextBox nameTextBox;

    public FileNameDialog(ConfigLoader ctCases)
    {
        InitializeComponent();
        configLoader = ctCases;
    }

    private void FileNameDialog_Load(object sender, EventArgs eventArgs)
    {
        sourceTextBox.Text = configLoader.FolderPath;
        // Path.GetFileName gives the last path segment, e.g. C:\cases\Alpha gives Alpha.
        nameTextBox.Text = Path.GetFileName(configLoader.FolderPath);
    }

    private void NameTextBox_TextChanged(object sender, EventArgs eventArgs)
    {
        // char.IsLetterOrDigit accepts any Unicode letter or digit, so a name made only of spaces
        // or punctuation disables OK.
        okButton.Enabled = nameTextBox.Text.Any(char.IsLetterOrDigit);
    }

    private void OkButton_Click(object sender, EventArgs eventArgs)
    {
        var text = nameTextBox.Text.Trim();
        // A name that CaseNames.AreSame matches against any existing case name is rejected and the dialog
        // stays open.
        if (PageCatalog.DatabaseSets.Any(set => CaseNames.AreSame(set.Name, text)))
        {
            Notifier.Warn(ResourceText.csz(1263252172));
        }
        else
        {
            // Tag is set before DialogResult because setting DialogResult closes a modal form, and
            // the caller reads the name from Tag afterwards.
            Tag = text;
            DialogResult = DialogResult.OK;
        }
    }

    /// <summary>
    /// Left empty on purpose: the button's DialogResult, set in InitializeComponent, already closes
    /// the form.
    /// </summary>
    private void CancelButton_Click(object sender, EventArgs eventArgs)
    {
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.okButton = new RadButton();
        this.cancelButton = new RadButton();
        this.sourceLabel = new RadLabel();
        this.nameLabel = new RadLabel();
        this.sourceTextBox = new RadTextBox();
        this.nameTextBox = new RadTextBox();
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        this.okButton.Location = new System.Drawing.Point(235, 79);
        this.okButton.Name = ResourceText.csz(1263256459);
        this.okButton.Size = new System.Drawing.Size(57, 24);
        this.okButton.TabIndex = 0;
        this.okButton.Text = ResourceText.csz(1263256439);
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);
        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(300, 79);
        this.cancelButton.Name = ResourceText.csz(1263261928);
        this.cancelButton.Size = new System.Drawing.Size(57, 24);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = ResourceText.csz(1263265360);
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
        this.sourceLabel.Location = new System.Drawing.Point(12, 12);
        this.sourceLabel.Name = ResourceText.csz(1263261896);
        this.sourceLabel.Size = new System.Drawing.Size(64, 18);
        this.sourceLabel.TabIndex = 2;
        this.sourceLabel.Text = ResourceText.csz(1263252085);
        this.nameLabel.Location = new System.Drawing.Point(12, 46);
        this.nameLabel.Name = ResourceText.csz(1263256533);
        this.nameLabel.Size = new System.Drawing.Size(54, 18);
        this.nameLabel.TabIndex = 4;
        this.nameLabel.Text = ResourceText.csz(1263252072);
        this.sourceTextBox.Location = new System.Drawing.Point(83, 11);
        this.sourceTextBox.Name = ResourceText.csz(1263252062);
        this.sourceTextBox.ReadOnly = true;
        this.sourceTextBox.Size = new System.Drawing.Size(497, 20);
        this.sourceTextBox.TabIndex = 3;
        this.nameTextBox.Location = new System.Drawing.Point(83, 45);
        this.nameTextBox.Name = ResourceText.csz(1263252018);
        this.nameTextBox.Size = new System.Drawing.Size(497, 20);
        this.nameTextBox.TabIndex = 5;
        this.nameTextBox.TextChanged += new System.EventHandler(this.NameTextBox_TextChanged);
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(592, 115);
        this.Controls.Add(this.nameTextBox);
        this.Controls.Add(this.sourceTextBox);
        this.Controls.Add(this.nameLabel);
        this.Controls.Add(this.sourceLabel);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = ResourceText.csz(1263252001);
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = ResourceText.csz(1263251999);
        this.Load += new System.EventHandler(this.FileNameDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.sourceTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
