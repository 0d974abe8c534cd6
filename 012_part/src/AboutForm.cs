/*
 * Shows an about dialog built on a Telerik RadForm. InitializeComponent lays out a two-column
 * table: a logo spans all six rows on the left, and labels, a read-only description box and a
 * button sit on the right. The constructor then replaces the placeholder texts with values read
 * from the executing assembly's attributes. Each Assembly* property reads the attributes again on
 * every access and returns an empty string when the attribute is absent. The button's DialogResult
 * is Cancel and it is both AcceptButton and CancelButton, so Enter and Escape both close the
 * dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls.UI;

internal sealed class AboutForm : RadForm
{
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanel;
    private PictureBox logoPictureBox;
    private RadLabel productNameLabel;
    private RadLabel versionLabel;
    private RadLabel copyrightLabel;
    private RadLabel companyNameLabel;
    private RadTextBox descriptionTextBox;
    private RadButton okButton;

    public AboutForm()
    {
        InitializeComponent();

        // With mnemonics off, an ampersand in the assembly title is shown literally instead of
        // becoming an access-key underline.
        productNameLabel.UseMnemonic = false;
        Text = StringTable.Get(1064363865);
        productNameLabel.Text = AssemblyTitle;
        // Replace runs on the whole concatenation, so every occurrence of the removed string is
        // stripped, in the prefix as well as in the version.
        versionLabel.Text = (StringTable.Get(1064363885) + AssemblyVersion).Replace(StringTable.Get(1064363900), "");
        copyrightLabel.Text = AssemblyCopyright;
        companyNameLabel.Text = AssemblyCompany;
        // The description comes from a fixed StringTable entry, not from the assembly's
        // description attribute.
        descriptionTextBox.Text = StringTable.Get(1064362115);
    }

    public string AssemblyTitle
    {
        get
        {
            object[] l_asCustomAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (l_asCustomAttributes.Length > 0)
            {
                AssemblyTitleAttribute l_AssemblyTitleAttribute = (AssemblyTitleAttribute)l_asCustomAttributes[0];
                if (l_AssemblyTitleAttribute.Title != "")
                    return l_AssemblyTitleAttribute.Title;
            }
            // Reached when there is no title attribute or its title is empty. The name comes from
            // the CodeBase URI: a code base ending in App.exe gives App.
            return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
        }
    }

    public string AssemblyVersion
    {
        // Version.ToString gives all four parts, for example 1.2.3.4.
        get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
    }

    public string AssemblyDescription
    {
        get
        {
            object[] l_asCustomAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            return l_asCustomAttributes.Length == 0 ? "" : ((AssemblyDescriptionAttribute)l_asCustomAttributes[0]).Description;
        }
    }

    public string AssemblyProduct
    {
        get
        {
            object[] l_asCustomAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            return l_asCustomAttributes.Length == 0 ? "" : ((AssemblyProductAttribute)l_asCustomAttributes[0]).Product;
        }
    }

    public string AssemblyCopyright
    {
        get
        {
            object[] l_asCustomAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            return l_asCustomAttributes.Length == 0 ? "" : ((AssemblyCopyrightAttribute)l_asCustomAttributes[0]).Copyright;
        }
    }

    public string AssemblyCompany
    {
        get
        {
            object[] l_asCustomAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            return l_asCustomAttributes.Length == 0 ? "" : ((AssemblyCompanyAttribute)l_asCustomAttributes[0]).Company;
        }
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so it can still be null here.
        if (disposing && components != null)
            components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutForm));
        tableLayoutPanel = new TableLayoutPanel();
        logoPictureBox = new PictureBox();
        productNameLabel = new RadLabel();
        versionLabel = new RadLabel();
        copyrightLabel = new RadLabel();
        companyNameLabel = new RadLabel();
        descriptionTextBox = new RadTextBox();
        okButton = new RadButton();
        tableLayoutPanel.SuspendLayout();
        ((ISupportInitialize)logoPictureBox).BeginInit();
        ((ISupportInitialize)productNameLabel).BeginInit();
        ((ISupportInitialize)versionLabel).BeginInit();
        ((ISupportInitialize)copyrightLabel).BeginInit();
        ((ISupportInitialize)companyNameLabel).BeginInit();
        ((ISupportInitialize)descriptionTextBox).BeginInit();
        ((ISupportInitialize)okButton).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();
        // 
        // tableLayoutPanel
        // 
        tableLayoutPanel.BackColor = Color.Transparent;
        tableLayoutPanel.ColumnCount = 2;
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33F));
        tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67F));
        tableLayoutPanel.Controls.Add(logoPictureBox, 0, 0);
        tableLayoutPanel.Controls.Add(productNameLabel, 1, 0);
        tableLayoutPanel.Controls.Add(versionLabel, 1, 1);
        tableLayoutPanel.Controls.Add(copyrightLabel, 1, 2);
        tableLayoutPanel.Controls.Add(companyNameLabel, 1, 3);
        tableLayoutPanel.Controls.Add(descriptionTextBox, 1, 4);
        tableLayoutPanel.Controls.Add(okButton, 1, 5);
        tableLayoutPanel.Dock = DockStyle.Fill;
        tableLayoutPanel.Location = new Point(9, 9);
        tableLayoutPanel.Name = StringTable.Get(1064362491);
        tableLayoutPanel.RowCount = 6;
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
        tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 10F));
        tableLayoutPanel.Size = new Size(388, 265);
        tableLayoutPanel.TabIndex = 0;
        // 
        // logoPictureBox
        // 
        logoPictureBox.Dock = DockStyle.Fill;
        logoPictureBox.Image = (Image)resources.GetObject(StringTable.Get(1064362258));
        logoPictureBox.Location = new Point(3, 3);
        logoPictureBox.Name = StringTable.Get(1064362281);
        tableLayoutPanel.SetRowSpan(logoPictureBox, 6);
        logoPictureBox.Size = new Size(122, 259);
        logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
        logoPictureBox.TabIndex = 12;
        logoPictureBox.TabStop = false;
        // 
        // productNameLabel
        // 
        productNameLabel.Dock = DockStyle.Fill;
        productNameLabel.Location = new Point(134, 0);
        productNameLabel.Margin = new Padding(6, 0, 3, 0);
        productNameLabel.MaximumSize = new Size(0, 17);
        productNameLabel.Name = StringTable.Get(1064362306);
        productNameLabel.RootElement.MaxSize = new Size(0, 17);
        productNameLabel.Size = new Size(78, 17);
        productNameLabel.TabIndex = 19;
        productNameLabel.Text = StringTable.Get(1064362328);
        productNameLabel.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // versionLabel
        // 
        versionLabel.Dock = DockStyle.Fill;
        versionLabel.Location = new Point(134, 26);
        versionLabel.Margin = new Padding(6, 0, 3, 0);
        versionLabel.MaximumSize = new Size(0, 17);
        versionLabel.Name = StringTable.Get(1064362359);
        versionLabel.RootElement.MaxSize = new Size(0, 17);
        versionLabel.Size = new Size(44, 17);
        versionLabel.TabIndex = 0;
        versionLabel.Text = StringTable.Get(1064362625);
        versionLabel.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // copyrightLabel
        // 
        copyrightLabel.Dock = DockStyle.Fill;
        copyrightLabel.Location = new Point(134, 52);
        copyrightLabel.Margin = new Padding(6, 0, 3, 0);
        copyrightLabel.MaximumSize = new Size(0, 17);
        copyrightLabel.Name = StringTable.Get(1064362643);
        copyrightLabel.RootElement.MaxSize = new Size(0, 17);
        copyrightLabel.Size = new Size(56, 17);
        copyrightLabel.TabIndex = 21;
        copyrightLabel.Text = StringTable.Get(1064362667);
        copyrightLabel.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // companyNameLabel
        // 
        companyNameLabel.Dock = DockStyle.Fill;
        companyNameLabel.Location = new Point(134, 78);
        companyNameLabel.Margin = new Padding(6, 0, 3, 0);
        companyNameLabel.MaximumSize = new Size(0, 17);
        companyNameLabel.Name = StringTable.Get(1064362683);
        companyNameLabel.RootElement.MaxSize = new Size(0, 17);
        companyNameLabel.Size = new Size(87, 17);
        companyNameLabel.TabIndex = 22;
        companyNameLabel.Text = StringTable.Get(1064362705);
        companyNameLabel.TextAlignment = ContentAlignment.MiddleLeft;
        // 
        // descriptionTextBox
        // 
        descriptionTextBox.AutoSize = false;
        descriptionTextBox.Dock = DockStyle.Fill;
        descriptionTextBox.Location = new Point(134, 107);
        descriptionTextBox.Margin = new Padding(6, 3, 3, 3);
        descriptionTextBox.Multiline = true;
        descriptionTextBox.Name = StringTable.Get(1064362732);
        descriptionTextBox.ReadOnly = true;
        descriptionTextBox.ScrollBars = ScrollBars.Both;
        descriptionTextBox.Size = new Size(251, 126);
        descriptionTextBox.TabIndex = 23;
        descriptionTextBox.TabStop = false;
        descriptionTextBox.Text = StringTable.Get(1064364528);
        // 
        // okButton
        // 
        okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
        okButton.DialogResult = DialogResult.Cancel;
        okButton.Location = new Point(310, 239);
        okButton.Name = StringTable.Get(1064362496);
        okButton.Size = new Size(75, 23);
        okButton.TabIndex = 24;
        okButton.Text = StringTable.Get(1064365191);
        // 
        // AboutForm
        // 
        AcceptButton = okButton;
        AutoScaleDimensions = new SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = okButton;
        ClientSize = new Size(406, 283);
        Controls.Add(tableLayoutPanel);
        FormBorderStyle = FormBorderStyle.FixedDialog;
        MaximizeBox = false;
        MinimizeBox = false;
        Name = StringTable.Get(1064362526);
        Padding = new Padding(9);
        RootElement.ApplyShapeToControl = true;
        ShowIcon = false;
        ShowInTaskbar = false;
        StartPosition = FormStartPosition.CenterParent;
        Text = StringTable.Get(1064362526);
        tableLayoutPanel.ResumeLayout(false);
        tableLayoutPanel.PerformLayout();
        ((ISupportInitialize)logoPictureBox).EndInit();
        ((ISupportInitialize)productNameLabel).EndInit();
        ((ISupportInitialize)versionLabel).EndInit();
        ((ISupportInitialize)copyrightLabel).EndInit();
        ((ISupportInitialize)companyNameLabel).EndInit();
        ((ISupportInitialize)descriptionTextBox).EndInit();
        ((ISupportInitialize)okButton).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }
}
