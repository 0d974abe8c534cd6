/*
 * Shows a list of strings in a modal dialog and reports the chosen index through the form's Tag.
 * The items from the constructor load on Load with the first one preselected, and a double-click
 * selects an item and presses OK, whose DialogResult closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Telerik.WinControls.UI;

sealed class ItemPickerForm : RadForm
{
  IEnumerable<string> items;

  private IContainer components;
  private RadListControl lstList;
  private RadButton btnOk;
  private RadButton btnCancel;

  public ItemPickerForm(string text, IEnumerable<string> items)
  {
    InitializeComponent();
    this.Text = text;
    this.items = items;
  }

  private void ItemPickerForm_Load(object sender, EventArgs e)
  {
    lstList.BeginUpdate();
    // The items are added between BeginUpdate and EndUpdate so the list redraws once instead of
    // once per item.
    lstList.Items.AddRange(items);
    lstList.EndUpdate();

    lstList.SelectedIndex = 0;
  }

  private void btnOk_Click(object sender, EventArgs e)
  {
    // Nothing else sets Tag, so it holds an index only when OK, Enter or a double-click closed the
    // form.
    this.Tag = lstList.SelectedIndex;
  }

  private void btnCancel_Click(object sender, EventArgs e)
  {
  }

  private void lstList_MouseDoubleClick(object sender, MouseEventArgs e)
  {
    // The click is hit-tested so that double-clicking empty space in the list does nothing.
    RadListVisualItem lvItem = lstList.ElementTree.GetElementAtPoint(e.Location) as RadListVisualItem;
    if(lvItem != null)
    {
      lstList.SelectedIndex = lvItem.Data.Index;
      btnOk.PerformClick();
    }
  }

  protected override void Dispose(bool disposing)
  {
    if(disposing && components != null)
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.lstList = new RadListControl();
    this.btnOk = new RadButton();
    this.btnCancel = new RadButton();
    ((ISupportInitialize)(this.lstList)).BeginInit();
    ((ISupportInitialize)(this.btnOk)).BeginInit();
    ((ISupportInitialize)(this.btnCancel)).BeginInit();
    ((ISupportInitialize)(this)).BeginInit();
    this.SuspendLayout();
    //
    // lstList
    //
    this.lstList.Location = new System.Drawing.Point(12, 15);
    this.lstList.Name = ResourceStrings.Get(1925103176);
    this.lstList.Size = new System.Drawing.Size(268, 405);
    this.lstList.TabIndex = 2;
    this.lstList.MouseDoubleClick += new MouseEventHandler(this.lstList_MouseDoubleClick);
    //
    // btnOk
    //
    this.btnOk.DialogResult = DialogResult.OK;
    this.btnOk.Location = new System.Drawing.Point(87, 434);
    this.btnOk.Name = ResourceStrings.Get(1925095799);
    this.btnOk.Size = new System.Drawing.Size(55, 24);
    this.btnOk.TabIndex = 0;
    this.btnOk.Text = ResourceStrings.Get(1925103235);
    this.btnOk.Click += new EventHandler(this.btnOk_Click);
    //
    // btnCancel
    //
    this.btnCancel.DialogResult = DialogResult.Cancel;
    this.btnCancel.Location = new System.Drawing.Point(150, 434);
    this.btnCancel.Name = ResourceStrings.Get(1925096468);
    this.btnCancel.Size = new System.Drawing.Size(55, 24);
    this.btnCancel.TabIndex = 1;
    this.btnCancel.Text = ResourceStrings.Get(1925094300);
    this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
    //
    // ItemPickerForm
    //
    this.AcceptButton = this.btnOk;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.btnCancel;
    this.ClientSize = new System.Drawing.Size(292, 470);
    this.Controls.Add(this.btnCancel);
    this.Controls.Add(this.btnOk);
    this.Controls.Add(this.lstList);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.MaximizeBox = false;
    this.Name = ResourceStrings.Get(1925103195);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = string.Empty;
    this.ThemeName = ResourceStrings.Get(1925096368);
    this.Load += new EventHandler(this.ItemPickerForm_Load);
    ((ISupportInitialize)(this.lstList)).EndInit();
    ((ISupportInitialize)(this.btnOk)).EndInit();
    ((ISupportInitialize)(this.btnCancel)).EndInit();
    ((ISupportInitialize)(this)).EndInit();
    this.ResumeLayout(false);
  }
}
