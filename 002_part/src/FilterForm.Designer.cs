using Telerik.WinControls.UI;

sealed partial class FilterForm
{
   private System.ComponentModel.IContainer components = null;
   private RadLabel CountLabel;
   private RadButton CloseBtn;
   private RadGridView RDGrid;
   private RadGroupBox FlterGB;
   private RadButton ResetBtn;
   private RadButton FltrBtn;
   private RadTextBoxControl NpaFltrTxt;
   private RadLabel TollFlabel;
   private RadTextBoxControl DnlhFltrTxt;
   private RadLabel TollFlabel2;

   protected override void Dispose(bool disposing)
   {
      if (disposing && (components != null))
      {
         components.Dispose();
      }
      base.Dispose(disposing);
   }

   #region Windows Form Designer generated code
   /// <summary>
   /// Required method for Designer support - do not modify
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent()
   {
      this.CountLabel = new Telerik.WinControls.UI.RadLabel();
      this.CloseBtn = new Telerik.WinControls.UI.RadButton();
      this.RDGrid = new Telerik.WinControls.UI.RadGridView();
      this.FlterGB = new Telerik.WinControls.UI.RadGroupBox();
      this.ResetBtn = new Telerik.WinControls.UI.RadButton();
      this.FltrBtn = new Telerik.WinControls.UI.RadButton();
      this.NpaFltrTxt = new Telerik.WinControls.UI.RadTextBoxControl();
      this.TollFlabel = new Telerik.WinControls.UI.RadLabel();
      this.DnlhFltrTxt = new Telerik.WinControls.UI.RadTextBoxControl();
      this.TollFlabel2 = new Telerik.WinControls.UI.RadLabel();
      ((System.ComponentModel.ISupportInitialize)(this.CountLabel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RDGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.RDGrid.MasterTemplate)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.FlterGB)).BeginInit();
      this.FlterGB.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ResetBtn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.FltrBtn)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.NpaFltrTxt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TollFlabel)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.DnlhFltrTxt)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.TollFlabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // CountLabel
      // 
      this.CountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.CountLabel.Location = new System.Drawing.Point(9, 539);
      this.CountLabel.Name = "CountLabel";
      this.CountLabel.Size = new System.Drawing.Size(14, 18);
      this.CountLabel.TabIndex = 3;
      this.CountLabel.Text = "0";
      // 
      // CloseBtn
      // 
      this.CloseBtn.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.CloseBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.CloseBtn.Location = new System.Drawing.Point(259, 536);
      this.CloseBtn.Name = "CloseBtn";
      this.CloseBtn.Size = new System.Drawing.Size(60, 25);
      this.CloseBtn.TabIndex = 1;
      this.CloseBtn.Text = "Close";
      this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
      // 
      // RDGrid
      // 
      this.RDGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
         | System.Windows.Forms.AnchorStyles.Left) 
         | System.Windows.Forms.AnchorStyles.Right)));
      this.RDGrid.Location = new System.Drawing.Point(9, 68);
      this.RDGrid.Name = "RDGrid";
      this.RDGrid.Size = new System.Drawing.Size(575, 455);
      this.RDGrid.TabIndex = 2;
      this.RDGrid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(this.DNLHDG_FC);
      // 
      // FlterGB
      // 
      this.FlterGB.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
      this.FlterGB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.FlterGB.Controls.Add(this.ResetBtn);
      this.FlterGB.Controls.Add(this.FltrBtn);
      this.FlterGB.Controls.Add(this.NpaFltrTxt);
      this.FlterGB.Controls.Add(this.TollFlabel);
      this.FlterGB.Controls.Add(this.DnlhFltrTxt);
      this.FlterGB.Controls.Add(this.TollFlabel2);
      this.FlterGB.HeaderText = "";
      this.FlterGB.Location = new System.Drawing.Point(349, 7);
      this.FlterGB.Name = "FlterGB";
      this.FlterGB.Size = new System.Drawing.Size(235, 54);
      this.FlterGB.TabIndex = 0;
      // 
      // ResetBtn
      // 
      this.ResetBtn.Location = new System.Drawing.Point(177, 29);
      this.ResetBtn.Name = "ResetBtn";
      this.ResetBtn.Size = new System.Drawing.Size(50, 20);
      this.ResetBtn.TabIndex = 5;
      this.ResetBtn.Text = "Reset";
      this.ResetBtn.Click += new System.EventHandler(this.ClearFl);
      // 
      // FltrBtn
      // 
      this.FltrBtn.Location = new System.Drawing.Point(177, 5);
      this.FltrBtn.Name = "FltrBtn";
      this.FltrBtn.Size = new System.Drawing.Size(50, 20);
      this.FltrBtn.TabIndex = 4;
      this.FltrBtn.Text = "Filter";
      this.FltrBtn.Click += new System.EventHandler(this.Fiter);
      // 
      // NpaFltrTxt
      // 
      this.NpaFltrTxt.Location = new System.Drawing.Point(53, 5);
      this.NpaFltrTxt.Name = "NpaFltrTxt";
      this.NpaFltrTxt.Size = new System.Drawing.Size(118, 20);
      this.NpaFltrTxt.TabIndex = 1;
      // 
      // TollFlabel
      // 
      this.TollFlabel.Location = new System.Drawing.Point(5, 6);
      this.TollFlabel.Name = "TollFlabel";
      this.TollFlabel.Size = new System.Drawing.Size(32, 18);
      this.TollFlabel.TabIndex = 0;
      this.TollFlabel.Text = "NPA:";
      // 
      // DnlhFltrTxt
      // 
      this.DnlhFltrTxt.Location = new System.Drawing.Point(53, 29);
      this.DnlhFltrTxt.Name = "DnlhFltrTxt";
      this.DnlhFltrTxt.Size = new System.Drawing.Size(118, 20);
      this.DnlhFltrTxt.TabIndex = 3;
      // 
      // TollFlabel2
      // 
      this.TollFlabel2.Location = new System.Drawing.Point(5, 30);
      this.TollFlabel2.Name = "TollFlabel2";
      this.TollFlabel2.Size = new System.Drawing.Size(46, 18);
      this.TollFlabel2.TabIndex = 2;
      this.TollFlabel2.Text = "Homing:";
      // 
      // FilterForm
      // 
      this.AcceptButton = this.FltrBtn;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.CloseBtn;
      this.ClientSize = new System.Drawing.Size(592, 570);
      this.Controls.Add(this.CountLabel);
      this.Controls.Add(this.CloseBtn);
      this.Controls.Add(this.RDGrid);
      this.Controls.Add(this.FlterGB);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CDDR";
      this.RootElement.ApplyShapeToControl = true;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "SELTAVO DNLH Details";
      this.ThemeName = "Win8";
      this.Load += new System.EventHandler(this.CDDR_Load);
      ((System.ComponentModel.ISupportInitialize)(this.CountLabel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.CloseBtn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RDGrid.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.RDGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.FlterGB)).EndInit();
      this.FlterGB.ResumeLayout(false);
      this.FlterGB.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ResetBtn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.FltrBtn)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.NpaFltrTxt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TollFlabel)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.DnlhFltrTxt)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.TollFlabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

   }
   #endregion
}
