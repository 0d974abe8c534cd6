using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

/// <summary>
/// Represents the window that shows a PDF document which has to be accepted.
/// </summary>
internal sealed class PdfDocumentDialog : RadForm
{
    private IContainer components;
    private RadSplitContainer radSplitContainer1;
    private SplitPanel splitPanel1;
    private RadPdfViewer radPdfViewer1;
    private SplitPanel splitPanel2;
    private RadButton cancelButton;
    /// <summary>
    /// Unlike cancelButton, okButton has no DialogResult of its own, so the form's result is set in
    /// Ok_Click.
    /// </summary>
    private RadButton okButton;
    private RadLabel noticeLabel;

    public PdfDocumentDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Occurs before the form is displayed for the first time. 
    /// </summary>
    private void PdfDocumentDialog_Load(object sender, EventArgs e)
    {
        // disable the divider between the pdfviewer and the accept/deny buttons
        this.radSplitContainer1.Splitters[0].Fixed = true;

        // hide the close button
        this.FormElement.TitleBar.CloseButton.Visibility = ElementVisibility.Hidden;

        // zoom to page width once the document is loaded
        this.radPdfViewer1.DocumentLoaded += (_, __) =>
        {
            // needs this code otherwise UI will not refresh
            Application.DoEvents();

            // Turned on only after the document has loaded, because the load handler switches it
            // off first.
            this.radPdfViewer1.FitToWidth = true;
        };

        // remove the right-click menu
        this.radPdfViewer1.PdfViewerElement.ContextMenu.DropDownOpening += (_, args) => args.Cancel = true;

        // set the document viewer mode to none
        this.radPdfViewer1.FitToWidth = false;
        this.radPdfViewer1.ViewerMode = FixedDocumentViewerMode.None;

        // disable thumbnails
        this.radPdfViewer1.EnableThumbnails = false;

        // load the document
        this.radPdfViewer1.LoadDocument(Assembly.GetExecutingAssembly().GetManifestResourceStream(oo.dav(-2043362670)));

        // needs this code otherwise UI will not refresh
        Application.DoEvents();
    }

    /// <summary>
    /// Defines what happens when the OK (accept) button is pressed on the window.
    /// </summary>
    private void Ok_Click(object sender, EventArgs _)
    {
        // return OK
        this.DialogResult = DialogResult.OK;
    }

    /// <summary>
    /// Defines what happens when the Cancel (decline) button is pressed on the window.
    /// </summary>
    private void Cancel_Click(object sender, EventArgs _)
    {
        // do not return OK
    }

    /// <summary>
    /// Shows the window. If the current document version has been accepted, then the user will never 
    /// see this window again unless the document changes or the config file is deleted.
    /// </summary>
    /// <returns>True if the document was accepted OR had already been accepted previously.</returns>
    public static bool ShowIfNotAccepted(string path)
    {
        // load the config file
        SharpConfig.Configuration cfg = null;
        if (File.Exists(path))
        {
            try
            {
                // Assigned before the version check so a successfully loaded config is reused and
                // its other settings survive the save.
                cfg = SharpConfig.Configuration.LoadFromFile(path);

                // check if the current document version has been seen and accepted already
                if (cfg.Contains(oo.dav(-2043362648), oo.dav(-2043362637)) && cfg[oo.dav(-2043362648)][oo.dav(-2043362637)].StringValue == DocumentVersion.GetCurrent())
                {
                    // return OK
                    return true;
                }
            }
            catch
            {
                // do nothing since there will not be a config file to read when the application is ran for the first time
            }
        }

        // document has not been seen or accepted, show the form
        using (var dialog = new PdfDocumentDialog())
        {
            // Any result but OK counts as declined, including the Cancel button, whose
            // DialogResult closes the form, and nothing is written.
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                // return FALSE since the user declined the document
                return false;
            }
        }

        // record that the user saw and accepted the current version of the document in the config file
        if (cfg == null)
        {
            // Reached when the file is missing or failed to load, so a file that could not be
            // parsed is replaced by one holding only these keys.
            cfg = new SharpConfig.Configuration();
        }

        // The version is compared as an exact string, so any change to it shows the dialog again.
        cfg[oo.dav(-2043362648)][oo.dav(-2043362637)].StringValue = DocumentVersion.GetCurrent();

        // Stored next to the version, but the check above reads only the version key.
        cfg[oo.dav(-2043362648)][oo.dav(-2043363008)].StringValue = DateFormatting.Format(DateTime.Now, oo.dav(-2043362988));

        // save the config file
        cfg.SaveToFile(path);

