/*
 * Dialog that lets the user pick a folder for a SearchState and writes the choice back. Load puts
 * the state's Source in the caption and its Prefix in the read-only path box. Browse opens a
 * folder browser and enables OK only for a new path that passes the optional Matches check. OK can
 * first save the path to the SharpConfig file named by Suffix, under section Header and setting
 * Footer. It then stores the path in Prefix and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.IO;
using SharpConfig;

internal sealed class FolderPickerForm : Telerik.WinControls.UI.RadForm
{
    // Fields
#pragma warning disable CS0649
    private SearchState state;
    private System.ComponentModel.IContainer components;
    private Telerik.WinControls.UI.RadLabel captionLabel;
    private Telerik.WinControls.UI.RadTextBox pathTextBox;
    private Telerik.WinControls.UI.RadButton okButton;
    private Telerik.WinControls.UI.RadButton cancelButton;
    private Telerik.WinControls.UI.RadButton browseButton;
#pragma warning restore CS0649
    // Constructors
    public FolderPickerForm(SearchState state)
    {
        this.InitializeComponent();
        this.state = state;
    }

    // Methods
    private void FolderPickerForm_Load(object sender, EventArgs e)
    {
        this.captionLabel.Text = string.Concat(this.state.Source, StringTable.Get(1064366651));
        this.pathTextBox.Text = this.state.Prefix;
    }
    private void BrowseButton_Click(object sender, EventArgs e)
    {
        string selectedPath = (string.Empty);
        using (FolderBrowserDialog dialog = new FolderBrowserDialog())
        {
            // The browser starts at the shown path when that folder exists, otherwise at the
            // application directory.
            dialog.SelectedPath = Directory.Exists(this.pathTextBox.Text) ? this.pathTextBox.Text : AppPaths.AppDirectory;
            dialog.ShowNewFolderButton = ((this.state).IsActive);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            selectedPath = dialog.SelectedPath;
        }
        this.pathTextBox.Text = selectedPath;
        // Picking the folder already in Prefix, compared case-insensitively, leaves OK disabled,
        // as does a path that Matches rejects; a null Matches accepts every path.
        if (!StringExtensions.EqualsIgnoreCase(selectedPath, this.state.Prefix))
        {
            if (this.state.Matches == null || this.state.Matches(selectedPath))
            {
                (this.okButton).Enabled = (true);
                return;
            }
            ApplicationUi.ShowError(StringTable.Get(1064366669) + this.state.Source + StringTable.Get(1064366708));
        }
        this.okButton.Enabled = (false);
    }
    private void OkButton_Click(object sender, EventArgs e)
    {
        // An empty Suffix skips saving, and any load or save failure is swallowed, so Prefix is
        // still updated and the dialog still closes.
        if (!(this.state.Suffix == string.Empty))
        {
            try
            {
                Configuration configuration = File.Exists(this.state.Suffix) ? Configuration.LoadFromFile(this.state.Suffix) : new Configuration();
                configuration[this.state.Header][this.state.Footer].StringValue = this.pathTextBox.Text;
                configuration.SaveToFile(this.state.Suffix);
            }
            catch
            {
            }
        }
        this.state.Prefix = this.pathTextBox.Text;
        this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }
    private void CancelButton_Click(object sender, System.EventArgs e)
    {
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }
    private void InitializeComponent()
    {
        this.captionLabel = new Telerik.WinControls.UI.RadLabel();
        this.pathTextBox = new Telerik.WinControls.UI.RadTextBox();
        this.okButton = new Telerik.WinControls.UI.RadButton();
        this.cancelButton = new Telerik.WinControls.UI.RadButton();
        this.browseButton = new Telerik.WinControls.UI.RadButton();
        ((System.ComponentModel.ISupportInitialize)(this.captionLabel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.pathTextBox)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.browseButton)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();

        this.captionLabel.Location = new System.Drawing.Point(12, 12);
        this.captionLabel.Name = StringTable.Get(1064366980);
        this.captionLabel.Size = new System.Drawing.Size(17, 18);
        this.captionLabel.TabIndex = 3;
        this.captionLabel.Text = StringTable.Get(1064366600);

        this.pathTextBox.Location = new System.Drawing.Point(12, 34);
        this.pathTextBox.Name = StringTable.Get(1064366998);
        this.pathTextBox.ReadOnly = true;
        this.pathTextBox.Size = new System.Drawing.Size(509, 20);
        this.pathTextBox.TabIndex = 4;

        this.okButton.Enabled = false;
        this.okButton.Location = new System.Drawing.Point(242, 68);
        this.okButton.Name = StringTable.Get(1064367000);
        this.okButton.Size = new System.Drawing.Size(50, 24);
        this.okButton.TabIndex = 1;
        this.okButton.Text = StringTable.Get(1064367018);
        this.okButton.Click += new System.EventHandler(this.OkButton_Click);

        this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cancelButton.Location = new System.Drawing.Point(300, 68);
        this.cancelButton.Name = StringTable.Get(1064366187);
        this.cancelButton.Size = new System.Drawing.Size(50, 24);
        this.cancelButton.TabIndex = 2;
        this.cancelButton.Text = StringTable.Get(1064366202);
        this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);

        this.browseButton.Location = new System.Drawing.Point(527, 32);
        this.browseButton.Name = StringTable.Get(1064367038);
        this.browseButton.Size = new System.Drawing.Size(54, 24);
        this.browseButton.TabIndex = 0;
        this.browseButton.Text = StringTable.Get(1064367054);
        this.browseButton.Click += new System.EventHandler(this.BrowseButton_Click);

        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new System.Drawing.Size(592, 104);
        this.Controls.Add(this.browseButton);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.okButton);
        this.Controls.Add(this.pathTextBox);
        this.Controls.Add(this.captionLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = StringTable.Get(1064367056);
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(1064367095);
        this.Load += new System.EventHandler(this.FolderPickerForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.captionLabel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.pathTextBox)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cancelButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.browseButton)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
