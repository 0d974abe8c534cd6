using Telerik.WinControls;
using Telerik.WinControls.UI;

partial class InputDialog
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
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputDialog));
		this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
		this.radButtonCancel = new Telerik.WinControls.UI.RadButton();
		this.radButtonOk = new Telerik.WinControls.UI.RadButton();
		this.radTextBoxComment = new Telerik.WinControls.UI.RadTextBox();
		this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
		((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonOk)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radTextBoxComment)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		// 
		// radLabel1
		// 
		this.radLabel1.Image = ((System.Drawing.Image)(resources.GetObject("radLabel1.Image")));
		this.radLabel1.Location = new System.Drawing.Point(12, 66);
		this.radLabel1.Name = "radLabel1";
		this.radLabel1.Size = new System.Drawing.Size(340, 18);
		this.radLabel1.TabIndex = 2;
		this.radLabel1.Text = "Допустимые символы: русские и английские буквы, цифры, тире и пробелы.";
		this.radLabel1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		// 
		// radButtonCancel
		// 
		this.radButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.radButtonCancel.Location = new System.Drawing.Point(398, 98);
		this.radButtonCancel.Name = "radButtonCancel";
		this.radButtonCancel.Size = new System.Drawing.Size(60, 24);
		this.radButtonCancel.TabIndex = 4;
		this.radButtonCancel.Text = "Отмена";
		this.radButtonCancel.Click += new System.EventHandler(this.radButtonCancel_Click);
		// 
		// radButtonOk
		// 
		this.radButtonOk.Enabled = false;
		this.radButtonOk.Location = new System.Drawing.Point(330, 98);
		this.radButtonOk.Name = "radButtonOk";
		this.radButtonOk.Size = new System.Drawing.Size(60, 24);
		this.radButtonOk.TabIndex = 3;
		this.radButtonOk.Text = "OK";
		this.radButtonOk.Click += new System.EventHandler(this.radButtonOk_Click);
		// 
		// radTextBoxComment
		// 
		this.radTextBoxComment.Location = new System.Drawing.Point(12, 38);
		this.radTextBoxComment.Name = "radTextBoxComment";
		this.radTextBoxComment.Size = new System.Drawing.Size(764, 20);
		this.radTextBoxComment.TabIndex = 1;
		this.radTextBoxComment.TextChanged += new System.EventHandler(this.radTextBoxComment_TextChanged);
		// 
		// radLabel2
		// 
		this.radLabel2.Location = new System.Drawing.Point(12, 12);
		this.radLabel2.Name = "radLabel2";
		this.radLabel2.Size = new System.Drawing.Size(52, 18);
		this.radLabel2.TabIndex = 0;
		this.radLabel2.Text = "Текст:";
		// 
		// InputDialog
		// 
		this.AcceptButton = this.radButtonOk;
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.CancelButton = this.radButtonCancel;
		this.ClientSize = new System.Drawing.Size(788, 134);
		this.Controls.Add(this.radLabel1);
		this.Controls.Add(this.radButtonCancel);
		this.Controls.Add(this.radButtonOk);
		this.Controls.Add(this.radTextBoxComment);
		this.Controls.Add(this.radLabel2);
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
		this.KeyPreview = true;
		this.MaximizeBox = false;
		this.Name = "FormComment";
		this.RootElement.ApplyShapeToControl = true;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "";
		this.Load += new System.EventHandler(this.FormComment_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormComment_KeyDown);
		((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonCancel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radButtonOk)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radTextBoxComment)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private Telerik.WinControls.UI.RadLabel radLabel1;
	private Telerik.WinControls.UI.RadLabel radLabel2;
	private Telerik.WinControls.UI.RadButton radButtonOk;
	private Telerik.WinControls.UI.RadButton radButtonCancel;
	private Telerik.WinControls.UI.RadTextBox radTextBoxComment;
}
