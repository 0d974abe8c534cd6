using Telerik.WinControls.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

#nullable disable
internal sealed class CheckedListDialog : RadForm
{
  private readonly IList<string> items;
  private readonly string initialSelection;
  private SelectAllToggleBinder synchronizer;
  private IContainer components;
  private RadCheckedListBox listBox;
  private RadButton okButton;
  private RadButton cancelButton;
  private RadLabel selectedLabel;
  private RadLabel countLabel;
  private RadCheckBox selectAllCheckBox;

  public CheckedListDialog(string title, IList<string> items, string selection = "")
  {
    this.InitializeComponent();
    this.Text = title;
    this.items = items;
    this.initialSelection = selection;
  }

  private void Dialog_Load(object sender, EventArgs e)
  {
    this.synchronizer = new SelectAllToggleBinder(this.selectAllCheckBox, new StateChangedEventHandler(this.SelectAll_ToggleStateChanged), this.listBox, new ListViewItemEventHandler(this.List_ItemCheckedChanged));
    this.listBox.BeginUpdate();
    for (int index = 0; index < this.items.Count; ++index)
      this.listBox.Items.Add(this.items[index]);
    this.listBox.EndUpdate();
    if (this.initialSelection == jx.csz(1263270539))
    {
      this.selectAllCheckBox.ToggleState = Telerik.WinControls.Enumerations.ToggleState.On;
    }
    else
    {
      int index;
      if (!(this.initialSelection == string.Empty) && (index = this.items.IndexOf(this.initialSelection)) != -1)
      {
        this.listBox.Items[index].CheckState = Telerik.WinControls.Enumerations.ToggleState.On;
        this.listBox.ListViewElement.ViewElement.Scroller.ScrollToItem(this.listBox.Items[index]);
      }
      else
        this.UpdateCount();
    }
  }

  private void SelectAll_ToggleStateChanged(object sender, Telerik.WinControls.UI.StateChangedEventArgs e)
  {
    if (!this.synchronizer.ToggleAllListItems(e.ToggleState))
      return;
    this.UpdateCount();
  }

  private void List_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
  {
    this.synchronizer.UpdateListToggle();
    this.UpdateCount();
  }

  private void UpdateCount()
  {
    this.countLabel.Text = string.Format(jx.csz(1263256199), this.listBox.CheckedItems.Count, this.listBox.Items.Count);
    this.okButton.Enabled = this.listBox.CheckedItems.Count != 0;
  }

  private void OkButton_Click(object sender, EventArgs e)
  {
    int[] numArray = new int[this.listBox.CheckedItems.Count];
    int index1 = 0;
    int index2 = 0;
    for (; index1 < this.listBox.Items.Count; ++index1)
    {
      if (this.listBox.Items[index1].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
        numArray[index2++] = index1;
    }
    this.Tag = numArray;
    this.DialogResult = DialogResult.OK;
  }

  private void CancelButton_Click(object sender, EventArgs e)
  {
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && this.components != null)
      this.components.Dispose();
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.listBox = new RadCheckedListBox();
    this.okButton = new RadButton();
    this.cancelButton = new RadButton();
    this.selectedLabel = new RadLabel();
    this.countLabel = new RadLabel();
    this.selectAllCheckBox = new RadCheckBox();
    ((ISupportInitialize) this.listBox).BeginInit();
    ((ISupportInitialize) this.okButton).BeginInit();
    ((ISupportInitialize) this.cancelButton).BeginInit();
    ((ISupportInitialize) this.selectedLabel).BeginInit();
    ((ISupportInitialize) this.countLabel).BeginInit();
    ((ISupportInitialize) this.selectAllCheckBox).BeginInit();
    ((ISupportInitialize) this).BeginInit();
    this.SuspendLayout();
    this.listBox.AllowRemove = false;
    this.listBox.HotTracking = false;
    this.listBox.Location = new System.Drawing.Point(12, 36);
    this.listBox.Name = jx.csz(1263256252);
    this.listBox.Size = new System.Drawing.Size(368, 524);
    this.listBox.TabIndex = 3;
    this.listBox.ItemCheckedChanged += new ListViewItemEventHandler(this.List_ItemCheckedChanged);
    this.okButton.Location = new System.Drawing.Point(137, 574);
    this.okButton.Name = jx.csz(1263256459);
    this.okButton.Size = new System.Drawing.Size(55, 24);
    this.okButton.TabIndex = 0;
    this.okButton.Text = jx.csz(1263256439);
    this.okButton.Click += (object obj, EventArgs ea_1) =>
    {
      int[] numArray = new int[this.listBox.CheckedItems.Count];
      int index1 = 0;
      int index2 = 0;
      for (; index1 < this.listBox.Items.Count; ++index1)
      {
        if (this.listBox.Items[index1].CheckState == Telerik.WinControls.Enumerations.ToggleState.On)
          numArray[index2++] = index1;
      }
      this.Tag = numArray;
      this.DialogResult = DialogResult.OK;
    };
    this.cancelButton.DialogResult = DialogResult.Cancel;
    this.cancelButton.Location = new System.Drawing.Point(200, 574);
    this.cancelButton.Name = jx.csz(1263261928);
    this.cancelButton.Size = new System.Drawing.Size(55, 24);
    this.cancelButton.TabIndex = 1;
    this.cancelButton.Text = jx.csz(1263265360);
    this.cancelButton.Click += new EventHandler(this.CancelButton_Click);
    this.selectedLabel.Location = new System.Drawing.Point(12, 566);
    this.selectedLabel.Name = jx.csz(1263261896);
    this.selectedLabel.Size = new System.Drawing.Size(51, 18);
    this.selectedLabel.TabIndex = 4;
    this.selectedLabel.Text = jx.csz(1263256177);
    this.countLabel.Location = new System.Drawing.Point(66, 566);
    this.countLabel.Name = jx.csz(1263256161);
    this.countLabel.Size = new System.Drawing.Size(23, 18);
    this.countLabel.TabIndex = 5;
    this.countLabel.Text = jx.csz(1263256144);
    this.selectAllCheckBox.IsThreeState = true;
    this.selectAllCheckBox.Location = new System.Drawing.Point(14, 12);
    this.selectAllCheckBox.Name = jx.csz(1263256158);
    this.selectAllCheckBox.Size = new System.Drawing.Size(66, 18);
    this.selectAllCheckBox.TabIndex = 2;
    this.selectAllCheckBox.Text = jx.csz(1263256140);
    this.selectAllCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.SelectAll_ToggleStateChanged);
    this.AcceptButton = this.okButton;
    this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.cancelButton;
    this.ClientSize = new System.Drawing.Size(392, 610);
    this.Controls.Add(this.selectAllCheckBox);
    this.Controls.Add(this.countLabel);
    this.Controls.Add(this.selectedLabel);
    this.Controls.Add(this.cancelButton);
    this.Controls.Add(this.okButton);
    this.Controls.Add(this.listBox);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.MaximizeBox = false;
    this.Name = jx.csz(1263256098);
    this.ShowIcon = false;
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = string.Empty;
    this.Load += new EventHandler(this.Dialog_Load);
    ((ISupportInitialize) this.listBox).EndInit();
    ((ISupportInitialize) this.okButton).EndInit();
    ((ISupportInitialize) this.cancelButton).EndInit();
    ((ISupportInitialize) this.selectedLabel).EndInit();
    ((ISupportInitialize) this.countLabel).EndInit();
    ((ISupportInitialize) this.selectAllCheckBox).EndInit();
    ((ISupportInitialize) this).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
