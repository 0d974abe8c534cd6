using Telerik.WinControls.UI;

partial class ItemPickerForm
{
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        cRadListControl = new Telerik.WinControls.UI.RadListControl();
        cRadButtonOK = new Telerik.WinControls.UI.RadButton();
        cRadButtonCancel = new Telerik.WinControls.UI.RadButton();
        ((System.ComponentModel.ISupportInitialize)cRadListControl).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cRadButtonOK).BeginInit();
        ((System.ComponentModel.ISupportInitialize)cRadButtonCancel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // cRadListControl
        // 
        cRadListControl.Location = new System.Drawing.Point(12, 15);
        cRadListControl.Name = "cRadListControl";
        cRadListControl.Size = new System.Drawing.Size(268, 405);
        cRadListControl.TabIndex = 2;
        cRadListControl.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(cRadListControl_MouseDoubleClick);
        // 
        // cRadButtonOK
        // 
        cRadButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        cRadButtonOK.Location = new System.Drawing.Point(87, 434);
        cRadButtonOK.Name = "cRadButtonOK";
        cRadButtonOK.Size = new System.Drawing.Size(55, 24);
        cRadButtonOK.TabIndex = 0;
        cRadButtonOK.Text = "OK";
        cRadButtonOK.Click += new System.EventHandler(cRadButtonOK_Click);
        // 
        // cRadButtonCancel
        // 
        cRadButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cRadButtonCancel.Location = new System.Drawing.Point(150, 434);
        cRadButtonCancel.Name = "cRadButtonCancel";
        cRadButtonCancel.Size = new System.Drawing.Size(55, 24);
        cRadButtonCancel.TabIndex = 1;
        cRadButtonCancel.Text = "Mégsem";
        cRadButtonCancel.Click += new System.EventHandler(cRadButtonCancel_Click);
        // 
        // ItemPickerForm
        // 
        AcceptButton = cRadButtonOK;
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = cRadButtonCancel;
        ClientSize = new System.Drawing.Size(292, 470);
        Controls.Add(cRadButtonCancel);
        Controls.Add(cRadButtonOK);
        Controls.Add(cRadListControl);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = "ColumnSelectForm";
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "";
        ThemeName = "TelerikMetroTouch";
        Load += new System.EventHandler(ItemPickerForm_Load);
        ((System.ComponentModel.ISupportInitialize)cRadListControl).EndInit();
        ((System.ComponentModel.ISupportInitialize)cRadButtonOK).EndInit();
        ((System.ComponentModel.ISupportInitialize)cRadButtonCancel).EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }

    #endregion

    private Telerik.WinControls.UI.RadListControl cRadListControl;
    private Telerik.WinControls.UI.RadButton cRadButtonOK;
    private Telerik.WinControls.UI.RadButton cRadButtonCancel;
}
