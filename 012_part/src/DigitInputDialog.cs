/*
 * Modal dialog that collects one line of text and enables OK only while the text contains a digit.
 * OK returns the text through Tag with DialogResult.OK, and Cancel closes through the button's own
 * DialogResult.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

/// <summary>
/// 텍스트 입력 폼
/// </summary>
internal sealed class DigitInputDialog : RadForm
{
    private IContainer components;
    private RadLabel lblDescription;
    private RadButton cmdCancel;
    private RadButton cmdOK;
    private RadTextBox txtValue;
    private RadLabel lblName;

    public DigitInputDialog(string value)
    {
        InitializeComponent();

        Text = value;
    }

    private void DigitInputDialog_Load(object sender, System.EventArgs e)
    {
    }

    private void DigitInputDialog_KeyDown(object sender, KeyEventArgs e)
    {
        /* 붙여넣기 */
        if (e.Modifiers == Keys.Control && e.KeyCode == Keys.V && Clipboard.ContainsText() && txtValue.ContainsFocus)
        {
            // KeyPreview lets the form see Ctrl+V before the text box does. Each whitespace
            // character in the clipboard text becomes '|' and the default paste is suppressed, so
            // "12 34\r\n56" is inserted as "12|34||56".
            txtValue.Paste(Regex.Replace(Clipboard.GetText(), @"\s", "|"));
            e.SuppressKeyPress = true;
        }
    }

    private void txtValue_TextChanged(object sender, System.EventArgs e)
    {
        cmdOK.Enabled = txtValue.Text.Any(char.IsDigit);
    }

    private void cmdOK_Click(object sender, System.EventArgs e)
    {
        // Callers read the typed text from Tag after ShowDialog returns OK.
        Tag = txtValue.Text;
        DialogResult = DialogResult.OK;
    }

    private void cmdCancel_Click(object sender, System.EventArgs e)
    {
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
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(DigitInputDialog));
        this.lblDescription = new Telerik.WinControls.UI.RadLabel();
        this.cmdCancel = new Telerik.WinControls.UI.RadButton();
        this.cmdOK = new Telerik.WinControls.UI.RadButton();
        this.txtValue = new Telerik.WinControls.UI.RadTextBox();
        this.lblName = new Telerik.WinControls.UI.RadLabel();
        ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtValue)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblName)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // lblDescription
        // 
        this.lblDescription.Image = ((System.Drawing.Image)(resources.GetObject("lblDescription.Image")));
        this.lblDescription.Location = new System.Drawing.Point(12, 66);
        this.lblDescription.Name = "lblDescription";
        this.lblDescription.Size = new System.Drawing.Size(340, 18);
        this.lblDescription.TabIndex = 2;
        this.lblDescription.Text = "에러가 발생한 RVAs를 입력하세요. 여러 항목을 입력하려면 공백으로 구분하세요.";
        this.lblDescription.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        // 
        // cmdCancel
        // 
        this.cmdCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.cmdCancel.Location = new System.Drawing.Point(398, 98);
        this.cmdCancel.Name = "cmdCancel";
        this.cmdCancel.Size = new System.Drawing.Size(60, 24);
        this.cmdCancel.TabIndex = 4;
        this.cmdCancel.Text = "취소(&C)";
        this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
        // 
        // cmdOK
        // 
        this.cmdOK.Enabled = false;
        this.cmdOK.Location = new System.Drawing.Point(330, 98);
        this.cmdOK.Name = "cmdOK";
        this.cmdOK.Size = new System.Drawing.Size(60, 24);
        this.cmdOK.TabIndex = 3;
        this.cmdOK.Text = "확인(&O)";
        this.cmdOK.Click += new System.EventHandler(this.cmdOK_Click);
        // 
        // txtValue
        // 
        this.txtValue.Location = new System.Drawing.Point(12, 38);
        this.txtValue.Name = "txtValue";
        this.txtValue.Size = new System.Drawing.Size(764, 20);
        this.txtValue.TabIndex = 1;
        this.txtValue.TextChanged += new System.EventHandler(delegate (object sender, System.EventArgs e)
        {
            cmdOK.Enabled = txtValue.Text.Any(char.IsDigit);
        });
        // 
        // lblName
        // 
        this.lblName.Location = new System.Drawing.Point(12, 12);
        this.lblName.Name = "lblName";
        this.lblName.Size = new System.Drawing.Size(52, 18);
        this.lblName.TabIndex = 0;
        this.lblName.Text = "RVAs :";
        // 
        // DigitInputDialog
        // 
        this.AcceptButton = this.cmdOK;
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = this.cmdCancel;
        this.ClientSize = new System.Drawing.Size(788, 134);
        this.Controls.Add(this.lblDescription);
        this.Controls.Add(this.cmdCancel);
        this.Controls.Add(this.cmdOK);
        this.Controls.Add(this.txtValue);
        this.Controls.Add(this.lblName);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.KeyPreview = true;
        this.MaximizeBox = false;
        this.Name = "frmInputRVAs";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "";
        this.Load += new System.EventHandler(this.DigitInputDialog_Load);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DigitInputDialog_KeyDown);
        ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdCancel)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cmdOK)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.txtValue)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.lblName)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }
}
