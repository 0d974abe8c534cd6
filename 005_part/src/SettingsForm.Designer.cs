partial class SettingsForm
{
    private System.ComponentModel.IContainer components = null;
    private Telerik.WinControls.UI.RadGroupBox grpMemberDetail;
    private Telerik.WinControls.UI.RadGroupBox grpAuthenticationKey;
    private Telerik.WinControls.UI.RadSeparator rsSepHorizontal;
    private Telerik.WinControls.UI.RadButton btnOK;
    private Telerik.WinControls.UI.RadButton btnCancel;
    private Telerik.WinControls.UI.RadDropDownList cbxOccupancy;
    private Telerik.WinControls.UI.RadTextBox txtPassword;
    private Telerik.WinControls.UI.RadTextBox txtUserId;
    private Telerik.WinControls.UI.RadLabel lblOccupancy;
    private Telerik.WinControls.UI.RadLabel lblPassword;
    private Telerik.WinControls.UI.RadLabel lblUserId;
    private Telerik.WinControls.UI.RadTextBox txtPasswordKey;
    private Telerik.WinControls.UI.RadTextBox txtUserIdKey;
    private Telerik.WinControls.UI.RadLabel lblUserIdKey;
    private Telerik.WinControls.UI.RadLabel lblPasswordKey;

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.grpMemberDetail = new Telerik.WinControls.UI.RadGroupBox();
        this.cbxOccupancy = new Telerik.WinControls.UI.RadDropDownList();
        this.txtPassword = new Telerik.WinControls.UI.RadTextBox();
        this.txtUserId = new Telerik.WinControls.UI.RadTextBox();
        this.lblOccupancy = new Telerik.WinControls.UI.RadLabel();
        this.lblPassword = new Telerik.WinControls.UI.RadLabel();
        this.lblUserId = new Telerik.WinControls.UI.RadLabel();
        this.grpAuthenticationKey = new Telerik.WinControls.UI.RadGroupBox();
        this.txtPasswordKey = new Telerik.WinControls.UI.RadTextBox();
        this.txtUserIdKey = new Telerik.WinControls.UI.RadTextBox();
        this.lblUserIdKey = new Telerik.WinControls.UI.RadLabel();
        this.lblPasswordKey = new Telerik.WinControls.UI.RadLabel();
        this.rsSepHorizontal = new Telerik.WinControls.UI.RadSeparator();
        this.btnOK = new Telerik.WinControls.UI.RadButton();
        this.btnCancel = new Telerik.WinControls.UI.RadButton();
        ((System.ComponentModel.ISupportInitialize)(this.grpMemberDetail)).BeginInit();
        this.grpMemberDetail.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbxOccupancy)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUserId)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblOccupancy)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblUserId)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.grpAuthenticationKey)).BeginInit();
        this.grpAuthenticationKey.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtPasswordKey)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUserIdKey)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblUserIdKey)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPasswordKey)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rsSepHorizontal)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnOK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // grpMemberDetail
        // 
        this.grpMemberDetail.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.grpMemberDetail.Controls.Add(this.cbxOccupancy);
        this.grpMemberDetail.Controls.Add(this.txtPassword);
        this.grpMemberDetail.Controls.Add(this.txtUserId);
        this.grpMemberDetail.Controls.Add(this.lblOccupancy);
        this.grpMemberDetail.Controls.Add(this.lblPassword);
        this.grpMemberDetail.Controls.Add(this.lblUserId);
        this.grpMemberDetail.HeaderText = "Login Detail";
        this.grpMemberDetail.Location = new System.Drawing.Point(15, 12);
        this.grpMemberDetail.Name = "grpMemberDetail";
        this.grpMemberDetail.Size = new System.Drawing.Size(257, 125);
        this.grpMemberDetail.TabIndex = 1;
        this.grpMemberDetail.Text = "Login Detail";
        // 
        // cbxOccupancy
        // 
        this.cbxOccupancy.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
        this.cbxOccupancy.Location = new System.Drawing.Point(88, 85);
        this.cbxOccupancy.Name = "cbxOccupancy";
        this.cbxOccupancy.Size = new System.Drawing.Size(150, 20);
        this.cbxOccupancy.TabIndex = 2;
        this.cbxOccupancy.Text = "radDropDownList3";
        this.cbxOccupancy.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.OccupancyIndexChanged);
        // 
        // txtPassword
        // 
        this.txtPassword.Location = new System.Drawing.Point(88, 57);
        this.txtPassword.Name = "txtPassword";
        this.txtPassword.PasswordChar = '●';
        this.txtPassword.ShowClearButton = true;
        this.txtPassword.Size = new System.Drawing.Size(150, 20);
        this.txtPassword.TabIndex = 1;
        this.txtPassword.TextChanged += new System.EventHandler(this.PasswordTextChanged);
        this.txtPassword.UseSystemPasswordChar = true;
        // 
        // txtUserId
        // 
        this.txtUserId.Location = new System.Drawing.Point(88, 29);
        this.txtUserId.Name = "txtUserId";
        this.txtUserId.PasswordChar = '●';
        this.txtUserId.ShowClearButton = true;
        this.txtUserId.Size = new System.Drawing.Size(150, 20);
        this.txtUserId.TabIndex = 0;
        this.txtUserId.TextChanged += new System.EventHandler(this.UserIdTextChanged);
        this.txtUserId.UseSystemPasswordChar = true;
        // 
        // lblOccupancy
        // 
        this.lblOccupancy.Location = new System.Drawing.Point(14, 86);
        this.lblOccupancy.Name = "lblOccupancy";
        this.lblOccupancy.Size = new System.Drawing.Size(66, 18);
        this.lblOccupancy.TabIndex = 5;
        this.lblOccupancy.Text = "Occupancy :";
        // 
        // lblPassword
        // 
        this.lblPassword.Location = new System.Drawing.Point(27, 58);
        this.lblPassword.Name = "lblPassword";
        this.lblPassword.Size = new System.Drawing.Size(53, 18);
        this.lblPassword.TabIndex = 4;
        this.lblPassword.Text = "Password :";
        // 
        // lblUserId
        // 
        this.lblUserId.Location = new System.Drawing.Point(24, 30);
        this.lblUserId.Name = "lblUserId";
        this.lblUserId.Size = new System.Drawing.Size(56, 18);
        this.lblUserId.TabIndex = 3;
        this.lblUserId.Text = "User Id :";
        // 
        // grpAuthenticationKey
        // 
        this.grpAuthenticationKey.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.grpAuthenticationKey.Controls.Add(this.txtPasswordKey);
        this.grpAuthenticationKey.Controls.Add(this.txtUserIdKey);
        this.grpAuthenticationKey.Controls.Add(this.lblUserIdKey);
        this.grpAuthenticationKey.Controls.Add(this.lblPasswordKey);
        this.grpAuthenticationKey.HeaderText = "Authentication Key";
        this.grpAuthenticationKey.Location = new System.Drawing.Point(288, 12);
        this.grpAuthenticationKey.Name = "grpAuthenticationKey";
        this.grpAuthenticationKey.Size = new System.Drawing.Size(269, 125);
        this.grpAuthenticationKey.TabIndex = 2;
        this.grpAuthenticationKey.Text = "Authentication Key";
        // 
        // txtPasswordKey
        // 
        this.txtPasswordKey.Location = new System.Drawing.Point(88, 57);
        this.txtPasswordKey.Name = "txtPasswordKey";
        this.txtPasswordKey.PasswordChar = '●';
        this.txtPasswordKey.ShowClearButton = true;
        this.txtPasswordKey.Size = new System.Drawing.Size(150, 20);
        this.txtPasswordKey.TabIndex = 1;
        this.txtPasswordKey.TextChanged += new System.EventHandler(this.PasswordKeyTextChanged);
        this.txtPasswordKey.UseSystemPasswordChar = true;
        // 
        // txtUserIdKey
        // 
        this.txtUserIdKey.Location = new System.Drawing.Point(88, 29);
        this.txtUserIdKey.Name = "txtUserIdKey";
        this.txtUserIdKey.PasswordChar = '●';
        this.txtUserIdKey.ShowClearButton = true;
        this.txtUserIdKey.Size = new System.Drawing.Size(150, 20);
        this.txtUserIdKey.TabIndex = 0;
        this.txtUserIdKey.TextChanged += new System.EventHandler(this.UserIdKeyTextChanged);
        this.txtUserIdKey.UseSystemPasswordChar = true;
        // 
        // lblUserIdKey
        // 
        this.lblUserIdKey.Location = new System.Drawing.Point(27, 58);
        this.lblUserIdKey.Name = "lblUserIdKey";
        this.lblUserIdKey.Size = new System.Drawing.Size(53, 18);
        this.lblUserIdKey.TabIndex = 3;
        this.lblUserIdKey.Text = "Password :";
        // 
        // lblPasswordKey
        // 
        this.lblPasswordKey.Location = new System.Drawing.Point(24, 30);
        this.lblPasswordKey.Name = "lblPasswordKey";
        this.lblPasswordKey.Size = new System.Drawing.Size(56, 18);
        this.lblPasswordKey.TabIndex = 2;
        this.lblPasswordKey.Text = "User Id :";
        // 
        // rsSepHorizontal
        // 
        this.rsSepHorizontal.Location = new System.Drawing.Point(16, 147);
        this.rsSepHorizontal.Name = "rsSepHorizontal";
        this.rsSepHorizontal.Size = new System.Drawing.Size(540, 10);
        this.rsSepHorizontal.TabIndex = 3;
        // 
        // btnOK
        // 
        this.btnOK.Enabled = false;
        this.btnOK.Location = new System.Drawing.Point(222, 167);
        this.btnOK.Name = "btnOK";
        this.btnOK.Size = new System.Drawing.Size(60, 24);
        this.btnOK.TabIndex = 4;
        this.btnOK.Text = "&OK";
        this.btnOK.Click += new System.EventHandler(this.OKClick);
        // 
        // btnCancel
        // 
        this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.btnCancel.Location = new System.Drawing.Point(290, 167);
        this.btnCancel.Name = "btnCancel";
        this.btnCancel.Size = new System.Drawing.Size(60, 24);
        this.btnCancel.TabIndex = 0;
        this.btnCancel.Text = "&Cancel";
        this.btnCancel.Click += new System.EventHandler(this.CancelClick);
        // 
        // IBCSOptionForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.btnCancel;
        this.ClientSize = new System.Drawing.Size(572, 203);
        this.Controls.Add(this.btnCancel);
        this.Controls.Add(this.btnOK);
        this.Controls.Add(this.rsSepHorizontal);
        this.Controls.Add(this.grpAuthenticationKey);
        this.Controls.Add(this.grpMemberDetail);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "IBCSOptionForm";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = " IB CS Settings";
        this.Load += new System.EventHandler(this.IBCSOptionFormLoad);
        ((System.ComponentModel.ISupportInitialize)(this.grpMemberDetail)).EndInit();
        this.grpMemberDetail.ResumeLayout(false);
        this.grpMemberDetail.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.cbxOccupancy)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUserId)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblOccupancy)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPassword)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblUserId)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.grpAuthenticationKey)).EndInit();
        this.grpAuthenticationKey.ResumeLayout(false);
        this.grpAuthenticationKey.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.txtPasswordKey)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtUserIdKey)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblUserIdKey)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblPasswordKey)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rsSepHorizontal)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnOK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
    }
}
