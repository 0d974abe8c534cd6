using System;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>The choices of one analysis.</summary>
internal sealed class ImportOptions
{
    public DateTime StartDate;
    public DateTime EndDate;
    public int MinimumValue;
    public int MaximumValue;
    public bool IncludeExtraCondition;
    public bool UseExclusionList;
}

/// <summary>
/// The analysis options dialog. It is created once and shown for every analysis, so it is only
/// hidden when closed; OK leaves the chosen ImportOptions in Tag.
/// </summary>
internal sealed class ImportOptionsForm : RadForm
{
    private readonly RadDateTimePicker startPicker = new RadDateTimePicker() { Dock = DockStyle.Top };
    private readonly RadDateTimePicker endPicker = new RadDateTimePicker() { Dock = DockStyle.Top };
    private readonly RadSpinEditor minimumEditor = new RadSpinEditor() { Dock = DockStyle.Top, Maximum = int.MaxValue };
    private readonly RadSpinEditor maximumEditor = new RadSpinEditor() { Dock = DockStyle.Top, Maximum = int.MaxValue };
    private readonly RadCheckBox extraConditionCheckBox = new RadCheckBox() { Dock = DockStyle.Top };
    private readonly RadCheckBox exclusionCheckBox = new RadCheckBox() { Dock = DockStyle.Top };
    private readonly RadButton okButton = new RadButton() { Dock = DockStyle.Bottom };
    private readonly RadButton cancelButton = new RadButton() { Dock = DockStyle.Bottom };

    public ImportOptionsForm()
    {
        Controls.AddRange(new Control[] { cancelButton, okButton, exclusionCheckBox, extraConditionCheckBox, maximumEditor, minimumEditor, endPicker, startPicker });
        ClientSize = new System.Drawing.Size(300, 280);
        StartPosition = FormStartPosition.CenterParent;
        AcceptButton = okButton;
        CancelButton = cancelButton;
        okButton.Click += OnOkClick;
        cancelButton.Click += (sender, e) => DialogResult = DialogResult.Cancel;
    }

    /// <summary>Puts the inputs back to the loaded folder's range, no value bounds and the exclusion list on.</summary>
    public void Reset()
    {
        startPicker.Value = AppState.Current.StartDate;
        endPicker.Value = AppState.Current.EndDate;
        minimumEditor.Value = 0;
        maximumEditor.Value = 0;
        extraConditionCheckBox.Checked = false;
        exclusionCheckBox.Checked = true;
    }

    private void OnOkClick(object sender, EventArgs e)
    {
        Tag = new ImportOptions()
        {
            StartDate = startPicker.Value,
            EndDate = endPicker.Value,
            MinimumValue = (int)minimumEditor.Value,
            MaximumValue = (int)maximumEditor.Value,
            IncludeExtraCondition = extraConditionCheckBox.Checked,
            UseExclusionList = exclusionCheckBox.Checked
        };
        DialogResult = DialogResult.OK;
    }
}
