/*
 * HexDecodeForm turns typed hex text into a string by converting each pair of hex digits into one
 * character. It shows "ERROR" when the input fails a check, and the decode button is enabled only
 * while the input box has text. ConfigPaths reads a directory from the ext key of the dirs section
 * in externals.ini. It falls back to FilePaths.AppsDirectory when the file is missing, cannot be
 * read, lacks the key, or names a directory that does not exist.
 */
using SharpConfig;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

/// <summary>
/// Hex to Bytes decoding window
/// </summary>
public sealed class HexDecodeForm : RadForm
{
    private IContainer components;
    private RadLabel hexLabel;
    private RadLabel valueLabel;
    private RadTextBox hexTextBox;
    private RadTextBox byteValueTextBox;
    private RadButton byteDecodeButton;
    private RadButton cancelButton;
    private RadLabel noteLabel;

    public HexDecodeForm()
    {
        InitializeComponent();
    }

    private void HexDecodeForm_Load(object sender, EventArgs e)
    { }

    private void hexTextBox_TextChanged(object sender, EventArgs e)
    {
        byteDecodeButton.Enabled = hexTextBox.TextLength > 0;
    }

    private void byteDecodeButton_Click(object sender, EventArgs e)
    {
        string byteStr;
        byteValueTextBox.Text = TryProcessBytes(hexTextBox.Text, out byteStr) ? byteStr : "ERROR";
    }

    private bool TryProcessBytes(string hexBytes, out string byteOut)
    {
        byteOut = String.Empty;

        // Input with no letter or digit at all is rejected before any cleaning is done.
        if (hexBytes == null || !hexBytes.Any(ch => Char.IsLetterOrDigit(ch)))
        {
            return false;
        }

        // Uppercasing lets one check handle both the "0x" prefix and the lowercase digits a to f.
        hexBytes = TextCleaner.FunctionRemoveCustomChars(hexBytes, TextCleanMode.NonNumericAll).ToUpper();
        if (hexBytes.StartsWith("0X"))
        {
            hexBytes = hexBytes.Substring(2);
        }

        // Each character needs two digits, so odd-length input such as "ABC" fails.
        if (hexBytes.Length % 2 != 0)
        {
            return false;
        }

        if (!hexBytes.All(ch => (ch >= '0' && ch <= '9') || (ch >= 'A' && ch <= 'F')))
        {
            return false;
        }

        /* process two hex bytes at a time, appending each character equivalent */
        List<char> charList = new List<char>();
        for (int i = 0; i < hexBytes.Length; i += 2)
        {
            // Each pair yields a value from 0 to 255; for example, "41" parses to 65, which
            // becomes 'A'.
            charList.Add((char)Int32.Parse(hexBytes.Substring(i, 2), System.Globalization.NumberStyles.AllowHexSpecifier));
        }
        byteOut = new string(charList.ToArray());
        return true;
    }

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

