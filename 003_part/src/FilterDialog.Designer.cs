partial class FilterDialog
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

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDialog));
        groupBox3 = new Telerik.WinControls.UI.RadGroupBox();
        m_ci_FilterByOnSameTowerCheckBox = new Telerik.WinControls.UI.RadCheckBox();
        towerIconLabel = new Telerik.WinControls.UI.RadLabel();
        m_ci_CidItem = new Telerik.WinControls.UI.RadTextBox();
        lbl_miltiple_op_4 = new Telerik.WinControls.UI.RadLabel();
        lbl_miltiple_op_3 = new Telerik.WinControls.UI.RadLabel();
        lbl_miltiple_op_2 = new Telerik.WinControls.UI.RadLabel();
        m_ci_LacItem = new Telerik.WinControls.UI.RadTextBox();
        towerMiddleBox = new Telerik.WinControls.UI.RadTextBox();
        towerLeadBox = new Telerik.WinControls.UI.RadTextBox();
        radLabel5 = new Telerik.WinControls.UI.RadLabel();
        radLabel6 = new Telerik.WinControls.UI.RadLabel();
        radLabel7 = new Telerik.WinControls.UI.RadLabel();
        radLabel8 = new Telerik.WinControls.UI.RadLabel();
        groupBox2 = new Telerik.WinControls.UI.RadGroupBox();
        radLabel13 = new Telerik.WinControls.UI.RadLabel();
        radLabel14 = new Telerik.WinControls.UI.RadLabel();
        m_lac_LongItem = new Telerik.WinControls.UI.RadTextBox();
        radLabel10 = new Telerik.WinControls.UI.RadLabel();
        m_lac_LatItem = new Telerik.WinControls.UI.RadTextBox();
        m_lac_CodeItem = new Telerik.WinControls.UI.RadTextBox();
        radLabel9 = new Telerik.WinControls.UI.RadLabel();
        radLabel11 = new Telerik.WinControls.UI.RadLabel();
        groupBox1 = new Telerik.WinControls.UI.RadGroupBox();
        radLabel15 = new Telerik.WinControls.UI.RadLabel();
        radLabel16 = new Telerik.WinControls.UI.RadLabel();
        m_LatMinItem = new Telerik.WinControls.UI.RadMaskedEditBox();
        m_LatMaxItem = new Telerik.WinControls.UI.RadMaskedEditBox();
        m_LongMinItem = new Telerik.WinControls.UI.RadMaskedEditBox();
        m_LongMaxItem = new Telerik.WinControls.UI.RadMaskedEditBox();
        radLabel3 = new Telerik.WinControls.UI.RadLabel();
        radLabel4 = new Telerik.WinControls.UI.RadLabel();
        m_searchBtn = new Telerik.WinControls.UI.RadButton();
        radButton2 = new Telerik.WinControls.UI.RadButton();
        radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
        m_clearBtn = new Telerik.WinControls.UI.RadButton();
        m_CIRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        m_RangeRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        m_CoordRadioButton = new Telerik.WinControls.UI.RadRadioButton();
        ((System.ComponentModel.ISupportInitialize)groupBox3).BeginInit();
        groupBox3.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)m_ci_FilterByOnSameTowerCheckBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)towerIconLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_ci_CidItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lbl_miltiple_op_4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lbl_miltiple_op_3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)lbl_miltiple_op_2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_ci_LacItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)towerMiddleBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)towerLeadBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel5).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel6).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel7).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel8).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupBox2).BeginInit();
        groupBox2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radLabel13).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel14).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_lac_LongItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel10).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_lac_LatItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_lac_CodeItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel9).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel11).BeginInit();
        ((System.ComponentModel.ISupportInitialize)groupBox1).BeginInit();
        groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)radLabel15).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel16).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_LatMinItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_LatMaxItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_LongMinItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_LongMaxItem).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel3).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radLabel4).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_searchBtn).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radButton2).BeginInit();
        ((System.ComponentModel.ISupportInitialize)radSeparator1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_clearBtn).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_CIRadioButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_RangeRadioButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)m_CoordRadioButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // groupBox3
        // 
        groupBox3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        groupBox3.Controls.Add(m_ci_FilterByOnSameTowerCheckBox);
        groupBox3.Controls.Add(towerIconLabel);
        groupBox3.Controls.Add(m_ci_CidItem);
        groupBox3.Controls.Add(lbl_miltiple_op_4);
        groupBox3.Controls.Add(lbl_miltiple_op_3);
        groupBox3.Controls.Add(lbl_miltiple_op_2);
        groupBox3.Controls.Add(m_ci_LacItem);
        groupBox3.Controls.Add(towerMiddleBox);
        groupBox3.Controls.Add(towerLeadBox);
        groupBox3.Controls.Add(radLabel5);
        groupBox3.Controls.Add(radLabel6);
        groupBox3.Controls.Add(radLabel7);
        groupBox3.Controls.Add(radLabel8);
        groupBox3.HeaderText = "CI";
        groupBox3.Location = new System.Drawing.Point(36, 6);
        groupBox3.Name = "groupBox3";
        groupBox3.Size = new System.Drawing.Size(300, 134);
        groupBox3.TabIndex = 0;
        groupBox3.Text = "CI";
        // 
        // m_ci_FilterByOnSameTowerCheckBox
        // 
        m_ci_FilterByOnSameTowerCheckBox.Location = new System.Drawing.Point(15, 106);
        m_ci_FilterByOnSameTowerCheckBox.Name = "m_ci_FilterByOnSameTowerCheckBox";
        m_ci_FilterByOnSameTowerCheckBox.Size = new System.Drawing.Size(216, 18);
        m_ci_FilterByOnSameTowerCheckBox.TabIndex = 13;
        m_ci_FilterByOnSameTowerCheckBox.Text = "OnSameTower";
        // 
        // towerIconLabel
        // 
        towerIconLabel.Image = (System.Drawing.Image)resources.GetObject("radLabel1.Image");
        towerIconLabel.Location = new System.Drawing.Point(15, 81);
        towerIconLabel.Name = "radLabel1";
        towerIconLabel.Size = new System.Drawing.Size(18, 18);
        towerIconLabel.TabIndex = 12;
        towerIconLabel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        // 
        // m_ci_CidItem
        // 
        m_ci_CidItem.Location = new System.Drawing.Point(119, 53);
        m_ci_CidItem.Name = "m_ci_CidItem";
        m_ci_CidItem.Size = new System.Drawing.Size(70, 20);
        m_ci_CidItem.TabIndex = 2;
        m_ci_CidItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        m_ci_CidItem.TextChanged += new System.EventHandler(m_CiTextBox_TextChanged);
        // 
        // lbl_miltiple_op_4
        // 
        lbl_miltiple_op_4.Location = new System.Drawing.Point(192, 54);
        lbl_miltiple_op_4.Name = "lbl_miltiple_op_4";
        lbl_miltiple_op_4.Size = new System.Drawing.Size(11, 18);
        lbl_miltiple_op_4.TabIndex = 10;
        lbl_miltiple_op_4.Text = ")";
        // 
        // lbl_miltiple_op_3
        // 
        lbl_miltiple_op_3.Location = new System.Drawing.Point(105, 54);
        lbl_miltiple_op_3.Name = "lbl_miltiple_op_3";
        lbl_miltiple_op_3.Size = new System.Drawing.Size(11, 18);
        lbl_miltiple_op_3.TabIndex = 9;
        lbl_miltiple_op_3.Text = ")";
        // 
        // lbl_miltiple_op_2
        // 
        lbl_miltiple_op_2.Location = new System.Drawing.Point(53, 54);
        lbl_miltiple_op_2.Name = "lbl_miltiple_op_2";
        lbl_miltiple_op_2.Size = new System.Drawing.Size(11, 18);
        lbl_miltiple_op_2.TabIndex = 8;
        lbl_miltiple_op_2.Text = ")";
        // 
        // m_ci_LacItem
        // 
        m_ci_LacItem.Location = new System.Drawing.Point(206, 53);
        m_ci_LacItem.Name = "m_ci_LacItem";
        m_ci_LacItem.Size = new System.Drawing.Size(80, 20);
        m_ci_LacItem.TabIndex = 3;
        m_ci_LacItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        m_ci_LacItem.TextChanged += new System.EventHandler(m_LacTextBox_TextChanged);
        // 
        // towerMiddleBox
        // 
        towerMiddleBox.Enabled = false;
        towerMiddleBox.Location = new System.Drawing.Point(67, 53);
        towerMiddleBox.Name = "m_ci_RcidPosMin";
        towerMiddleBox.Size = new System.Drawing.Size(35, 20);
        towerMiddleBox.TabIndex = 1;
        towerMiddleBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // towerLeadBox
        // 
        towerLeadBox.Enabled = false;
        towerLeadBox.Location = new System.Drawing.Point(15, 53);
        towerLeadBox.Name = "m_ci_RcidPosMax";
        towerLeadBox.Size = new System.Drawing.Size(35, 20);
        towerLeadBox.TabIndex = 0;
        towerLeadBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // radLabel5
        // 
        radLabel5.Location = new System.Drawing.Point(214, 27);
        radLabel5.Name = "radLabel5";
        radLabel5.Size = new System.Drawing.Size(65, 18);
        radLabel5.TabIndex = 7;
        radLabel5.Text = "RNCId";
        // 
        // radLabel6
        // 
        radLabel6.Location = new System.Drawing.Point(126, 27);
        radLabel6.Name = "radLabel6";
        radLabel6.Size = new System.Drawing.Size(57, 18);
        radLabel6.TabIndex = 6;
        radLabel6.Text = "SAC / TAC";
        // 
        // radLabel7
        // 
        radLabel7.Location = new System.Drawing.Point(68, 27);
        radLabel7.Name = "radLabel7";
        radLabel7.Size = new System.Drawing.Size(32, 18);
        radLabel7.TabIndex = 5;
        radLabel7.Text = "RCId";
        // 
        // radLabel8
        // 
        radLabel8.Location = new System.Drawing.Point(17, 27);
        radLabel8.Name = "radLabel8";
        radLabel8.Size = new System.Drawing.Size(30, 18);
        radLabel8.TabIndex = 4;
        radLabel8.Text = "PSC";
        // 
        // groupBox2
        // 
        groupBox2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        groupBox2.Controls.Add(radLabel13);
        groupBox2.Controls.Add(radLabel14);
        groupBox2.Controls.Add(m_lac_LongItem);
        groupBox2.Controls.Add(radLabel10);
        groupBox2.Controls.Add(m_lac_LatItem);
        groupBox2.Controls.Add(m_lac_CodeItem);
        groupBox2.Controls.Add(radLabel9);
        groupBox2.Controls.Add(radLabel11);
        groupBox2.HeaderText = "LAC";
        groupBox2.Location = new System.Drawing.Point(36, 147);
        groupBox2.Name = "groupBox2";
        groupBox2.Size = new System.Drawing.Size(300, 88);
        groupBox2.TabIndex = 1;
        groupBox2.Text = "LAC";
        // 
        // radLabel13
        // 
        radLabel13.Location = new System.Drawing.Point(190, 53);
        radLabel13.Name = "radLabel13";
        radLabel13.Size = new System.Drawing.Size(14, 18);
        radLabel13.TabIndex = 7;
        radLabel13.Text = "°";
        // 
        // radLabel14
        // 
        radLabel14.Location = new System.Drawing.Point(97, 53);
        radLabel14.Name = "radLabel14";
        radLabel14.Size = new System.Drawing.Size(14, 18);
        radLabel14.TabIndex = 6;
        radLabel14.Text = "°";
        // 
        // m_lac_LongItem
        // 
        m_lac_LongItem.Location = new System.Drawing.Point(206, 52);
        m_lac_LongItem.Name = "m_lac_LongItem";
        m_lac_LongItem.Size = new System.Drawing.Size(75, 20);
        m_lac_LongItem.TabIndex = 2;
        m_lac_LongItem.TextChanged += new System.EventHandler(m_lac_LongItem_TextChanged);
        // 
        // radLabel10
        // 
        radLabel10.Location = new System.Drawing.Point(218, 26);
        radLabel10.Name = "radLabel10";
        radLabel10.Size = new System.Drawing.Size(50, 18);
        radLabel10.TabIndex = 5;
        radLabel10.Text = "Longitude";
        // 
        // m_lac_LatItem
        // 
        m_lac_LatItem.Location = new System.Drawing.Point(113, 52);
        m_lac_LatItem.Name = "m_lac_LatItem";
        m_lac_LatItem.Size = new System.Drawing.Size(75, 20);
        m_lac_LatItem.TabIndex = 1;
        m_lac_LatItem.TextChanged += new System.EventHandler(m_lac_LatItem_TextChanged);
        // 
        // m_lac_CodeItem
        // 
        m_lac_CodeItem.Location = new System.Drawing.Point(20, 52);
        m_lac_CodeItem.Name = "m_lac_CodeItem";
        m_lac_CodeItem.Size = new System.Drawing.Size(75, 20);
        m_lac_CodeItem.TabIndex = 0;
        m_lac_CodeItem.TextChanged += new System.EventHandler(m_lac_CodeItem_TextChanged);
        // 
        // radLabel9
        // 
        radLabel9.Location = new System.Drawing.Point(125, 26);
        radLabel9.Name = "radLabel9";
        radLabel9.Size = new System.Drawing.Size(50, 18);
        radLabel9.TabIndex = 4;
        radLabel9.Text = "Longitude";
        // 
        // radLabel11
        // 
        radLabel11.Location = new System.Drawing.Point(32, 26);
        radLabel11.Name = "radLabel11";
        radLabel11.Size = new System.Drawing.Size(50, 18);
        radLabel11.TabIndex = 3;
        radLabel11.Text = "Longitude";
        // 
        // groupBox1
        // 
        groupBox1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        groupBox1.Controls.Add(radLabel15);
        groupBox1.Controls.Add(radLabel16);
        groupBox1.Controls.Add(m_LatMinItem);
        groupBox1.Controls.Add(m_LatMaxItem);
        groupBox1.Controls.Add(m_LongMinItem);
        groupBox1.Controls.Add(m_LongMaxItem);
        groupBox1.Controls.Add(radLabel3);
        groupBox1.Controls.Add(radLabel4);
        groupBox1.HeaderText = "Range";
        groupBox1.Location = new System.Drawing.Point(36, 242);
        groupBox1.Name = "groupBox1";
        groupBox1.Size = new System.Drawing.Size(300, 116);
        groupBox1.TabIndex = 2;
        groupBox1.Text = "Range";
        // 
        // radLabel15
        // 
        radLabel15.Location = new System.Drawing.Point(130, 28);
        radLabel15.Name = "radLabel15";
        radLabel15.Size = new System.Drawing.Size(57, 18);
        radLabel15.TabIndex = 5;
        radLabel15.Text = "Latitude";
        // 
        // radLabel16
        // 
        radLabel16.Location = new System.Drawing.Point(67, 28);
        radLabel16.Name = "radLabel16";
        radLabel16.Size = new System.Drawing.Size(47, 18);
        radLabel16.TabIndex = 4;
        radLabel16.Text = "Longitude";
        // 
        // m_LatMinItem
        // 
        m_LatMinItem.Location = new System.Drawing.Point(128, 80);
        m_LatMinItem.Mask = "-#.######";
        m_LatMinItem.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
        m_LatMinItem.Name = "m_LongMaxItem";
        m_LatMinItem.Size = new System.Drawing.Size(60, 20);
        m_LatMinItem.TabIndex = 3;
        m_LatMinItem.TabStop = false;
        m_LatMinItem.Text = "0";
        m_LatMinItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        m_LatMinItem.TextChanged += new System.EventHandler(m_LatMinItem_TextChanged);
        // 
        // m_LatMaxItem
        // 
        m_LatMaxItem.Location = new System.Drawing.Point(128, 54);
        m_LatMaxItem.Mask = "-#.######";
        m_LatMaxItem.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
        m_LatMaxItem.Name = "m_LatMaxItem";
        m_LatMaxItem.Size = new System.Drawing.Size(60, 20);
        m_LatMaxItem.TabIndex = 2;
        m_LatMaxItem.TabStop = false;
        m_LatMaxItem.Text = "0";
        m_LatMaxItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        m_LatMaxItem.TextChanged += new System.EventHandler(m_LatMaxItem_TextChanged);
        // 
        // m_LongMinItem
        // 
        m_LongMinItem.Location = new System.Drawing.Point(60, 80);
        m_LongMinItem.Mask = "-#.######";
        m_LongMinItem.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
        m_LongMinItem.Name = "m_LongMinItem";
        m_LongMinItem.Size = new System.Drawing.Size(60, 20);
        m_LongMinItem.TabIndex = 1;
        m_LongMinItem.TabStop = false;
        m_LongMinItem.Text = "0";
        m_LongMinItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        m_LongMinItem.TextChanged += new System.EventHandler(m_LongMinItem_TextChanged);
        // 
        // m_LongMaxItem
        // 
        m_LongMaxItem.Location = new System.Drawing.Point(60, 54);
        m_LongMaxItem.Mask = "-#.######";
        m_LongMaxItem.MaskType = Telerik.WinControls.UI.MaskType.Numeric;
        m_LongMaxItem.Name = "m_LatMinItem";
        m_LongMaxItem.Size = new System.Drawing.Size(60, 20);
        m_LongMaxItem.TabIndex = 0;
        m_LongMaxItem.TabStop = false;
        m_LongMaxItem.Text = "0";
        m_LongMaxItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        m_LongMaxItem.TextChanged += new System.EventHandler(m_LongMaxItem_TextChanged);
        // 
        // radLabel3
        // 
        radLabel3.Location = new System.Drawing.Point(30, 81);
        radLabel3.Name = "radLabel3";
        radLabel3.Size = new System.Drawing.Size(19, 18);
        radLabel3.TabIndex = 7;
        radLabel3.Text = "Min";
        // 
        // radLabel4
        // 
        radLabel4.Location = new System.Drawing.Point(17, 55);
        radLabel4.Name = "radLabel4";
        radLabel4.Size = new System.Drawing.Size(32, 18);
        radLabel4.TabIndex = 6;
        radLabel4.Text = "Max";
        // 
        // m_searchBtn
        // 
        m_searchBtn.Enabled = false;
        m_searchBtn.Location = new System.Drawing.Point(95, 390);
        m_searchBtn.Name = "m_cancelBtn";
        m_searchBtn.Size = new System.Drawing.Size(50, 24);
        m_searchBtn.TabIndex = 4;
        m_searchBtn.Text = "查询";
        m_searchBtn.Click += new System.EventHandler(m_RadButtonFind_Click);
        // 
        // radButton2
        // 
        radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        radButton2.Location = new System.Drawing.Point(209, 390);
        radButton2.Name = "radButton2";
        radButton2.Size = new System.Drawing.Size(50, 24);
        radButton2.TabIndex = 6;
        radButton2.Text = "Cancel";
        radButton2.Click += new System.EventHandler(m_CancelButton_Click);
        // 
        // radSeparator1
        // 
        radSeparator1.Location = new System.Drawing.Point(37, 372);
        radSeparator1.Name = "radSeparator1";
        radSeparator1.Size = new System.Drawing.Size(298, 4);
        radSeparator1.TabIndex = 3;
        radSeparator1.TabStop = false;
        ((Telerik.WinControls.Primitives.LinePrimitive)(radSeparator1.GetChildAt(0).GetChildAt(1))).SeparatorOrientation = Telerik.WinControls.SepOrientation.Vertical;
        ((Telerik.WinControls.Primitives.LinePrimitive)(radSeparator1.GetChildAt(0).GetChildAt(1))).SweepAngle = 0;
        ((Telerik.WinControls.Primitives.LinePrimitive)(radSeparator1.GetChildAt(0).GetChildAt(1))).FitToSizeMode = Telerik.WinControls.RadFitToSizeMode.FitToParentPadding;
        ((Telerik.WinControls.Primitives.LinePrimitive)(radSeparator1.GetChildAt(0).GetChildAt(1))).BackColor = System.Drawing.Color.White;
        ((Telerik.WinControls.Primitives.LinePrimitive)(radSeparator1.GetChildAt(0).GetChildAt(1))).SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
        // 
        // m_clearBtn
        // 
        m_clearBtn.Location = new System.Drawing.Point(153, 390);
        m_clearBtn.Name = "m_findBtn";
        m_clearBtn.Size = new System.Drawing.Size(48, 24);
        m_clearBtn.TabIndex = 5;
        m_clearBtn.Text = "复制";
        m_clearBtn.Click += new System.EventHandler(m_ClearBtn_Click);
        // 
        // m_CIRadioButton
        // 
        m_CIRadioButton.Location = new System.Drawing.Point(12, 66);
        m_CIRadioButton.Name = "m_CIRadioButton";
        m_CIRadioButton.Size = new System.Drawing.Size(15, 15);
        m_CIRadioButton.TabIndex = 7;
        m_CIRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(m_CIRadioButton_ToggleStateChanged);
        // 
        // m_RangeRadioButton
        // 
        m_RangeRadioButton.Location = new System.Drawing.Point(12, 184);
        m_RangeRadioButton.Name = "m_RangeRadioButton";
        m_RangeRadioButton.Size = new System.Drawing.Size(15, 15);
        m_RangeRadioButton.TabIndex = 8;
        m_RangeRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(m_RangeRadioButton_ToggleStateChanged);
        // 
        // m_CoordRadioButton
        // 
        m_CoordRadioButton.Location = new System.Drawing.Point(12, 293);
        m_CoordRadioButton.Name = "m_CoordRadioButton";
        m_CoordRadioButton.Size = new System.Drawing.Size(15, 15);
        m_CoordRadioButton.TabIndex = 9;
        m_CoordRadioButton.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(m_CoordRadioButton_ToggleStateChanged);
        // 
        // FindDialog
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        CancelButton = radButton2;
        ClientSize = new System.Drawing.Size(348, 426);
        Controls.Add(m_CoordRadioButton);
        Controls.Add(m_RangeRadioButton);
        Controls.Add(m_CIRadioButton);
        Controls.Add(m_clearBtn);
        Controls.Add(radButton2);
        Controls.Add(m_searchBtn);
        Controls.Add(radSeparator1);
        Controls.Add(groupBox1);
        Controls.Add(groupBox2);
        Controls.Add(groupBox3);
        FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        MaximizeBox = false;
        Name = "FindDialog";
        ShowInTaskbar = false;
        StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        Text = "查询";
        Load += new System.EventHandler(FindDialog_Load);
        ((System.ComponentModel.ISupportInitialize)groupBox3).EndInit();
        groupBox3.ResumeLayout(false);
        groupBox3.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)m_ci_FilterByOnSameTowerCheckBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)towerIconLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_ci_CidItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)lbl_miltiple_op_4).EndInit();
        ((System.ComponentModel.ISupportInitialize)lbl_miltiple_op_3).EndInit();
        ((System.ComponentModel.ISupportInitialize)lbl_miltiple_op_2).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_ci_LacItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)towerMiddleBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)towerLeadBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel5).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel6).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel7).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel8).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupBox2).EndInit();
        groupBox2.ResumeLayout(false);
        groupBox2.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)radLabel13).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel14).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_lac_LongItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel10).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_lac_LatItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_lac_CodeItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel9).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel11).EndInit();
        ((System.ComponentModel.ISupportInitialize)groupBox1).EndInit();
        groupBox1.ResumeLayout(false);
        groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)radLabel15).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel16).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_LatMinItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_LatMaxItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_LongMinItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_LongMaxItem).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel3).EndInit();
        ((System.ComponentModel.ISupportInitialize)radLabel4).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_searchBtn).EndInit();
        ((System.ComponentModel.ISupportInitialize)radButton2).EndInit();
        ((System.ComponentModel.ISupportInitialize)radSeparator1).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_clearBtn).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_CIRadioButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_RangeRadioButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)m_CoordRadioButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }

    #endregion

    private Telerik.WinControls.UI.RadGroupBox groupBox3;
    private Telerik.WinControls.UI.RadGroupBox groupBox2;
    private Telerik.WinControls.UI.RadGroupBox groupBox1;
    private Telerik.WinControls.UI.RadButton m_searchBtn;
    private Telerik.WinControls.UI.RadButton radButton2;
    private Telerik.WinControls.UI.RadLabel radLabel5;
    private Telerik.WinControls.UI.RadLabel radLabel6;
    private Telerik.WinControls.UI.RadLabel radLabel7;
    private Telerik.WinControls.UI.RadLabel radLabel8;
    private Telerik.WinControls.UI.RadLabel lbl_miltiple_op_2;
    private Telerik.WinControls.UI.RadLabel lbl_miltiple_op_4;
    private Telerik.WinControls.UI.RadLabel lbl_miltiple_op_3;
    private Telerik.WinControls.UI.RadLabel radLabel3;
    private Telerik.WinControls.UI.RadLabel radLabel4;
    private Telerik.WinControls.UI.RadMaskedEditBox m_LatMinItem;
    private Telerik.WinControls.UI.RadMaskedEditBox m_LatMaxItem;
    private Telerik.WinControls.UI.RadMaskedEditBox m_LongMinItem;
    private Telerik.WinControls.UI.RadMaskedEditBox m_LongMaxItem;
    private Telerik.WinControls.UI.RadLabel radLabel11;
    private Telerik.WinControls.UI.RadTextBox m_lac_CodeItem;
    private Telerik.WinControls.UI.RadTextBox m_lac_LongItem;
    private Telerik.WinControls.UI.RadLabel radLabel10;
    private Telerik.WinControls.UI.RadTextBox m_lac_LatItem;
    private Telerik.WinControls.UI.RadLabel radLabel9;
    private Telerik.WinControls.UI.RadLabel radLabel15;
    private Telerik.WinControls.UI.RadLabel radLabel16;
    private Telerik.WinControls.UI.RadSeparator radSeparator1;
    public  Telerik.WinControls.UI.RadTextBox towerMiddleBox;
    public  Telerik.WinControls.UI.RadTextBox towerLeadBox;
    private Telerik.WinControls.UI.RadLabel radLabel13;
    private Telerik.WinControls.UI.RadLabel radLabel14;
    private Telerik.WinControls.UI.RadButton m_clearBtn;
    public  Telerik.WinControls.UI.RadTextBox m_ci_CidItem;
    public  Telerik.WinControls.UI.RadLabel towerIconLabel;
    public  Telerik.WinControls.UI.RadTextBox m_ci_LacItem;
    private Telerik.WinControls.UI.RadRadioButton m_CIRadioButton;
    private Telerik.WinControls.UI.RadRadioButton m_RangeRadioButton;
    private Telerik.WinControls.UI.RadRadioButton m_CoordRadioButton;
    private Telerik.WinControls.UI.RadCheckBox m_ci_FilterByOnSameTowerCheckBox;
}
