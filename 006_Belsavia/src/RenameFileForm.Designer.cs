using Telerik.WinControls.UI;

partial class RenameFileForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private RadLabel radLabel1;
    private RadTextBox tb_Qlik;
    private RadLabel radLabel2;
    private RadTextBox tb_Filename;
    private RadButton btn_Ok;
    private RadButton btn_Cancel;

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
        this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
        this.tb_Qlik = new Telerik.WinControls.UI.RadTextBox();
        this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
        this.tb_Filename = new Telerik.WinControls.UI.RadTextBox();
        this.btn_Ok = new Telerik.WinControls.UI.RadButton();
        this.btn_Cancel = new Telerik.WinControls.UI.RadButton();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_Qlik)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_Filename)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Ok)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // radLabel1
        // 
        this.radLabel1.Location = new System.Drawing.Point(12, 12);
        this.radLabel1.Name = "radLabel1";
        this.radLabel1.Size = new System.Drawing.Size(77, 18);
        this.radLabel1.TabIndex = 4;
        this.radLabel1.Text = "Original Name:";
        // 
        // tb_Qlik
        // 
        this.tb_Qlik.Enabled = false;
        this.tb_Qlik.Location = new System.Drawing.Point(97, 11);
        this.tb_Qlik.Name = "tb_Qlik";
        this.tb_Qlik.ReadOnly = true;
        this.tb_Qlik.Size = new System.Drawing.Size(484, 20);
        this.tb_Qlik.TabIndex = 3;
        // 
        // radLabel2
        // 
        this.radLabel2.Location = new System.Drawing.Point(27, 40);
        this.radLabel2.Name = "radLabel2";
        this.radLabel2.Size = new System.Drawing.Size(62, 18);
        this.radLabel2.TabIndex = 5;
        this.radLabel2.Text = "File Name:";
        // 
        // tb_Filename
        // 
        this.tb_Filename.Location = new System.Drawing.Point(97, 39);
        this.tb_Filename.Name = "tb_Filename";
        this.tb_Filename.ShowClearButton = true;
        this.tb_Filename.Size = new System.Drawing.Size(484, 20);
        this.tb_Filename.TabIndex = 0;
        this.tb_Filename.TextChanged += new System.EventHandler(this.TextBox_Filename_TextChanged);
        this.tb_Filename.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Enter_KeyDown);
        // 
        // btn_Ok
        // 
        this.btn_Ok.Enabled = false;
        this.btn_Ok.Location = new System.Drawing.Point(238, 73);
        this.btn_Ok.Name = "btn_Ok";
        this.btn_Ok.Size = new System.Drawing.Size(58, 24);
        this.btn_Ok.TabIndex = 1;
        this.btn_Ok.Text = "Ok";
        this.btn_Ok.Click += new System.EventHandler(this.OkButton_Click);
        // 
        // btn_Cancel
        // 
        this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btn_Cancel.Location = new System.Drawing.Point(304, 73);
        this.btn_Cancel.Name = "btn_Cancel";
        this.btn_Cancel.Size = new System.Drawing.Size(50, 24);
        this.btn_Cancel.TabIndex = 2;
        this.btn_Cancel.Text = "Cancel";
        this.btn_Cancel.Click += new System.EventHandler(this.CancelButton_Click);
        // 
        // RenameFileForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btn_Cancel;
        this.ClientSize = new System.Drawing.Size(592, 109);
        this.Controls.Add(this.btn_Cancel);
        this.Controls.Add(this.btn_Ok);
        this.Controls.Add(this.tb_Filename);
        this.Controls.Add(this.radLabel2);
        this.Controls.Add(this.tb_Qlik);
        this.Controls.Add(this.radLabel1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "RenameQlikReport";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Rename Qlik Report Datafile";
        this.Load += new System.EventHandler(this.RenameFileForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_Qlik)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_Filename)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Ok)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btn_Cancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