    private void InitializeComponent()
    {
        this.hexLabel = new RadLabel();
        this.valueLabel = new RadLabel();
        this.hexTextBox = new RadTextBox();
        this.byteValueTextBox = new RadTextBox();
        this.byteDecodeButton = new RadButton();
        this.cancelButton = new RadButton();
        this.noteLabel = new RadLabel();
        ((ISupportInitialize)(this.hexLabel)).BeginInit();
        ((ISupportInitialize)(this.valueLabel)).BeginInit();
        ((ISupportInitialize)(this.hexTextBox)).BeginInit();
        ((ISupportInitialize)(this.byteValueTextBox)).BeginInit();
        ((ISupportInitialize)(this.byteDecodeButton)).BeginInit();
        ((ISupportInitialize)(this.cancelButton)).BeginInit();
        ((ISupportInitialize)(this.noteLabel)).BeginInit();
        ((ISupportInitialize)(this)).BeginInit();
        this.SuspendLayout();
        // 
        // hexLabel
        // 
        this.hexLabel.Location = new Point(8, 16);
        this.hexLabel.Name = StringTable.Get(221389542);
        this.hexLabel.Size = new Size(56, 18);
        this.hexLabel.TabIndex = 4;
        this.hexLabel.Text = StringTable.Get(221394048);
        // 
        // valueLabel
        // 
        this.valueLabel.Location = new Point(8, 51);
        this.valueLabel.Name = StringTable.Get(221390835);
        this.valueLabel.Size = new Size(82, 18);
        this.valueLabel.TabIndex = 5;
        this.valueLabel.Text = StringTable.Get(221394096);
        // 
        // hexTextBox
        // 
        this.hexTextBox.Location = new Point(100, 15);
        this.hexTextBox.Name = StringTable.Get(221394084);
        this.hexTextBox.Size = new Size(380, 20);
        this.hexTextBox.TabIndex = 0;
        this.hexTextBox.TextChanged += new EventHandler(this.hexTextBox_TextChanged);
        // 
        // byteValueTextBox
        // 
        this.byteValueTextBox.Location = new Point(100, 50);
        this.byteValueTextBox.Name = StringTable.Get(221394257);
        this.byteValueTextBox.ReadOnly = true;
        this.byteValueTextBox.Size = new Size(380, 20);
        this.byteValueTextBox.TabIndex = 1;
        // 
        // byteDecodeButton
        // 
        this.byteDecodeButton.Enabled = false;
        this.byteDecodeButton.Location = new Point(189, 87);
        this.byteDecodeButton.Name = StringTable.Get(221394242);
        this.byteDecodeButton.Size = new Size(57, 25);
        this.byteDecodeButton.TabIndex = 2;
        this.byteDecodeButton.Text = StringTable.Get(221394290);
        this.byteDecodeButton.Click += new EventHandler(this.byteDecodeButton_Click);
        // 
        // cancelButton
        // 
        this.cancelButton.DialogResult = DialogResult.Cancel;
        this.cancelButton.Location = new Point(254, 87);
        this.cancelButton.Name = StringTable.Get(221390013);
        this.cancelButton.Size = new Size(50, 25);
        this.cancelButton.TabIndex = 3;
        this.cancelButton.Text = StringTable.Get(221389996);
        // 
        // noteLabel
        // 
        this.noteLabel.Location = new Point(16, 121);
        this.noteLabel.Name = StringTable.Get(221394005);
        this.noteLabel.Size = new Size(461, 18);
        this.noteLabel.TabIndex = 6;
        this.noteLabel.Text = StringTable.Get(221394272);
        // 
        // HexDecodeForm
        // 
        this.AcceptButton = this.byteDecodeButton;
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.CancelButton = this.cancelButton;
        this.ClientSize = new Size(492, 140);
        this.Controls.Add(this.noteLabel);
        this.Controls.Add(this.cancelButton);
        this.Controls.Add(this.byteDecodeButton);
        this.Controls.Add(this.byteValueTextBox);
        this.Controls.Add(this.hexTextBox);
        this.Controls.Add(this.valueLabel);
        this.Controls.Add(this.hexLabel);
        this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = StringTable.Get(221394398);
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = StringTable.Get(221394423);
        this.ThemeName = StringTable.Get(221390178);
        this.Load += new EventHandler(this.HexDecodeForm_Load);
        ((ISupportInitialize)(this.hexLabel)).EndInit();
        ((ISupportInitialize)(this.valueLabel)).EndInit();
        ((ISupportInitialize)(this.hexTextBox)).EndInit();
        ((ISupportInitialize)(this.byteValueTextBox)).EndInit();
        ((ISupportInitialize)(this.byteDecodeButton)).EndInit();
        ((ISupportInitialize)(this.cancelButton)).EndInit();
        ((ISupportInitialize)(this.noteLabel)).EndInit();
        ((ISupportInitialize)(this)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}

/// <summary>
/// Holds the name of the settings path for the external apps
/// </summary>
static class ConfigPaths
{
    public static string configFilePath = FilePaths.SettingsDirectory + Path.DirectorySeparatorChar + "externals.ini";

    public static string GetDataDirectory()
    {
        string output = String.Empty;

        if (File.Exists(configFilePath))
        {
            try
            {
                // Any load error or missing section or key is swallowed, and output stays empty.
                output = Configuration.LoadFromFile(configFilePath)["dirs"]["ext"].StringValue;
            }
            catch { }
        }

        // Directory.Exists returns false for an empty string, so a failed read also takes this
        // fallback.
        if (!Directory.Exists(output))
        {
            return FilePaths.AppsDirectory;
        }

        return output;
    }
}
