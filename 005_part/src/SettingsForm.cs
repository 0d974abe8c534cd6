using System;
using System.Windows.Forms;

public sealed partial class SettingsForm : Telerik.WinControls.UI.RadForm
{
    private bool _isOccupancySelected;
    private bool _isUserIdPasswordValid;
    private bool _isUserIdKeyPasswordValid;
    private bool _isUserIdEntered;
    private bool _isUserIdKeyEntered;

    public SettingsForm()
    {
        InitializeComponent();
    }

    private void IBCSOptionFormLoad(object sender, EventArgs e)
    {
        ComboBinder.Bind(cbxOccupancy, SharedStrings.TextArray);
        cbxOccupancy.SelectedIndex = AppSettings.OccupancyIndex;
        txtUserId.Text = AppSettings.UserId;
        txtPassword.Text = AppSettings.Password;
        txtUserIdKey.Text = AppSettings.UserIdKey;
        txtPasswordKey.Text = AppSettings.PasswordKey;
        // Assigning the stored values above raises the change handlers, which can enable OK.
        // Disabling it here keeps OK off until the user edits something.
        btnOK.Enabled = false;
    }

    private void OKClick(object sender, EventArgs e)
    {
        AppSettings.OccupancyIndex = cbxOccupancy.SelectedIndex;
        AppSettings.UserId = txtUserId.Text.Trim();
        AppSettings.Password = txtPassword.Text.Trim();
        AppSettings.UserIdKey = txtUserIdKey.Text.Trim();
        AppSettings.PasswordKey = txtPasswordKey.Text.Trim();
 
        AppSettings.Save();
        AppCultures.Notify(StringDecoder.Decode("加精科汽有拵汫塷毺浥渁訉橼篡菾囐卞庅臲陠墳刚奓埈垅黥侵剙攍喕寄帖垱弅嘺滀搷ｄ嗙"));
        this.DialogResult = DialogResult.OK;
    }

    private void CancelClick(object sender, EventArgs e)
    {
    }

    private void UserIdTextChanged(object sender, EventArgs e)
    {
        VerifyUserIdAndPassword(txtUserId.Text, ref _isUserIdEntered);
    }

    private void PasswordTextChanged(object sender, EventArgs e)
    {
        VerifyUserIdAndPassword(txtPassword.Text, ref _isUserIdPasswordValid);
    }

    private void OccupancyIndexChanged(object sender, Telerik.WinControls.UI.Data.PositionChangedEventArgs e)
    {
        _isOccupancySelected = ! (cbxOccupancy.SelectedIndex == -1);
        VerifyLocationAndSectors();
    }

    private void UserIdKeyTextChanged(object sender, EventArgs e)
    {
        VerifyUserIdAndPassword(txtUserIdKey.Text, ref _isUserIdKeyEntered);
    }

    private void PasswordKeyTextChanged(object sender, EventArgs e)
    {
        VerifyUserIdAndPassword(txtPasswordKey.Text, ref _isUserIdKeyPasswordValid);
    }

    private void VerifyUserIdAndPassword(string arg, ref bool flag)
    {
        // Input made only of whitespace counts as empty, which matches the trimming done when
        // saving.
        flag = (arg.Trim() != string.Empty);
        VerifyLocationAndSectors();
    }

    private void VerifyLocationAndSectors()
    {
        // OK needs user id, password and occupancy to be all set or all empty. The key pair must
        // also be both set or both empty.
        if(_isUserIdPasswordValid != _isUserIdEntered || _isUserIdPasswordValid != _isOccupancySelected || _isUserIdKeyPasswordValid != _isUserIdKeyEntered)
        {
            btnOK.Enabled = false;   
        }
        else
        {
            // At least one complete pair is required as well, so with every field empty OK stays
            // disabled.
            btnOK.Enabled = _isUserIdPasswordValid || _isUserIdKeyPasswordValid;
        }
    }
}
