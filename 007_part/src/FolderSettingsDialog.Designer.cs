using Telerik.WinControls;
using Telerik.WinControls.UI;

partial class FolderSettingsDialog
{

	private System.ComponentModel.IContainer components = null;

	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Form Designer generated code

	private void InitializeComponent()
	{
		this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
		this.radTextBox1 = new Telerik.WinControls.UI.RadTextBox();
		this.radButtonOk = new Telerik.WinControls.UI.RadButton();
		this.radButtonCancel = new Telerik.WinControls.UI.RadButton();
		this.radButton1 = new Telerik.WinControls.UI.RadButton();
		((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonOk)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		// 
		// radLabel1
		// 
		this.radLabel1.Location = new System.Drawing.Point(12, 12);
		this.radLabel1.Name = "radLabel1";
		this.radLabel1.Size = new System.Drawing.Size(17, 18);
		this.radLabel1.TabIndex = 3;
		this.radLabel1.Text = "...";
		// 
		// radTextBox1
		// 
		this.radTextBox1.Location = new System.Drawing.Point(12, 34);
		this.radTextBox1.Name = "radTextBox1";
		this.radTextBox1.ReadOnly = true;
		this.radTextBox1.Size = new System.Drawing.Size(509, 20);
		this.radTextBox1.TabIndex = 4;
		// 
		// radButtonOk
		// 
		this.radButtonOk.Enabled = false;
		this.radButtonOk.Location = new System.Drawing.Point(242, 68);
		this.radButtonOk.Name = "radButtonOk";
		this.radButtonOk.Size = new System.Drawing.Size(50, 24);
		this.radButtonOk.TabIndex = 1;
		this.radButtonOk.Text = "OK";
		this.radButtonOk.Click += new System.EventHandler(this.radButtonOk_Click);
		// 
		// radButtonCancel
		// 
		this.radButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.radButtonCancel.Location = new System.Drawing.Point(300, 68);
		this.radButtonCancel.Name = "radButtonCancel";
		this.radButtonCancel.Size = new System.Drawing.Size(50, 24);
		this.radButtonCancel.TabIndex = 2;
		this.radButtonCancel.Text = "Отмена";
		this.radButtonCancel.Click += new System.EventHandler(this.radButtonCancel_Click);
		// 
		// radButton1
		// 
		this.radButton1.Location = new System.Drawing.Point(527, 32);
		this.radButton1.Name = "radButton1";
		this.radButton1.Size = new System.Drawing.Size(54, 24);
		this.radButton1.TabIndex = 0;
		this.radButton1.Text = "Папка...";
		this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
		// 
		// FolderSettingsDialog
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.radButtonCancel;
		this.ClientSize = new System.Drawing.Size(592, 104);
		this.Controls.Add(this.radButton1);
		this.Controls.Add(this.radButtonCancel);
		this.Controls.Add(this.radButtonOk);
		this.Controls.Add(this.radTextBox1);
		this.Controls.Add(this.radLabel1);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.Name = "FormOutputFolder";
		this.RootElement.ApplyShapeToControl = true;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Выберите папку вывода";
		this.Load += new System.EventHandler(this.FormOutputFolder_Load);
		((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radTextBox1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonOk)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private Telerik.WinControls.UI.RadLabel radLabel1;
	private Telerik.WinControls.UI.RadButton radButtonOk;
	private Telerik.WinControls.UI.RadButton radButtonCancel;
	private Telerik.WinControls.UI.RadButton radButton1;
	private Telerik.WinControls.UI.RadTextBox radTextBox1;
}