        // return OK
        return true;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Panel heights 542 and 64 plus the 4-pixel gap at y 546 fill the 610-pixel client height; the
    /// two panels' AutoSizeScale and SplitterCorrection values are equal and opposite.
    /// </summary>
    private void InitializeComponent()
    {
        this.radSplitContainer1 = new RadSplitContainer();
        this.splitPanel1 = new SplitPanel();
        this.radPdfViewer1 = new RadPdfViewer();
        this.splitPanel2 = new SplitPanel();
        this.cancelButton = new RadButton();
        this.okButton = new RadButton();
        this.noticeLabel = new RadLabel();
        ((ISupportInitialize)this.radSplitContainer1).BeginInit();
        this.radSplitContainer1.SuspendLayout();
        ((ISupportInitialize)this.splitPanel1).BeginInit();
        this.splitPanel1.SuspendLayout();
        ((ISupportInitialize)this.radPdfViewer1).BeginInit();
        ((ISupportInitialize)this.splitPanel2).BeginInit();
        this.splitPanel2.SuspendLayout();
        ((ISupportInitialize)this.cancelButton).BeginInit();
        ((ISupportInitialize)this.okButton).BeginInit();
        ((ISupportInitialize)this.noticeLabel).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        // 
        // radSplitContainer1
        // 
        this.radSplitContainer1.Controls.Add(this.splitPanel1);
        this.radSplitContainer1.Controls.Add(this.splitPanel2);
        this.radSplitContainer1.Dock = DockStyle.Fill;
        this.radSplitContainer1.Location = new Point(0, 0);
        this.radSplitContainer1.Name = oo.dav(-2043362962);
        this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        this.radSplitContainer1.RootElement.MinSize = new Size(25, 25);
        this.radSplitContainer1.Size = new Size(952, 610);
        this.radSplitContainer1.TabIndex = 0;
        this.radSplitContainer1.TabStop = false;
        this.radSplitContainer1.Text = oo.dav(-2043363066);
        // 
        // splitPanel1
        // 
        this.splitPanel1.Controls.Add(this.radPdfViewer1);
        this.splitPanel1.Location = new Point(0, 0);
        this.splitPanel1.Name = oo.dav(-2043363041);
        this.splitPanel1.RootElement.MinSize = new Size(25, 25);
        this.splitPanel1.Size = new Size(952, 542);
        this.splitPanel1.SizeInfo.AutoSizeScale = new SizeF(0f, 0.3943895f);
        this.splitPanel1.SizeInfo.SplitterCorrection = new Size(0, 239);
        this.splitPanel1.TabIndex = 0;
        this.splitPanel1.TabStop = false;
        this.splitPanel1.Text = oo.dav(-2043363041);
        // 
        // radPdfViewer1
        // 
        this.radPdfViewer1.Dock = DockStyle.Fill;
        this.radPdfViewer1.Location = new Point(0, 0);
        this.radPdfViewer1.Name = oo.dav(-2043363023);
        this.radPdfViewer1.Size = new Size(952, 542);
        this.radPdfViewer1.TabIndex = 0;
        this.radPdfViewer1.ThumbnailsScaleFactor = 0.15f;
        // 
        // splitPanel2
        // 
        this.splitPanel2.Controls.Add(this.cancelButton);
        this.splitPanel2.Controls.Add(this.okButton);
        this.splitPanel2.Controls.Add(this.noticeLabel);
        this.splitPanel2.Location = new Point(0, 546);
        this.splitPanel2.Name = oo.dav(-2043362876);
        this.splitPanel2.RootElement.MinSize = new Size(25, 25);
        this.splitPanel2.Size = new Size(952, 64);
        this.splitPanel2.SizeInfo.AutoSizeScale = new SizeF(0f, -0.3943895f);
        this.splitPanel2.SizeInfo.SplitterCorrection = new Size(0, -239);
        this.splitPanel2.TabIndex = 0;
        this.splitPanel2.TabStop = false;
        this.splitPanel2.Text = oo.dav(-2043362876);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(480, 28);
        this.cancelButton.Name = oo.dav(-2043362858);
        this.cancelButton.Size = new Size(60, 24);
        this.cancelButton.TabIndex = 1;
        this.cancelButton.Text = oo.dav(-2043347362);
        this.cancelButton.Click += new EventHandler(this.Cancel_Click);
        // 
        // okButton
        // 
        this.okButton.Location = new Point(412, 28);
        this.okButton.Name = oo.dav(-2043362842);
        this.okButton.Size = new Size(60, 24);
        this.okButton.TabIndex = 0;
        this.okButton.Text = oo.dav(-2043347378);
        this.okButton.Click += new EventHandler(this.Ok_Click);
        // 
        // noticeLabel
        // 
        this.noticeLabel.ForeColor = Color.Black;
        this.noticeLabel.Location = new Point(203, 3);
        this.noticeLabel.Name = oo.dav(-2043362826);
        this.noticeLabel.Size = new Size(546, 18);
        this.noticeLabel.TabIndex = 2;
        this.noticeLabel.Text = oo.dav(-2043362938);
        this.noticeLabel.UseMnemonic = false;
        // 
        // PdfDocumentDialog
        // 
        this.AcceptButton = this.okButton;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(952, 610);
        this.Controls.Add(this.radSplitContainer1);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = oo.dav(-2043363207);
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = oo.dav(-2043363317);
        this.Load += new EventHandler(this.PdfDocumentDialog_Load);
        ((ISupportInitialize)this.radSplitContainer1).EndInit();
        this.radSplitContainer1.ResumeLayout(false);
        ((ISupportInitialize)this.splitPanel1).EndInit();
        this.splitPanel1.ResumeLayout(false);
        ((ISupportInitialize)this.radPdfViewer1).EndInit();
        ((ISupportInitialize)this.splitPanel2).EndInit();
        this.splitPanel2.ResumeLayout(false);
        this.splitPanel2.PerformLayout();
        ((ISupportInitialize)this.cancelButton).EndInit();
        ((ISupportInitialize)this.okButton).EndInit();
        ((ISupportInitialize)this.noticeLabel).EndInit();
        ((ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
    }
}
