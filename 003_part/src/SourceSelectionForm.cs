/*
 * Lets the user pick a database either from two per-entry lists or from a shared list, and stores
 * the choice in AppState. Form_Load fills the lists, splits QueryExecutor.airInterfaces into two
 * string lists, and restores the last mode and indexes. The radio buttons each enable one group
 * box. okBtn_Click checks the active mode, resolves a source through QueryExecutor and confirms
 * the database file exists. Only after all of that does it write the ids, the path and the
 * remembered indexes back to AppState and close with OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

public sealed class SourceSelectionForm : RadForm
{
  /// <summary>
  /// Both lists are built in Form_Load. dbTypeField position 0 shows the first list in
  /// airInterfaceField, and any other position shows the second.
  /// </summary>
  List<string> strMCCs;
  List<string> strMNCs;

  private IContainer components;
  private RadRadioButton indivDbRadioBtn;
  private RadRadioButton allDbsRadioBtn;
  private RadGroupBox individualPanel;
  private RadLabel mncLabel;
  private RadLabel mccLabel;
  private RadDropDownList mncField;
  private RadDropDownList mccField;
  private RadGroupBox allPanel;
  private RadLabel airInterfaceLabel;
  private RadLabel dbTypeLabel;
  private RadDropDownList airInterfaceField;
  private RadDropDownList dbTypeField;
  private RadSeparator separator;
  private RadButton okBtn;
  private RadButton cancelButton;

  public SourceSelectionForm()
  {
    InitializeComponent();
  }

  private void Form_Load(object sender, EventArgs e)
  {
    ListBinder.FillMccList(mccField, true, false);
    ListBinder.FillNetworkList(mncField, true, false);
    ListBinder.FillItems(dbTypeField, new string[] { ResourceStrings.Get(1925099727), ResourceStrings.Get(1925099733) });

    strMCCs = new List<string>();
    strMNCs = new List<string>();
    for(int i = 0; i < QueryExecutor.airInterfaces.Count; ++i)
    {
      QueryResult mai = QueryExecutor.airInterfaces[i];
      // Each entry adds its nMCC to at most one list, and entries with other nAirInterface values
      // are skipped.
      if(mai.nAirInterface == 404)
        strMCCs.Add(mai.nMCC.ToString());
      else if(mai.nAirInterface == 405)
        strMNCs.Add(mai.nMCC.ToString());
    }

    // AppState.iMCCIndex and iNetworkIndex hold indexes for whichever pair of lists was used last,
    // so this flag decides which controls receive them.
    if(AppState.bIsIndividualDb)
    {
      // Checking the radio button raises its ToggleStateChanged handler, which enables the group
      // box that starts disabled.
      indivDbRadioBtn.IsChecked = true;
      mccField.SelectedIndex = AppState.iMCCIndex;
      mncField.SelectedIndex = AppState.iNetworkIndex;
    }
    else
    {
      allDbsRadioBtn.IsChecked = true;
      // Setting dbTypeField first raises dbTypeField_SelectedIndexChanged, which fills
      // airInterfaceField, so the next line has items to select from.
      dbTypeField.SelectedIndex = AppState.iMCCIndex;
      airInterfaceField.SelectedIndex = AppState.iNetworkIndex;
    }
  }

  private void indivDbRadioBtn_StateChanged(object sender, StateChangedEventArgs args)
  {
    individualPanel.Enabled = (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
  }

  private void allDbsRadioBtn_StateChanged(object sender, StateChangedEventArgs args)
  {
    allPanel.Enabled = (args.ToggleState == Telerik.WinControls.Enumerations.ToggleState.On);
  }

  private void dbTypeField_SelectedIndexChanged(object sender, PositionChangedEventArgs args)
  {
    // airInterfaceField starts disabled and stays that way until a value is chosen here. Its
    // selection and items are cleared before refilling, so an index from the previous list never
    // points into the new one.
    airInterfaceField.Enabled = true;

    // clear current network selection
    airInterfaceField.SelectedIndex = -1;
    airInterfaceField.Items.Clear();
    airInterfaceField.Text = ResourceStrings.Get(1925099747);

    ListBinder.FillItems(airInterfaceField, args.Position == 0 ? strMCCs : strMNCs);
  }

  private void okBtn_Click(object sender, EventArgs e)
  {
    int iMcc, iMnc;
    string strDbPath;
    QueryResult source;

    if(indivDbRadioBtn.IsChecked)
    {
      // individual database
      if(mccField.SelectedIndex == -1)
      {
        MessageNotifier.DisplayErrorBox(ResourceStrings.Get(1925099760));
        return;
      }

      if(mncField.SelectedIndex == -1)
      {
        MessageNotifier.DisplayErrorBox(ResourceStrings.Get(1925099524));
        return;
      }

      // The indexes become 1-based ids, so SelectedIndex 0 gives 1.
      iMcc = mccField.SelectedIndex + 1;
      iMnc = mncField.SelectedIndex + 1;

      if(!QueryExecutor.FindSourceByType(iMcc, iMnc, out source))
      {
        MessageNotifier.DisplayErrorBox(ResourceStrings.Get(1925099550));
        return;
      }
    }
    else
    {
      // one database for all operators
      if(dbTypeField.SelectedIndex == -1)
      {
        MessageNotifier.DisplayErrorBox(ResourceStrings.Get(1925099603));
        return;
      }

      if(airInterfaceField.SelectedIndex == -1)
      {
        MessageNotifier.DisplayErrorBox(ResourceStrings.Get(1925099747));
        return;
      }

      // In this mode the two dropdowns' Text values are parsed as numbers and looked up, and the
      // found source supplies iMcc and iMnc.
      QueryExecutor.FindSourceByMccMnc(int.Parse(dbTypeField.Text), int.Parse(airInterfaceField.Text), out source);
      iMcc = source.iMcc;
      iMnc = source.iMnc;
    }

    // AppState is left untouched when this file is missing.
    strDbPath = System.IO.Path.Combine(AppState.strDatabasePath, ConfigValidator.GetDatabaseName(iMcc, iMnc, AppState.strFileType));
    if(!System.IO.File.Exists(strDbPath))
    {
      MessageNotifier.DisplayErrorBox(ResourceStrings.Get(1925099616));
      return;
    }

    AppState.iMcc = iMcc;
    AppState.iMnc = iMnc;
    AppState.bIs16Bit = (iMnc == 16);
    AppState.strIndividualDbPath = strDbPath;

    // remember selection
    if(indivDbRadioBtn.IsChecked)
    {
      // Form_Load restores these indexes the next time the dialog opens.
      AppState.bIsIndividualDb = true;
      AppState.iMCCIndex = mccField.SelectedIndex;
      AppState.iNetworkIndex = mncField.SelectedIndex;
    }
    else
    {
      AppState.bIsIndividualDb = false;
      AppState.iMCCIndex = dbTypeField.SelectedIndex;
      AppState.iNetworkIndex = airInterfaceField.SelectedIndex;
    }

    // okBtn has no DialogResult in the designer, so only this line closes the form with OK, and
    // each earlier return leaves it open.
    DialogResult = DialogResult.OK;
  }

  private void cancelButton_Click(object sender, EventArgs e)
  {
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
    this.indivDbRadioBtn = new RadRadioButton();
    this.allDbsRadioBtn = new RadRadioButton();
    this.individualPanel = new RadGroupBox();
    this.mncLabel = new RadLabel();
    this.mccLabel = new RadLabel();
    this.mncField = new RadDropDownList();
    this.mccField = new RadDropDownList();
    this.allPanel = new RadGroupBox();
    this.airInterfaceLabel = new RadLabel();
    this.dbTypeLabel = new RadLabel();
    this.airInterfaceField = new RadDropDownList();
    this.dbTypeField = new RadDropDownList();
    this.separator = new RadSeparator();
    this.okBtn = new RadButton();
    this.cancelButton = new RadButton();
    ((ISupportInitialize)(this.indivDbRadioBtn)).BeginInit();
    ((ISupportInitialize)(this.allDbsRadioBtn)).BeginInit();
    ((ISupportInitialize)(this.individualPanel)).BeginInit();
    this.individualPanel.SuspendLayout();
    ((ISupportInitialize)(this.mncLabel)).BeginInit();
    ((ISupportInitialize)(this.mccLabel)).BeginInit();
    ((ISupportInitialize)(this.mncField)).BeginInit();
    ((ISupportInitialize)(this.mccField)).BeginInit();
    ((ISupportInitialize)(this.allPanel)).BeginInit();
    this.allPanel.SuspendLayout();
    ((ISupportInitialize)(this.airInterfaceLabel)).BeginInit();
    ((ISupportInitialize)(this.dbTypeLabel)).BeginInit();
    ((ISupportInitialize)(this.airInterfaceField)).BeginInit();
    ((ISupportInitialize)(this.dbTypeField)).BeginInit();
    ((ISupportInitialize)(this.separator)).BeginInit();
    ((ISupportInitialize)(this.okBtn)).BeginInit();
    ((ISupportInitialize)(this.cancelButton)).BeginInit();
    ((ISupportInitialize)(this)).BeginInit();
    this.SuspendLayout();
    //
    // indivDbRadioBtn
    //
    this.indivDbRadioBtn.Location = new System.Drawing.Point(12, 12);
    this.indivDbRadioBtn.Name = ResourceStrings.Get(1925099915);
    this.indivDbRadioBtn.Size = new System.Drawing.Size(104, 18);
    this.indivDbRadioBtn.TabIndex = 0;
    this.indivDbRadioBtn.TabStop = false;
    this.indivDbRadioBtn.Text = ResourceStrings.Get(1925099938);
    this.indivDbRadioBtn.ToggleStateChanged += new StateChangedEventHandler(this.indivDbRadioBtn_StateChanged);
    //
    // allDbsRadioBtn
    //
    this.allDbsRadioBtn.Location = new System.Drawing.Point(330, 12);
    this.allDbsRadioBtn.Name = ResourceStrings.Get(1925099963);
    this.allDbsRadioBtn.Size = new System.Drawing.Size(81, 18);
    this.allDbsRadioBtn.TabIndex = 1;
    this.allDbsRadioBtn.TabStop = false;
    this.allDbsRadioBtn.Text = ResourceStrings.Get(1925099978);
    this.allDbsRadioBtn.ToggleStateChanged += new StateChangedEventHandler(this.allDbsRadioBtn_StateChanged);
    //
    // individualPanel
    //
    this.individualPanel.AccessibleRole = AccessibleRole.Grouping;
    this.individualPanel.Controls.Add(this.mncLabel);
    this.individualPanel.Controls.Add(this.mccLabel);
    this.individualPanel.Controls.Add(this.mncField);
    this.individualPanel.Controls.Add(this.mccField);
    this.individualPanel.Enabled = false;
    this.individualPanel.HeaderText = string.Empty;
    this.individualPanel.Location = new System.Drawing.Point(12, 38);
    this.individualPanel.Name = ResourceStrings.Get(1925099995);
    this.individualPanel.Size = new System.Drawing.Size(300, 86);
    this.individualPanel.TabIndex = 2;
    //
    // mncLabel
    //
    this.mncLabel.Location = new System.Drawing.Point(12, 51);
    this.mncLabel.Name = ResourceStrings.Get(1925095713);
    this.mncLabel.Size = new System.Drawing.Size(51, 18);
    this.mncLabel.TabIndex = 3;
    this.mncLabel.Text = ResourceStrings.Get(1925097378);
    //
    // mccLabel
    //
    this.mccLabel.Location = new System.Drawing.Point(29, 18);
    this.mccLabel.Name = ResourceStrings.Get(1925096500);
    this.mccLabel.Size = new System.Drawing.Size(34, 18);
    this.mccLabel.TabIndex = 2;
    this.mccLabel.Text = ResourceStrings.Get(1925097361);
    //
    // mncField
    //
    this.mncField.DropDownAnimationEnabled = true;
    this.mncField.Location = new System.Drawing.Point(72, 50);
    this.mncField.Name = ResourceStrings.Get(1925100019);
    this.mncField.Size = new System.Drawing.Size(210, 20);
    this.mncField.TabIndex = 1;
    this.mncField.Text = ResourceStrings.Get(1925099524);
    //
    // mccField
    //
    this.mccField.DropDownAnimationEnabled = true;
    this.mccField.Location = new System.Drawing.Point(72, 17);
    this.mccField.Name = ResourceStrings.Get(1925099776);
    this.mccField.Size = new System.Drawing.Size(210, 20);
    this.mccField.TabIndex = 0;
    this.mccField.Text = ResourceStrings.Get(1925099760);
    //
    // allPanel
    //
    this.allPanel.AccessibleRole = AccessibleRole.Grouping;
    this.allPanel.Controls.Add(this.airInterfaceLabel);
    this.allPanel.Controls.Add(this.dbTypeLabel);
    this.allPanel.Controls.Add(this.airInterfaceField);
    this.allPanel.Controls.Add(this.dbTypeField);
    this.allPanel.Enabled = false;
    this.allPanel.HeaderText = string.Empty;
    this.allPanel.Location = new System.Drawing.Point(326, 38);
    this.allPanel.Name = ResourceStrings.Get(1925099795);
    this.allPanel.Size = new System.Drawing.Size(198, 86);
    this.allPanel.TabIndex = 3;
    //
    // airInterfaceLabel
    //
    this.airInterfaceLabel.Location = new System.Drawing.Point(15, 51);
    this.airInterfaceLabel.Name = ResourceStrings.Get(1925099811);
    this.airInterfaceLabel.Size = new System.Drawing.Size(32, 18);
    this.airInterfaceLabel.TabIndex = 3;
    this.airInterfaceLabel.Text = ResourceStrings.Get(1925099827);
    //
    // dbTypeLabel
    //
    this.dbTypeLabel.Location = new System.Drawing.Point(15, 18);
    this.dbTypeLabel.Name = ResourceStrings.Get(1925099833);
    this.dbTypeLabel.Size = new System.Drawing.Size(30, 18);
    this.dbTypeLabel.TabIndex = 2;
    this.dbTypeLabel.Text = ResourceStrings.Get(1925099849);
    //
    // airInterfaceField
    //
    this.airInterfaceField.DropDownAnimationEnabled = true;
    this.airInterfaceField.Enabled = false;
    this.airInterfaceField.Location = new System.Drawing.Point(55, 50);
    this.airInterfaceField.Name = ResourceStrings.Get(1925099863);
    this.airInterfaceField.Size = new System.Drawing.Size(125, 20);
    this.airInterfaceField.TabIndex = 1;
    this.airInterfaceField.Text = ResourceStrings.Get(1925099747);
    //
    // dbTypeField
    //
    this.dbTypeField.DropDownAnimationEnabled = true;
    this.dbTypeField.Location = new System.Drawing.Point(55, 17);
    this.dbTypeField.Name = ResourceStrings.Get(1925099875);
    this.dbTypeField.Size = new System.Drawing.Size(125, 20);
    this.dbTypeField.TabIndex = 0;
    this.dbTypeField.Text = ResourceStrings.Get(1925099603);
    this.dbTypeField.SelectedIndexChanged += new PositionChangedEventHandler(this.dbTypeField_SelectedIndexChanged);
    //
    // separator
    //
    this.separator.Location = new System.Drawing.Point(12, 137);
    this.separator.Name = ResourceStrings.Get(1925099887);
    this.separator.Size = new System.Drawing.Size(512, 4);
    this.separator.TabIndex = 4;
    //
    // okBtn
    //
    this.okBtn.Location = new System.Drawing.Point(209, 155);
    this.okBtn.Name = ResourceStrings.Get(1925107331);
    this.okBtn.Size = new System.Drawing.Size(55, 24);
    this.okBtn.TabIndex = 5;
    this.okBtn.Text = ResourceStrings.Get(1925107341);
    this.okBtn.Click += new EventHandler(this.okBtn_Click);
    //
    // cancelButton
    //
    this.cancelButton.DialogResult = DialogResult.Cancel;
    this.cancelButton.Location = new System.Drawing.Point(272, 155);
    this.cancelButton.Name = ResourceStrings.Get(1925096468);
    this.cancelButton.Size = new System.Drawing.Size(55, 24);
    this.cancelButton.TabIndex = 6;
    this.cancelButton.Text = ResourceStrings.Get(1925094300);
    this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
    //
    // SourceSelectionForm
    //
    this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
    this.AutoScaleMode = AutoScaleMode.Font;
    this.CancelButton = this.cancelButton;
    this.ClientSize = new System.Drawing.Size(536, 192);
    this.Controls.Add(this.cancelButton);
    this.Controls.Add(this.okBtn);
    this.Controls.Add(this.separator);
    this.Controls.Add(this.allPanel);
    this.Controls.Add(this.individualPanel);
    this.Controls.Add(this.allDbsRadioBtn);
    this.Controls.Add(this.indivDbRadioBtn);
    this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
    this.MaximizeBox = false;
    this.Name = ResourceStrings.Get(1925107353);
    this.RootElement.ApplyShapeToControl = true;
    this.ShowInTaskbar = false;
    this.StartPosition = FormStartPosition.CenterScreen;
    this.Text = ResourceStrings.Get(1925107383);
    this.Load += new EventHandler(this.Form_Load);
    ((ISupportInitialize)(this.indivDbRadioBtn)).EndInit();
    ((ISupportInitialize)(this.allDbsRadioBtn)).EndInit();
    ((ISupportInitialize)(this.individualPanel)).EndInit();
    this.individualPanel.ResumeLayout(false);
    this.individualPanel.PerformLayout();
    ((ISupportInitialize)(this.mncLabel)).EndInit();
    ((ISupportInitialize)(this.mccLabel)).EndInit();
    ((ISupportInitialize)(this.mncField)).EndInit();
    ((ISupportInitialize)(this.mccField)).EndInit();
    ((ISupportInitialize)(this.allPanel)).EndInit();
    this.allPanel.ResumeLayout(false);
    this.allPanel.PerformLayout();
    ((ISupportInitialize)(this.airInterfaceLabel)).EndInit();
    ((ISupportInitialize)(this.dbTypeLabel)).EndInit();
    ((ISupportInitialize)(this.airInterfaceField)).EndInit();
    ((ISupportInitialize)(this.dbTypeField)).EndInit();
    ((ISupportInitialize)(this.separator)).EndInit();
    ((ISupportInitialize)(this.okBtn)).EndInit();
    ((ISupportInitialize)(this.cancelButton)).EndInit();
    ((ISupportInitialize)(this)).EndInit();
    this.ResumeLayout(false);
    this.PerformLayout();
  }
}
