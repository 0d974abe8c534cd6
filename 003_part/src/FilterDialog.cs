/*
 * A modal filter dialog that turns one of three input groups into a where clause for the caller.
 * The radio buttons pick the mode, and each mode's handler enables one group box and recomputes
 * whether the search button is enabled. TextChanged handlers keep per-box "has input" flags and
 * refresh the search button only when a flag flips. On search, the active mode's inputs are
 * validated and turned into IFilter objects. FilterBuilder.MakeSelectSQlStatement combines them
 * into WhereClause, and DialogResult is set to OK. OnSameTower and WhereClause are assigned only
 * on a successful search.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.Data;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;

public sealed partial class FilterDialog : RadForm
{
    /// <summary>
    /// Each m_has* flag is true while its box holds non-blank text, with "0" also counting as blank
    /// for the four masked coordinate boxes; they start false because every box starts empty or
    /// "0".
    /// </summary>
    private bool m_hasCid;
    private bool m_hasLac;
    private bool m_hasLacCode;
    private bool m_hasLacLat;
    private bool m_hasLacLong;
    private bool m_hasLongMax;
    private bool m_hasLatMax;
    private bool m_hasLongMin;
    private bool m_hasLatMin;
    /// <summary>
    /// Combined fill state of the four coordinate boxes: On when all are filled, Off when none are,
    /// Indeterminate otherwise. Only On enables search in that mode.
    /// </summary>
    private ToggleState m_coordState;
    private bool m_onSameTower;
    private string m_whereClause;

    public FilterDialog()
    {
        InitializeComponent();
        // Checking this radio runs its ToggleStateChanged handler, so the dialog opens with the CI
        // group enabled and search disabled until a CId or LAC is typed.
        m_CIRadioButton.IsChecked = true;
        m_ci_FilterByOnSameTowerCheckBox.Checked = true;
    }

    public bool OnSameTower
    {
        get
        {
            return m_onSameTower;
        }
        set
        {
            m_onSameTower = value;
        }
    }

    public string WhereClause
    {
        get
        {
            return m_whereClause;
        }
        set
        {
            m_whereClause = value;
        }
    }

    private void FindDialog_Load(object sender, EventArgs e)
    {
        // 禁用关闭按钮
        this.Load -= FindDialog_Load;
        FormElement.TitleBar.CloseButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
    }

    /// <summary>
    /// Emptying the boxes raises their TextChanged handlers, which reset the m_has* flags and the
    /// search button state.
    /// </summary>
    public void ClearInputs()
    {
        m_ci_CidItem.Text = string.Empty;
        m_ci_LacItem.Text = string.Empty;
        m_lac_CodeItem.Text = string.Empty;
        m_lac_LatItem.Text = string.Empty;
        m_lac_LongItem.Text = string.Empty;
        m_LongMaxItem.Text = string.Empty;
        m_LongMinItem.Text = string.Empty;
        m_LatMaxItem.Text = string.Empty;
        m_LatMinItem.Text = string.Empty;
    }

    private void m_RadButtonFind_Click(object sender, EventArgs e)
    {
        // CId may be as low as 0, but LAC/TAC uses maxVal, so a LAC must be at least 1.
        int minVal = 0, maxVal = 1;

        List<IFilter> filterExpressions = new List<IFilter>();

        if (m_CIRadioButton.IsChecked)
        {
            // In CI mode the checkbox decides OnSameTower; the other two modes always clear it.
            OnSameTower = m_ci_FilterByOnSameTowerCheckBox.Checked;

            if (m_hasCid)
            {
                int cid;
                // Any parse or range failure shows an error and returns before DialogResult is
                // set, so the dialog stays open with the inputs kept.
                if (!IntParser.TryParse(m_ci_CidItem.Text.Trim(), out cid) || cid < minVal || cid > 65535)
                {
                    MessageNotifier.ShowError(string.Format("CId必须是整数并且在{0}和{1}之间.", minVal, 65535));
                    return;
                }

                filterExpressions.Add(new NamedFilter("CellId", new FilterDescriptor("CellId", FilterOperator.IsEqualTo, cid)));
            }

            if (m_hasLac)
            {
                long lac;
                // For database version V1_4_16 the LAC is read as hex, otherwise as decimal.
                // Either way it must lie in 1..68719476735, which the error message shows as
                // 0XFFFFFFFFF in hex mode.
                if (!(AppState.ExportDatabaseVersion == DatabaseVersion.V1_4_16 ? HexLongParser.TryParse(m_ci_LacItem.Text.Trim(), out lac) : long.TryParse(m_ci_LacItem.Text.Trim(), out lac)) || lac < maxVal || lac > 68719476735L)
                {
                    string str = AppState.ExportDatabaseVersion == DatabaseVersion.V1_4_16 ? string.Format("0X{0:X}", 68719476735L) : string.Format("{0}", 68719476735L);

                    MessageNotifier.ShowError(string.Format("LAC/TAC必须是整数并且在{0}和{1}之间.", maxVal, str));
                    return;
                }

                filterExpressions.Add(new NamedFilter("AreaCode", new FilterDescriptor("AreaCode", FilterOperator.IsEqualTo, lac)));
            }
        }
        else if (m_RangeRadioButton.IsChecked)
        {
            OnSameTower = false;

            // Each filled box adds its own Contains filter on the "LAC" field, so up to three
            // filters can be added.
            if (m_hasLacCode)
            {
                filterExpressions.Add(new NamedFilter("LAC", new FilterDescriptor("LAC", FilterOperator.Contains, m_lac_CodeItem.Text.Trim())));
            }

            if (m_hasLacLat)
            {
                filterExpressions.Add(new NamedFilter("LAC", new FilterDescriptor("LAC", FilterOperator.Contains, m_lac_LatItem.Text.Trim())));
            }

            if (m_hasLacLong)
            {
                filterExpressions.Add(new NamedFilter("LAC", new FilterDescriptor("LAC", FilterOperator.Contains, m_lac_LongItem.Text.Trim())));
            }
        }
        else
        {
            OnSameTower = false;

            double maxLongitude = double.Parse((string)m_LongMaxItem.Value);
            double minLongitude = double.Parse((string)m_LongMinItem.Value);
            double maxLatitude = double.Parse((string)m_LatMaxItem.Value);
            double minLatitude = double.Parse((string)m_LatMinItem.Value);

            // The bounds are put in ascending order whatever the boxes hold. For example, max 10
            // and min 20 give a range from 10 to 20.
            RangeFilter longitudeRange = maxLongitude <= minLongitude ?
                new RangeFilter("Longitude", maxLongitude.ToString(), minLongitude.ToString(), false) :
                new RangeFilter("Longitude", minLongitude.ToString(), maxLongitude.ToString(), false);

            RangeFilter latitudeRange = maxLatitude <= minLatitude ?
                new RangeFilter("Latitude", maxLatitude.ToString(), minLatitude.ToString(), false) :
                new RangeFilter("Latitude", minLatitude.ToString(), maxLatitude.ToString(), false);

            filterExpressions.Add(longitudeRange);
            filterExpressions.Add(latitudeRange);
        }

        // Setting DialogResult to OK closes the modal dialog, and the caller then reads
        // WhereClause and OnSameTower.
        WhereClause = FilterBuilder.MakeSelectSQlStatement(filterExpressions);
        DialogResult = DialogResult.OK;
    }

    private void m_ClearBtn_Click(object sender, EventArgs e)
    {
        ClearInputs();
    }

    private void m_CancelButton_Click(object sender, EventArgs e)
    {
        // radButton2 is also the form's CancelButton with DialogResult Cancel, so Esc takes this
        // same path.
        DialogResult = DialogResult.Cancel;
    }

    /// <summary>
    /// Only the On transition is handled, because the button being switched off raises this event
    /// too. It enables groupBox3 and applies the CI rule for the search button.
    /// </summary>
    private void m_CIRadioButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
        if (args.ToggleState == ToggleState.On)
        {
            groupBox3.Enabled = true;
            groupBox2.Enabled = false;
            groupBox1.Enabled = false;
            m_CiRcidPosInfo();
        }
    }

    /// <summary>
    /// Enables groupBox2 and applies the rule that at least one of its three text boxes must be
    /// filled.
    /// </summary>
    private void m_RangeRadioButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
        if (args.ToggleState == ToggleState.On)
        {
            groupBox3.Enabled = false;
            groupBox2.Enabled = true;
            groupBox1.Enabled = false;
            m_RangeRecognize();
        }
    }

    /// <summary>
    /// Enables groupBox1 and applies the rule that all four coordinate boxes must be filled.
    /// </summary>
    private void m_CoordRadioButton_ToggleStateChanged(object sender, StateChangedEventArgs args)
    {
        if (args.ToggleState == ToggleState.On)
        {
            groupBox3.Enabled = false;
            groupBox2.Enabled = false;
            groupBox1.Enabled = true;
            m_AreaCodeInfoRecognize();
        }
    }

    /// <summary>
    /// The search button is recomputed only when the box turns blank or non-blank, not on every
    /// keystroke.
    /// </summary>
    private void m_CiTextBox_TextChanged(object sender, EventArgs e)
    {
        bool isAdd = !string.IsNullOrWhiteSpace(m_ci_CidItem.Text);
        if (this.m_hasCid != isAdd)
        {
            this.m_hasCid = isAdd;
            m_CiRcidPosInfo();
        }
    }

    private void m_LacTextBox_TextChanged(object sender, EventArgs e)
    {
        bool isAdd = !string.IsNullOrWhiteSpace(m_ci_LacItem.Text);
        if (this.m_hasLac != isAdd)
        {
            this.m_hasLac = isAdd;
            m_CiRcidPosInfo();
        }
    }

    private void m_CiRcidPosInfo()
    {
        // In CI mode either a CId or a LAC is enough to search.
        m_searchBtn.Enabled = this.m_hasCid || this.m_hasLac;
    }

    private void m_lac_CodeItem_TextChanged(object sender, EventArgs e)
    {
        m_LacTextRecognition(this.m_lac_CodeItem, ref this.m_hasLacCode);
    }

    private void m_lac_LatItem_TextChanged(object sender, EventArgs e)
    {
        m_LacTextRecognition(this.m_lac_LatItem, ref this.m_hasLacLat);
    }

    private void m_lac_LongItem_TextChanged(object sender, EventArgs e)
    {
        m_LacTextRecognition(this.m_lac_LongItem, ref this.m_hasLacLong);
    }

    /// <summary>
    /// The flag is passed by ref so one helper can serve all three LAC-group boxes; the search
    /// button is refreshed only when the flag actually changes.
    /// </summary>
    private void m_LacTextRecognition(RadTextBox radTextBox, ref bool istrue)
    {
        bool isAdd = !string.IsNullOrWhiteSpace(radTextBox.Text);
        if (istrue != isAdd)
        {
            istrue = isAdd;
            m_RangeRecognize();
        }
    }

    private void m_RangeRecognize()
    {
        m_searchBtn.Enabled = this.m_hasLacCode || this.m_hasLacLat || this.m_hasLacLong;
    }

    private void m_LatMinItem_TextChanged(object sender, EventArgs e)
    {
        m_CoordinateRecognition(this.m_LatMinItem, ref this.m_hasLatMin);
    }

    private void m_LatMaxItem_TextChanged(object sender, EventArgs e)
    {
        m_CoordinateRecognition(this.m_LatMaxItem, ref this.m_hasLatMax);
    }

    private void m_LongMaxItem_TextChanged(object sender, EventArgs e)
    {
        m_CoordinateRecognition(this.m_LongMaxItem, ref this.m_hasLongMax);
    }

    private void m_LongMinItem_TextChanged(object sender, EventArgs e)
    {
        m_CoordinateRecognition(this.m_LongMinItem, ref this.m_hasLongMin);
    }

    private void m_CoordinateRecognition(RadMaskedEditBox radMaskedEditBox, ref bool istrue)
    {
        // The masked boxes start at "0", so "0" is treated like an empty box.
        bool isAdd = radMaskedEditBox.Text != string.Empty && radMaskedEditBox.Text != "0";
        if (istrue != isAdd)
        {
            istrue = isAdd;
            ToggleState toggleState = ToggleState.Indeterminate;
            // Tracing one case: with three boxes filled and one empty the flags differ, the state
            // stays Indeterminate, and search is disabled. Filling the last box makes all flags
            // true, which gives On.
            if (this.m_hasLongMax == this.m_hasLongMin && this.m_hasLongMax == this.m_hasLatMax && this.m_hasLongMax == this.m_hasLatMin)
            {
                toggleState = this.m_hasLongMax ? ToggleState.On : ToggleState.Off;
            }
            // The button is refreshed only when the combined state changes, for example from
            // Indeterminate to On.
            if (m_coordState != toggleState)
            {
                m_coordState = toggleState;
                m_AreaCodeInfoRecognize();
            }
        }
    }

    private void m_AreaCodeInfoRecognize()
    {
        m_searchBtn.Enabled = m_coordState == ToggleState.On;
    }
}
