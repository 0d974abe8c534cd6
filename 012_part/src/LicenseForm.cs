/*
 * Shows a license PDF embedded in the assembly in a modal dialog, and records acceptance in a
 * SharpConfig file. EnsureAccepted returns true without showing anything when the file already
 * stores the current application version. Otherwise it shows the form and, on OK, writes that
 * version plus a timestamp. The Load handler configures the viewer and starts loading the
 * document, and the DocumentLoaded handler then switches it to fit-to-width.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls;
using Telerik.WinControls.UI;

internal sealed class LicenseForm : RadForm
{
  private System.ComponentModel.IContainer components;
  private RadSplitContainer radSplitContainer1;
  private SplitPanel splitPanel1;
  private RadPdfViewer radPdfViewer1;
  private SplitPanel splitPanel2;
  private RadButton btnCancel;
  private RadButton btnOK;
  private RadLabel lblWelcome;

  public LicenseForm()
  {
    this.InitializeComponent();
  }

  private void LicenseForm_Load(object sender, EventArgs e)
  {
    // The close box is hidden, so the dialog ends through OK, Cancel, or the Escape key mapped to
    // CancelButton.
    this.radSplitContainer1.Splitters[0].Fixed = true;
    ((RadElement)((RadTitleBarElement) this.FormElement.TitleBar).CloseButton).Visibility = ElementVisibility.Hidden;
    this.radPdfViewer1.DocumentLoaded += new EventHandler(this.RadPdfViewer_DocumentLoaded);
    // Cancelling the viewer's context menu before it opens keeps it from appearing.
    this.radPdfViewer1.PdfViewerElement.ContextMenu.DropDownOpening += new System.ComponentModel.CancelEventHandler(this.ContextMenu_DropDownOpening);
    this.radPdfViewer1.FitToWidth = false;
    this.radPdfViewer1.ViewerMode = FixedDocumentViewerMode.None;
    this.radPdfViewer1.EnableThumbnails = false;
    this.radPdfViewer1.LoadDocument(Assembly.GetExecutingAssembly().GetManifestResourceStream(StringTable.Get(1064367444)));
    System.Windows.Forms.Application.DoEvents();
  }

  private void RadPdfViewer_DocumentLoaded(object sender, EventArgs e)
  {
    System.Windows.Forms.Application.DoEvents();
    this.radPdfViewer1.FitToWidth = true;
  }

  private void ContextMenu_DropDownOpening(object sender, System.ComponentModel.CancelEventArgs e) => e.Cancel = true;

  /// <summary>
  /// This is the only path that sets DialogResult.OK, which EnsureAccepted needs before it records
  /// acceptance.
  /// </summary>
  private void BtnOK_Click(object sender, EventArgs e) => this.DialogResult = DialogResult.OK;

  private void BtnCancel_Click(object sender, EventArgs e)
  {
  }

  public static bool EnsureAccepted(string configPath)
  {
    Configuration config = (Configuration) null;
    if (System.IO.File.Exists(configPath))
    {
      try
      {
        config = Configuration.LoadFromFile(configPath);
        // Any load or read failure is swallowed and leads to showing the dialog.
        if (config.Contains(StringTable.Get(1064367470), StringTable.Get(1064367477)) && config[StringTable.Get(1064367470)][StringTable.Get(1064367477)].StringValue == AppVersion.GetCurrent())
          return true;
      }
      catch
      {
      }
    }
    using (LicenseForm licenseForm = new LicenseForm())
    {
      if (((Form) licenseForm).ShowDialog() != DialogResult.OK)
        return false;
    }
    // If no configuration was loaded, a new one is created, so the saved file then holds only
    // these values.
    if (config == null)
      config = new Configuration();
    config[StringTable.Get(1064367470)][StringTable.Get(1064367477)].StringValue = AppVersion.GetCurrent();
    config[StringTable.Get(1064367470)][StringTable.Get(1064367750)].StringValue = DateTimeExtensions.FormatInvariant(DateTime.Now, StringTable.Get(1064367762));
    config.SaveToFile(configPath);
    return true;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.radSplitContainer1 = new RadSplitContainer();
    this.splitPanel1 = new SplitPanel();
    this.radPdfViewer1 = new RadPdfViewer();
    this.splitPanel2 = new SplitPanel();
    this.btnCancel = new RadButton();
    this.btnOK = new RadButton();
    this.lblWelcome = new RadLabel();
    ((System.ComponentModel.ISupportInitialize) this.radSplitContainer1).BeginInit();
    ((System.Windows.Forms.Control) this.radSplitContainer1).SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) this.splitPanel1).BeginInit();
    ((System.Windows.Forms.Control) this.splitPanel1).SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) this.radPdfViewer1).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.splitPanel2).BeginInit();
    ((System.Windows.Forms.Control) this.splitPanel2).SuspendLayout();
    ((System.ComponentModel.ISupportInitialize) this.btnCancel).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.btnOK).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this.lblWelcome).BeginInit();
    ((System.ComponentModel.ISupportInitialize) this).BeginInit();
    ((System.Windows.Forms.Control) this).SuspendLayout();
    ((System.Windows.Forms.Control) this.radSplitContainer1).Controls.Add((System.Windows.Forms.Control) this.splitPanel1);
    ((System.Windows.Forms.Control) this.radSplitContainer1).Controls.Add((System.Windows.Forms.Control) this.splitPanel2);
    ((System.Windows.Forms.Control) this.radSplitContainer1).Dock = DockStyle.Fill;
    ((System.Windows.Forms.Control) this.radSplitContainer1).Location = new Point(0, 0);
    ((System.Windows.Forms.Control) this.radSplitContainer1).Name = StringTable.Get(1064367784);
    this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
    ((RadElement) ((RadControl) this.radSplitContainer1).RootElement).MinSize = new Size(25, 25);
    ((System.Windows.Forms.Control) this.radSplitContainer1).Size = new Size(811, 635);
    ((System.Windows.Forms.Control) this.radSplitContainer1).TabIndex = 0;
    ((System.Windows.Forms.Control) this.radSplitContainer1).TabStop = false;
    ((System.Windows.Forms.Control) this.radSplitContainer1).Text = StringTable.Get(1064367808);
    ((System.Windows.Forms.Control) this.splitPanel1).Controls.Add((System.Windows.Forms.Control) this.radPdfViewer1);
    ((System.Windows.Forms.Control) this.splitPanel1).Location = new Point(0, 0);
    ((System.Windows.Forms.Control) this.splitPanel1).Name = StringTable.Get(1064367833);
    ((RadElement) ((RadControl) this.splitPanel1).RootElement).MinSize = new Size(25, 25);
    ((System.Windows.Forms.Control) this.splitPanel1).Size = new Size(811, 569);
    this.splitPanel1.SizeInfo.AutoSizeScale = new SizeF(1.499496E-09f, 0.3943895f);
    this.splitPanel1.SizeInfo.SplitterCorrection = new Size(0, 239);
    ((System.Windows.Forms.Control) this.splitPanel1).TabIndex = 0;
    ((System.Windows.Forms.Control) this.splitPanel1).TabStop = false;
    ((System.Windows.Forms.Control) this.splitPanel1).Text = StringTable.Get(1064367833);
    ((System.Windows.Forms.Control) this.radPdfViewer1).Dock = DockStyle.Fill;
    ((System.Windows.Forms.Control) this.radPdfViewer1).Location = new Point(0, 0);
    ((System.Windows.Forms.Control) this.radPdfViewer1).Name = StringTable.Get(1064367863);
    ((System.Windows.Forms.Control) this.radPdfViewer1).Size = new Size(811, 569);
    ((System.Windows.Forms.Control) this.radPdfViewer1).TabIndex = 0;
    this.radPdfViewer1.ThumbnailsScaleFactor = 0.15f;
    ((System.Windows.Forms.Control) this.splitPanel2).Controls.Add((System.Windows.Forms.Control) this.btnCancel);
    ((System.Windows.Forms.Control) this.splitPanel2).Controls.Add((System.Windows.Forms.Control) this.btnOK);
    ((System.Windows.Forms.Control) this.splitPanel2).Controls.Add((System.Windows.Forms.Control) this.lblWelcome);
    ((System.Windows.Forms.Control) this.splitPanel2).Location = new Point(0, 573);
    ((System.Windows.Forms.Control) this.splitPanel2).Name = StringTable.Get(1064367618);
    ((RadElement) ((RadControl) this.splitPanel2).RootElement).MinSize = new Size(25, 25);
    ((System.Windows.Forms.Control) this.splitPanel2).Size = new Size(811, 62);
    this.splitPanel2.SizeInfo.AutoSizeScale = new SizeF(0.0f, -0.3943895f);
    this.splitPanel2.SizeInfo.SplitterCorrection = new Size(0, -239);
    ((System.Windows.Forms.Control) this.splitPanel2).TabIndex = 0;
    ((System.Windows.Forms.Control) this.splitPanel2).TabStop = false;
    ((System.Windows.Forms.Control) this.splitPanel2).Text = StringTable.Get(1064367618);
    this.btnCancel.DialogResult = DialogResult.Cancel;
    ((System.Windows.Forms.Control) this.btnCancel).Location = new Point(418, 35);
    ((System.Windows.Forms.Control) this.btnCancel).Name = StringTable.Get(1064367632);
    ((System.Windows.Forms.Control) this.btnCancel).Size = new Size(60, 24);
    ((System.Windows.Forms.Control) this.btnCancel).TabIndex = 1;
    ((System.Windows.Forms.Control) this.btnCancel).Text = StringTable.Get(1064356248);
    this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
    ((System.Windows.Forms.Control) this.btnOK).Location = new Point(348, 35);
    ((System.Windows.Forms.Control) this.btnOK).Name = StringTable.Get(1064367648);
    ((System.Windows.Forms.Control) this.btnOK).Size = new Size(60, 24);
    ((System.Windows.Forms.Control) this.btnOK).TabIndex = 0;
    ((System.Windows.Forms.Control) this.btnOK).Text = StringTable.Get(1064356232);
    this.btnOK.Click += new EventHandler(this.BtnOK_Click);
    ((Control) this.lblWelcome).ForeColor = Color.Black;
    ((System.Windows.Forms.Control) this.lblWelcome).Location = new Point(38, 3);
    ((System.Windows.Forms.Control) this.lblWelcome).Name = StringTable.Get(1064367664);
    ((System.Windows.Forms.Control) this.lblWelcome).Size = new Size(736, 18);
    ((System.Windows.Forms.Control) this.lblWelcome).TabIndex = 2;
    ((System.Windows.Forms.Control) this.lblWelcome).Text = StringTable.Get(1064367680);
    this.lblWelcome.UseMnemonic = false;
    ((Form) this).AcceptButton = (IButtonControl) this.btnOK;
    this.AutoScaleDimensions = new SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    ((Form) this).CancelButton = (IButtonControl) this.btnCancel;
    ((Form) this).ClientSize = new Size(811, 635);
    ((System.Windows.Forms.Control) this).Controls.Add((System.Windows.Forms.Control) this.radSplitContainer1);
    ((Form) this).FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
    ((Form) this).MaximizeBox = false;
    ((System.Windows.Forms.Control) this).Name = StringTable.Get(1064368063);
    this.RootElement.ApplyShapeToControl = true;
    this.ShowIcon = false;
    ((Form) this).ShowInTaskbar = false;
    ((Form) this).StartPosition = FormStartPosition.CenterScreen;
    ((System.Windows.Forms.Control) this).Text = StringTable.Get(1064368077);
    ((Form) this).Load += new EventHandler(this.LicenseForm_Load);
    ((System.ComponentModel.ISupportInitialize) this.radSplitContainer1).EndInit();
    ((System.Windows.Forms.Control) this.radSplitContainer1).ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize) this.splitPanel1).EndInit();
    ((System.Windows.Forms.Control) this.splitPanel1).ResumeLayout(false);
    ((System.ComponentModel.ISupportInitialize) this.radPdfViewer1).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.splitPanel2).EndInit();
    ((System.Windows.Forms.Control) this.splitPanel2).ResumeLayout(false);
    ((System.Windows.Forms.Control) this.splitPanel2).PerformLayout();
    ((System.ComponentModel.ISupportInitialize) this.btnCancel).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.btnOK).EndInit();
    ((System.ComponentModel.ISupportInitialize) this.lblWelcome).EndInit();
    ((System.ComponentModel.ISupportInitialize) this).EndInit();
    ((System.Windows.Forms.Control) this).ResumeLayout(false);
  }
}
