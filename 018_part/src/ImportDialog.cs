/*
 * A modal options form for picking and checking an import workbook: on load it shows the shared
 * source path and fills three drop-down lists, and the open button loads a chosen file through
 * CheckSDR. CheckSDR accepts only an XLSX file whose first worksheet starts with seven expected
 * column-header prefixes, and only then is OK enabled. OK checks the prefix and column-name choice
 * against OperatorTable and returns the loaded workbook and three selected indexes through Tag
 * with DialogResult.OK. ProductCode holds four integers and builds them from strings that start
 * with 404 or 405, or from separator-split text, through OperatorTable.TryFind.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Option parameters form.
/// </summary>
public sealed class ImportDialog : Telerik.WinControls.UI.RadForm
{
    #region Private fields

    /// <summary>
    /// Written by CheckSDR on every load attempt and copied into ImportOptions by bt_OK_Click; it
    /// stays null until a file has loaded.
    /// </summary>
    private GemBox.Spreadsheet.ExcelFile workbook;

    private System.ComponentModel.IContainer components = null;

    #endregion

    #region Constructor / Dispose method

    /// <summary>
    /// Constructor.
    /// </summary>
    public ImportDialog()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
            components.Dispose();

        base.Dispose(disposing);
    }

    #endregion

    #region Event handlers

    private void ImportDialog_Load(object sender, System.EventArgs e)
    {
        // Set field values.
        tb_File.Text = SharedState.SourcePath;

        // Field combobox'es.
        DropDownFiller.FillItems(cb_Limit, new[] { StringDecoder.bxj(1935833580), StringDecoder.bxj(1935811306), StringDecoder.bxj(1935811227), StringDecoder.bxj(1935811208) });
        // Setting index 0 right after filling needs each fill to add at least one item; cb_Limit
        // gets four.
        cb_Limit.SelectedIndex = 0;

        DropDownFiller.FillPrefixes(cb_Prefix, false, true);
        // With both of these lists left at index 0, bt_OK_Click accepts the choice without asking
        // OperatorTable.
        cb_Prefix.SelectedIndex = 0;

        DropDownFiller.FillColumnNames(cb_ColName, false, true);
        cb_ColName.SelectedIndex = 0;
    }

    private void bt_Open_Click(object sender, System.EventArgs e)
    {
        using (OpenFileDialog oDlg = new OpenFileDialog())
        {
            oDlg.Filter = StringDecoder.bxj(1935811257);
            oDlg.Title = StringDecoder.bxj(1935810896);
            if (oDlg.ShowDialog() != DialogResult.OK)
                return;

            // Clearing the path and disabling OK before the check keeps a rejected file from
            // leaving the previous path and an enabled OK behind.
            tb_Path.Text = string.Empty;
            bt_OK.Enabled = false;
            // CheckSDR loads the whole workbook on the UI thread, so the wait cursor covers that
            // pause.
            Cursor.Current = Cursors.WaitCursor;
            bool bValid = CheckSDR(oDlg.FileName, out string sErrorMsg);
            Cursor.Current = Cursors.Default;
            if (bValid)
            {
                tb_Path.Text = oDlg.FileName;
                bt_OK.Enabled = true;
            }
            else
            {
                MessageHelper.ShowError(sErrorMsg);
            }
        }
    }

    /// <summary>
    /// Runs three checks in order (format, load, header prefixes) and stops at the first failure,
    /// returning its message in sMsg; on success sMsg is empty.
    /// </summary>
    private bool CheckSDR(string sPath, out string sMsg)
    {
        if (!WorkbookReader.TryGetFileFormat(sPath, out FileFormat eFileType) || eFileType != FileFormat.XLSX)
        {
            sMsg = StringDecoder.bxj(1935810932);
            return false;
        }

        // workbook is replaced here even if the column check below then fails. OK stays disabled in
        // that case.
        if (!WorkbookReader.TryLoad(sPath, eFileType, out workbook))
        {
            sMsg = StringDecoder.bxj(1935811038);
            return false;
        }

        // Only the first worksheet is read, and the header check below looks only at the column
        // names of the resulting table.
        WorkbookReader.TryReadTable(workbook.Worksheets[0], true, 1, false, false, out System.Data.DataTable oSDR);

        // Required columns is used to identify template type.
        System.Data.DataColumnCollection oCols = oSDR.Columns;
        // Matching is by position and by prefix, so extra text after each prefix and any columns
        // after the seventh are accepted; for example, eight columns whose first seven carry the
        // expected prefixes pass, while six columns fail.
        if (oCols.Count >= 7 &&
            oCols[0].ColumnName.StartsWith(StringDecoder.bxj(1935831201)) &&
            oCols[1].ColumnName.StartsWith(StringDecoder.bxj(1935825838)) &&
            oCols[2].ColumnName.StartsWith(StringDecoder.bxj(1935811069)) &&
            oCols[3].ColumnName.StartsWith(StringDecoder.bxj(1935827721)) &&
            oCols[4].ColumnName.StartsWith(StringDecoder.bxj(1935811051)) &&
            oCols[5].ColumnName.StartsWith(StringDecoder.bxj(1935810966)) &&
            oCols[6].ColumnName.StartsWith(StringDecoder.bxj(1935810951)))
        {
            sMsg = string.Empty;
            return true;
        }
        else
        {
            sMsg = StringDecoder.bxj(1935810993);
            return false;
        }
    }

    /// <summary>
    /// Builds the result only when the prefix and column-name pair is accepted; otherwise it shows
    /// an error and the form stays open.
    /// </summary>
    private void bt_OK_Click(object sender, System.EventArgs e)
    {
        int iPrefixIndex = cb_Prefix.SelectedIndex;
        int iColNameIndex = cb_ColName.SelectedIndex;

        // The OperatorTable.TryGetChoice check is skipped only when both lists are left at their first entry.
        if ((iPrefixIndex == 0 && iColNameIndex == 0) || OperatorTable.TryGetChoice(iPrefixIndex, iColNameIndex, out ProductCode oChNumCol))
        {
            ImportOptions oRetPar = new ImportOptions
            {
                Workbook = workbook,
                LimitIndex = cb_Limit.SelectedIndex,
                PrefixIndex = iPrefixIndex,
                ColumnNameIndex = iColNameIndex
            };

            // The caller reads the options from Tag; setting DialogResult closes the modal form.
            Tag = oRetPar;
            DialogResult = DialogResult.OK;
        }
        else
        {
            MessageHelper.ShowError(StringDecoder.bxj(1935810664));
        }
    }

    /// <summary>
    /// Closing on cancel comes from bt_Cancel.DialogResult and the form's CancelButton, set in
    /// InitializeComponent, not from this handler.
    /// </summary>
    private void bt_Cancel_Click(object sender, System.EventArgs e)
    {

    }
    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.la_Source = new Telerik.WinControls.UI.RadLabel();
        this.la_File = new Telerik.WinControls.UI.RadLabel();
        this.bt_OK = new Telerik.WinControls.UI.RadButton();
        this.bt_Cancel = new Telerik.WinControls.UI.RadButton();
        this.tb_File = new Telerik.WinControls.UI.RadTextBox();
        this.tb_Path = new Telerik.WinControls.UI.RadTextBox();
        this.bt_Open = new Telerik.WinControls.UI.RadButton();
        this.rs_1 = new Telerik.WinControls.UI.RadSeparator();
        this.gb_File = new Telerik.WinControls.UI.RadGroupBox();
        this.gb_Fields = new Telerik.WinControls.UI.RadGroupBox();
        this.rs_2 = new Telerik.WinControls.UI.RadSeparator();
        this.la_ColName = new Telerik.WinControls.UI.RadLabel();
        this.la_Prefix = new Telerik.WinControls.UI.RadLabel();
        this.cb_ColName = new Telerik.WinControls.UI.RadDropDownList();
        this.cb_Prefix = new Telerik.WinControls.UI.RadDropDownList();
        this.cb_Limit = new Telerik.WinControls.UI.RadDropDownList();
        this.la_Limit = new Telerik.WinControls.UI.RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.la_Source)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_File)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bt_OK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bt_Cancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_File)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_Path)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.bt_Open)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.rs_1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gb_File)).BeginInit();
        this.gb_File.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gb_Fields)).BeginInit();
        this.gb_Fields.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rs_2)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_ColName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_Prefix)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_ColName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_Prefix)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_Limit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_Limit)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // la_Source
        // 
        this.la_Source.Location = new System.Drawing.Point(9, 9);
        this.la_Source.Name = StringDecoder.bxj(1935824207);
        this.la_Source.Size = new System.Drawing.Size(111, 18);
        this.la_Source.TabIndex = 1;
        this.la_Source.Text = StringDecoder.bxj(1935810608);
        // 
        // la_File
        // 
        this.la_File.Location = new System.Drawing.Point(9, 12);
        this.la_File.Name = StringDecoder.bxj(1935823264);
        this.la_File.Size = new System.Drawing.Size(51, 18);
        this.la_File.TabIndex = 5;
        this.la_File.Text = StringDecoder.bxj(1935810774);
        // 
        // bt_OK
        // 
        this.bt_OK.Enabled = false;
        this.bt_OK.Location = new System.Drawing.Point(358, 226);
        this.bt_OK.Name = StringDecoder.bxj(1935810759);
        this.bt_OK.Size = new System.Drawing.Size(54, 24);
        this.bt_OK.TabIndex = 1;
        this.bt_OK.Text = StringDecoder.bxj(1935810807);
        this.bt_OK.Click += new System.EventHandler(this.bt_OK_Click);
        // 
        // bt_Cancel
        // 
        this.bt_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.bt_Cancel.Location = new System.Drawing.Point(420, 226);
        this.bt_Cancel.Name = StringDecoder.bxj(1935823638);
        this.bt_Cancel.Size = new System.Drawing.Size(54, 24);
        this.bt_Cancel.TabIndex = 2;
        this.bt_Cancel.Text = StringDecoder.bxj(1935823625);
        this.bt_Cancel.Click += new System.EventHandler(this.bt_Cancel_Click);
        // 
        // tb_File
        // 
        this.tb_File.Enabled = false;
        this.tb_File.Location = new System.Drawing.Point(9, 32);
        this.tb_File.Name = StringDecoder.bxj(1935810793);
        this.tb_File.ReadOnly = true;
        this.tb_File.Size = new System.Drawing.Size(790, 20);
        this.tb_File.TabIndex = 0;
        // 
        // tb_Path
        // 
        this.tb_Path.Location = new System.Drawing.Point(66, 11);
        this.tb_Path.Name = StringDecoder.bxj(1935810708);
        this.tb_Path.ReadOnly = true;
        this.tb_Path.Size = new System.Drawing.Size(672, 20);
        this.tb_Path.TabIndex = 4;
        // 
        // bt_Open
        // 
        this.bt_Open.Location = new System.Drawing.Point(744, 9);
        this.bt_Open.Name = StringDecoder.bxj(1935823309);
        this.bt_Open.Size = new System.Drawing.Size(55, 24);
        this.bt_Open.TabIndex = 0;
        this.bt_Open.Text = StringDecoder.bxj(1935823357);
        this.bt_Open.Click += new System.EventHandler(this.bt_Open_Click);
        // 
        // rs_1
        // 
        this.rs_1.Location = new System.Drawing.Point(13, 208);
        this.rs_1.Name = StringDecoder.bxj(1935810688);
        this.rs_1.Size = new System.Drawing.Size(806, 4);
        this.rs_1.TabIndex = 4;
        // 
        // gb_File
        // 
        this.gb_File.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.gb_File.Controls.Add(this.la_Source);
        this.gb_File.Controls.Add(this.tb_File);
        this.gb_File.HeaderText = string.Empty;
        this.gb_File.Location = new System.Drawing.Point(12, 15);
        this.gb_File.Name = StringDecoder.bxj(1935823791);
        this.gb_File.Size = new System.Drawing.Size(808, 66);
        this.gb_File.TabIndex = 3;
        // 
        // gb_Fields
        // 
        this.gb_Fields.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
        this.gb_Fields.Controls.Add(this.rs_2);
        this.gb_Fields.Controls.Add(this.la_ColName);
        this.gb_Fields.Controls.Add(this.la_Prefix);
        this.gb_Fields.Controls.Add(this.cb_ColName);
        this.gb_Fields.Controls.Add(this.cb_Prefix);
        this.gb_Fields.Controls.Add(this.cb_Limit);
        this.gb_Fields.Controls.Add(this.la_Limit);
        this.gb_Fields.Controls.Add(this.la_File);
        this.gb_Fields.Controls.Add(this.tb_Path);
        this.gb_Fields.Controls.Add(this.bt_Open);
        this.gb_Fields.HeaderText = string.Empty;
        this.gb_Fields.Location = new System.Drawing.Point(12, 89);
        this.gb_Fields.Name = StringDecoder.bxj(1935810732);
        this.gb_Fields.Size = new System.Drawing.Size(808, 106);
        this.gb_Fields.TabIndex = 0;
        // 
        // rs_2
        // 
        this.rs_2.Location = new System.Drawing.Point(285, 43);
        this.rs_2.Name = StringDecoder.bxj(1935814491);
        this.rs_2.Orientation = System.Windows.Forms.Orientation.Vertical;
        this.rs_2.Size = new System.Drawing.Size(4, 50);
        this.rs_2.TabIndex = 9;
        // 
        // la_ColName
        // 
        this.la_ColName.Location = new System.Drawing.Point(9, 74);
        this.la_ColName.Name = StringDecoder.bxj(1935814471);
        this.la_ColName.Size = new System.Drawing.Size(51, 18);
        this.la_ColName.TabIndex = 7;
        this.la_ColName.Text = StringDecoder.bxj(1935824677);
        // 
        // la_Prefix
        // 
        this.la_Prefix.Location = new System.Drawing.Point(26, 43);
        this.la_Prefix.Name = StringDecoder.bxj(1935814519);
        this.la_Prefix.Size = new System.Drawing.Size(34, 18);
        this.la_Prefix.TabIndex = 6;
        this.la_Prefix.Text = StringDecoder.bxj(1935824688);
        // 
        // cb_ColName
        // 
        this.cb_ColName.DropDownAnimationEnabled = true;
        this.cb_ColName.Location = new System.Drawing.Point(66, 73);
        this.cb_ColName.Name = StringDecoder.bxj(1935814503);
        this.cb_ColName.Size = new System.Drawing.Size(208, 20);
        this.cb_ColName.TabIndex = 2;
        // 
        // cb_Prefix
        // 
        this.cb_Prefix.DropDownAnimationEnabled = true;
        this.cb_Prefix.Location = new System.Drawing.Point(66, 42);
        this.cb_Prefix.Name = StringDecoder.bxj(1935814420);
        this.cb_Prefix.Size = new System.Drawing.Size(208, 20);
        this.cb_Prefix.TabIndex = 1;
        // 
        // cb_Limit
        // 
        this.cb_Limit.DropDownAnimationEnabled = true;
        this.cb_Limit.Location = new System.Drawing.Point(373, 42);
        this.cb_Limit.Name = StringDecoder.bxj(1935814407);
        this.cb_Limit.Size = new System.Drawing.Size(89, 20);
        this.cb_Limit.TabIndex = 3;
        // 
        // la_Limit
        // 
        this.la_Limit.Location = new System.Drawing.Point(297, 43);
        this.la_Limit.Name = StringDecoder.bxj(1935814450);
        this.la_Limit.Size = new System.Drawing.Size(68, 18);
        this.la_Limit.TabIndex = 8;
        this.la_Limit.Text = StringDecoder.bxj(1935814434);
        // 
        // ImportDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.bt_Cancel;
        this.ClientSize = new System.Drawing.Size(832, 262);
        this.Controls.Add(this.gb_Fields);
        this.Controls.Add(this.gb_File);
        this.Controls.Add(this.rs_1);
        this.Controls.Add(this.bt_Cancel);
        this.Controls.Add(this.bt_OK);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = StringDecoder.bxj(1935814608);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = StringDecoder.bxj(1935814652);
        this.Load += new System.EventHandler(this.ImportDialog_Load);
        ((System.ComponentModel.ISupportInitialize)(this.la_Source)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_File)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bt_OK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bt_Cancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_File)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.tb_Path)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.bt_Open)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.rs_1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gb_File)).EndInit();
        this.gb_File.ResumeLayout(false);
        this.gb_File.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gb_Fields)).EndInit();
        this.gb_Fields.ResumeLayout(false);
        this.gb_Fields.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.rs_2)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_ColName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_Prefix)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_ColName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_Prefix)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cb_Limit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.la_Limit)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);

    }

    #endregion

    private Telerik.WinControls.UI.RadLabel la_Source;
    private Telerik.WinControls.UI.RadLabel la_File;
    private Telerik.WinControls.UI.RadButton bt_OK;
    private Telerik.WinControls.UI.RadButton bt_Cancel;
    private Telerik.WinControls.UI.RadTextBox tb_File;
    private Telerik.WinControls.UI.RadTextBox tb_Path;
    private Telerik.WinControls.UI.RadButton bt_Open;
    private Telerik.WinControls.UI.RadSeparator rs_1;
    private Telerik.WinControls.UI.RadGroupBox gb_File;
    private Telerik.WinControls.UI.RadGroupBox gb_Fields;
    private Telerik.WinControls.UI.RadDropDownList cb_Limit;
    private Telerik.WinControls.UI.RadLabel la_Limit;
    private Telerik.WinControls.UI.RadDropDownList cb_Prefix;
    private Telerik.WinControls.UI.RadLabel la_ColName;
    private Telerik.WinControls.UI.RadLabel la_Prefix;
    private Telerik.WinControls.UI.RadDropDownList cb_ColName;
    private Telerik.WinControls.UI.RadSeparator rs_2;
}

internal sealed class ProductCode
{
    #region Fields

    public readonly int Major;

    public readonly int Minor;

    public readonly int Revision;

    public readonly int Build;

    #endregion

    #region Constructor

    /// <summary>
    /// Stores the four arguments in order as Major, Minor, Revision and Build.
    /// </summary>
    public ProductCode(int iPref, int iNum, int iPrefCol, int iNumCol)
    {
        Major = iPref;
        Minor = iNum;
        Revision = iPrefCol;
        Build = iNumCol;
    }

    #endregion

    #region Separators

    /// <summary>
    /// The split characters TryParseSeparated uses, so "405-12" and "405_12" split the same way.
    /// </summary>
    public static char[] Separators = new[] { '-', '_' };

    #endregion

    #region Static methods

    public static bool TryParse(string sh, out ProductCode code)
    {
        return TryParse(sh, out code, out int iParseStart);
    }

    /// <summary>
    /// iParseStart gives the index just after the digits used: 5 for a two-digit code, 6 for a
    /// three-digit one, and 0 on failure.
    /// </summary>
    public static bool TryParse(string sh, out ProductCode code, out int iParseStart)
    {
        code = null;
        iParseStart = 0;

        // Five characters is the least that can hold the three leading digits plus a two-digit
        // code.
        if (sh == null || sh.Length < 5)
            return false; // too short

        if (NumberParser.TryParseDigitsRange(sh, 0, 3, out int imsc) &&
            (imsc == 404 || imsc == 405))
        {
            if (NumberParser.TryParseDigitsRange(sh, 3, 2, out int imcc))
            {
                // With 404 the code is always two digits, so parsing resumes at index 5. For
                // example, "40412..." gives 404 and 12 if OperatorTable.TryFind accepts that pair.
                if (OperatorTable.TryFind(imsc, imcc, out code))
                {
                    iParseStart = 5;
                    return true;
                }
                else
                {
                    // Only 405 has a fallback: for "405123", the pair 405 and 12 is tried first,
                    // and if OperatorTable.TryFind rejects it, digits 3 to 5 are read again as 123
                    // and tried. The length check makes sure index 5 exists.
                    if (imsc == 405 && sh.Length > 5 && NumberParser.TryParseDigitsRange(sh, 3, 3, out imcc) && OperatorTable.TryFind(imsc, imcc, out code))
                    {
                        iParseStart = 6;
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public static bool TryParseSeparated(string sn, out ProductCode code)
    {
        code = null;

        // Only the first two pieces are parsed and extra pieces are ignored, so "404-12-7" looks
        // up 404 and 12. Unlike TryParse, the first number here is not limited to 404 or 405.
        string[] sa = sn.Split(Separators);
        if (sa.Length >= 2 && NumberParser.TryParseDigits(sa[0], out int im) && NumberParser.TryParseDigits(sa[1], out int ic) &&
            OperatorTable.TryFind(im, ic, out code))
        {
            return true;
        }

        return false;
    }


    #endregion
}
