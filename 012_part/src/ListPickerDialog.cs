/*
 * Modal list picker that loads the constructor's items on Load and preselects the first. OK
 * returns the chosen index in Tag.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// 항목 선택 폼
/// </summary>
internal sealed class ListPickerDialog : RadForm
{
    private IContainer components;
    private RadListControl lstItems;
    private RadButton cmdOK;
    private RadButton cmdCancel;
    private IEnumerable<string> items;

    public ListPickerDialog(string value, IEnumerable<string> items)
    {
        InitializeComponent();

        Text = value;
        this.items = items;
    }

    private void ListPickerDialog_Load(object sender, System.EventArgs e)
    {
        // The items are enumerated here rather than in the constructor, so a deferred sequence is
        // read only when the form loads.
        lstItems.BeginUpdate();
        lstItems.Items.AddRange(items);
        lstItems.EndUpdate();
        lstItems.SelectedIndex = 0;
    }

    private void cmdOK_Click(object sender, System.EventArgs e)
    {
        Tag = lstItems.SelectedIndex;
    }

    private void cmdCancel_Click(object sender, System.EventArgs e)
    {
    }

    private void lstItems_MouseDoubleClick(object sender, MouseEventArgs e)
    {
        // Only a double-click that lands on an item selects it and then clicks OK, so Tag is set
        // the same way as a button press.
        if (lstItems.ElementTree.GetElementAtPoint(e.Location) is RadListVisualItem element)
        {
            lstItems.SelectedIndex = element.Data.Index;
            cmdOK.PerformClick();
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.lstItems = new Telerik.WinControls.UI.RadListControl();
        this.cmdOK = new Telerik.WinControls.UI.RadButton();
        this.cmdCancel = new Telerik.WinControls.UI.RadButton();
        ((System.ComponentModel.ISupportInitialize)(this.lstItems)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // lstItems
        // 
        this.lstItems.Location = new System.Drawing.Point(12, 15);
        this.lstItems.Name = "lstItems";
        this.lstItems.Size = new System.Drawing.Size(268, 405);
        this.lstItems.TabIndex = 2;
        this.lstItems.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(delegate (object sender, MouseEventArgs e)
        {

            if (lstItems.ElementTree.GetElementAtPoint(e.Location) is RadListVisualItem element)
            {
                lstItems.SelectedIndex = element.Data.Index;
                cmdOK.PerformClick();
            }
        });
        // 
        // cmdOK
        // 
        this.cmdOK.DialogResult = System.Windows.Forms.DialogResult.OK;
        this.cmdOK.Location = new System.Drawing.Point(87, 434);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new System.Drawing.Size(55, 24);
        this.cmdOK.TabIndex = 0;
        this.cmdOK.Text = "확인(&O)";
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
        // 
        // cmdCancel
        // 
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.Location = new System.Drawing.Point(150, 434);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(55, 24);
        this.cmdCancel.TabIndex = 1;
        this.cmdCancel.Text = "취소(&C)";
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
        // 
        // ListPickerDialog
        // 
        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(292, 470);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOK);
        this.Controls.Add(this.lstItems);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "frmChooseTable";
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "";
        this.ThemeName = "VisualStudio2012Light";
        this.Load += new System.EventHandler(this.ListPickerDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.lstItems)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }
}
