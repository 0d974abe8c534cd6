partial class SplitGridForm
{
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private Telerik.WinControls.UI.RadSplitContainer radSplitContainer1;
    private Telerik.WinControls.UI.SplitPanel splitPanel1;
    private Telerik.WinControls.UI.RadGridView radGridView1;
    private Telerik.WinControls.UI.SplitPanel splitPanel2;
    private Telerik.WinControls.UI.RadButton radButton1;

    #region Windows Form Designer generated code

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.radSplitContainer1 = new Telerik.WinControls.UI.RadSplitContainer();
        this.splitPanel1 = new Telerik.WinControls.UI.SplitPanel();
        this.radGridView1 = new Telerik.WinControls.UI.RadGridView();
        this.splitPanel2 = new Telerik.WinControls.UI.SplitPanel();
        this.radButton1 = new Telerik.WinControls.UI.RadButton();
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).BeginInit();
        this.radSplitContainer1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).BeginInit();
        this.splitPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).BeginInit();
        this.splitPanel2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // radSplitContainer1
        // 
        this.radSplitContainer1.Controls.Add(this.splitPanel1);
        this.radSplitContainer1.Controls.Add(this.splitPanel2);
        this.radSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radSplitContainer1.Location = new System.Drawing.Point(0, 0);
        this.radSplitContainer1.Name = "radSplitContainer1";
        this.radSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
        // 
        // 
        // 
        this.radSplitContainer1.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.radSplitContainer1.Size = new System.Drawing.Size(262, 271);
        this.radSplitContainer1.TabIndex = 0;
        this.radSplitContainer1.TabStop = false;
        // 
        // splitPanel1
        // 
        this.splitPanel1.Controls.Add(this.radGridView1);
        this.splitPanel1.Location = new System.Drawing.Point(0, 0);
        this.splitPanel1.Name = "splitPanel1";
        // 
        // 
        // 
        this.splitPanel1.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel1.Size = new System.Drawing.Size(262, 215);
        this.splitPanel1.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.3048781F);
        this.splitPanel1.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 81);
        this.splitPanel1.TabIndex = 0;
        this.splitPanel1.TabStop = false;
        this.splitPanel1.Text = "splitPanel1";
        // 
        // radGridView1
        // 
        this.radGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.radGridView1.Location = new System.Drawing.Point(0, 0);
        // 
        // 
        // 
        this.radGridView1.MasterTemplate.AllowAddNewRow = false;
        this.radGridView1.Name = "radGridView1";
        this.radGridView1.Size = new System.Drawing.Size(262, 215);
        this.radGridView1.TabIndex = 0;
        // 
        // splitPanel2
        // 
        this.splitPanel2.Controls.Add(this.radButton1);
        this.splitPanel2.Location = new System.Drawing.Point(0, 219);
        this.splitPanel2.Name = "splitPanel2";
        // 
        // 
        // 
        this.splitPanel2.RootElement.MinSize = new System.Drawing.Size(25, 25);
        this.splitPanel2.Size = new System.Drawing.Size(262, 52);
        this.splitPanel2.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.3048781F);
        this.splitPanel2.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -81);
        this.splitPanel2.TabIndex = 0;
        this.splitPanel2.TabStop = false;
        this.splitPanel2.Text = "splitPanel2";
        // 
        // radButton1
        // 
        this.radButton1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.radButton1.Location = new System.Drawing.Point(104, 14);
        this.radButton1.Name = "radButton1";
        this.radButton1.Size = new System.Drawing.Size(55, 24);
        this.radButton1.TabIndex = 0;
        this.radButton1.Text = "OK";
        this.radButton1.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // SplitGridForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.radButton1;
        this.ClientSize = new System.Drawing.Size(262, 271);
        this.Controls.Add(this.radSplitContainer1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "OverrideDatafileCol";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Override Select Column Data File";
        this.Load += new System.EventHandler(this.SplitGridForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.radSplitContainer1)).EndInit();
        this.radSplitContainer1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel1)).EndInit();
        this.splitPanel1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1.MasterTemplate)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radGridView1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.splitPanel2)).EndInit();
        this.splitPanel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion
}
