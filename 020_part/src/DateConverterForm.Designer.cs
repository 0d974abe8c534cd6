using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls.UI;

partial class DateConverterForm
{
    private IContainer components;

    private RadSplitContainer splitContainer;
    private SplitPanel inputPanel;
    private RadTextBox inputTextBox;
    private RadLabel inputLabel;
    private SplitPanel outputPanel;
    private RadTextBox outputTextBox;
    private RadLabel outputLabel;
    private SplitPanel buttonPanel;
    private RadButton closeButton;
    private RadButton convertButton;
    private RadButton saveButton;
    private RadButton openButton;
    private RadButton convertAlternateButton;
    private RadButton clearButton;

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
        var resources = new ComponentResourceManager(GetType());

        splitContainer = new RadSplitContainer();
        inputPanel = new SplitPanel();
        inputTextBox = new RadTextBox();
        inputLabel = new RadLabel();
        outputPanel = new SplitPanel();
        outputTextBox = new RadTextBox();
        outputLabel = new RadLabel();
        buttonPanel = new SplitPanel();
        clearButton = new RadButton();
        convertAlternateButton = new RadButton();
        closeButton = new RadButton();
        convertButton = new RadButton();
        saveButton = new RadButton();
        openButton = new RadButton();

        ((ISupportInitialize)splitContainer).BeginInit();
        splitContainer.SuspendLayout();
        ((ISupportInitialize)inputPanel).BeginInit();
        inputPanel.SuspendLayout();
        ((ISupportInitialize)inputTextBox).BeginInit();
        ((ISupportInitialize)inputLabel).BeginInit();
        ((ISupportInitialize)outputPanel).BeginInit();
        outputPanel.SuspendLayout();
        ((ISupportInitialize)outputTextBox).BeginInit();
        ((ISupportInitialize)outputLabel).BeginInit();
        ((ISupportInitialize)buttonPanel).BeginInit();
        buttonPanel.SuspendLayout();
        ((ISupportInitialize)clearButton).BeginInit();
        ((ISupportInitialize)convertAlternateButton).BeginInit();
        ((ISupportInitialize)closeButton).BeginInit();
        ((ISupportInitialize)convertButton).BeginInit();
        ((ISupportInitialize)saveButton).BeginInit();
        ((ISupportInitialize)openButton).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        SuspendLayout();

        // splitContainer

        splitContainer.Controls.Add(inputPanel);
        splitContainer.Controls.Add(outputPanel);
        splitContainer.Controls.Add(buttonPanel);
        splitContainer.Dock = DockStyle.Fill;
        splitContainer.Location = new System.Drawing.Point(0, 0);
        splitContainer.Name = StringDecoder.Decode(-1569669086);
        splitContainer.Orientation = Orientation.Horizontal;
        splitContainer.RootElement.MinSize = new System.Drawing.Size(25, 25);
        splitContainer.Size = new System.Drawing.Size(952, 610);
        splitContainer.TabIndex = 0;
        splitContainer.TabStop = false;

        // inputPanel

        inputPanel.Controls.Add(inputTextBox);
        inputPanel.Controls.Add(inputLabel);
        inputPanel.Location = new System.Drawing.Point(0, 0);
        inputPanel.Name = StringDecoder.Decode(-1569669037);
        inputPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
        inputPanel.Size = new System.Drawing.Size(952, 274);
        inputPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1218162F);
        inputPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 73);
        inputPanel.TabIndex = 0;
        inputPanel.TabStop = false;
        inputPanel.Text = StringDecoder.Decode(-1569669037);

        // inputTextBox

        inputTextBox.AcceptsReturn = true;
        inputTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        inputTextBox.AutoScroll = true;
        inputTextBox.Font = new System.Drawing.Font(StringDecoder.Decode(-1569663034), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        inputTextBox.Location = new System.Drawing.Point(3, 23);
        inputTextBox.Multiline = true;
        inputTextBox.Name = StringDecoder.Decode(-1569662997);
        inputTextBox.RootElement.StretchVertically = true;
        inputTextBox.ScrollBars = ScrollBars.Both;
        inputTextBox.Size = new System.Drawing.Size(946, 248);
        inputTextBox.TabIndex = 1;
        inputTextBox.WordWrap = false;
        inputTextBox.TextChanged += InputTextBox_TextChanged;

        // inputLabel

        inputLabel.Location = new System.Drawing.Point(3, 3);
        inputLabel.Name = StringDecoder.Decode(-1569668934);
        inputLabel.Size = new System.Drawing.Size(263, 18);
        inputLabel.TabIndex = 0;
        inputLabel.Text = StringDecoder.Decode(-1569662982);

        // outputPanel

        outputPanel.Controls.Add(outputTextBox);
        outputPanel.Controls.Add(outputLabel);
        outputPanel.Location = new System.Drawing.Point(0, 278);
        outputPanel.Name = StringDecoder.Decode(-1569668984);
        outputPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
        outputPanel.Size = new System.Drawing.Size(952, 274);
        outputPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, 0.1218162F);
        outputPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, 73);
        outputPanel.TabIndex = 1;
        outputPanel.TabStop = false;
        outputPanel.Text = StringDecoder.Decode(-1569668984);

        // outputTextBox

        outputTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        outputTextBox.AutoScroll = true;
        outputTextBox.Font = new System.Drawing.Font(StringDecoder.Decode(-1569663034), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        outputTextBox.Location = new System.Drawing.Point(3, 23);
        outputTextBox.Multiline = true;
        outputTextBox.Name = StringDecoder.Decode(-1569663965);
        outputTextBox.ReadOnly = true;
        outputTextBox.RootElement.StretchVertically = true;
        outputTextBox.ScrollBars = ScrollBars.Both;
        outputTextBox.Size = new System.Drawing.Size(946, 248);
        outputTextBox.TabIndex = 1;
        outputTextBox.WordWrap = false;
        outputTextBox.TextChanged += OutputTextBox_TextChanged;

        // outputLabel

        outputLabel.Location = new System.Drawing.Point(3, 3);
        outputLabel.Name = StringDecoder.Decode(-1569667665);
        outputLabel.Size = new System.Drawing.Size(235, 18);
        outputLabel.TabIndex = 0;
        outputLabel.Text = StringDecoder.Decode(-1569663949);

        // buttonPanel

        buttonPanel.Controls.Add(clearButton);
        buttonPanel.Controls.Add(convertAlternateButton);
        buttonPanel.Controls.Add(closeButton);
        buttonPanel.Controls.Add(convertButton);
        buttonPanel.Controls.Add(saveButton);
        buttonPanel.Controls.Add(openButton);
        buttonPanel.Location = new System.Drawing.Point(0, 556);
        buttonPanel.Name = StringDecoder.Decode(-1569663873);
        buttonPanel.RootElement.MinSize = new System.Drawing.Size(25, 25);
        buttonPanel.Size = new System.Drawing.Size(952, 54);
        buttonPanel.SizeInfo.AutoSizeScale = new System.Drawing.SizeF(0F, -0.2436323F);
        buttonPanel.SizeInfo.SplitterCorrection = new System.Drawing.Size(0, -146);
        buttonPanel.TabIndex = 2;
        buttonPanel.TabStop = false;
        buttonPanel.Text = StringDecoder.Decode(-1569663873);

        // clearButton

        clearButton.Anchor = AnchorStyles.None;
        clearButton.Enabled = false;
        clearButton.Location = new System.Drawing.Point(601, 15);
        clearButton.Name = StringDecoder.Decode(-1569663863);
        clearButton.Size = new System.Drawing.Size(46, 24);
        clearButton.TabIndex = 2;
        clearButton.Text = StringDecoder.Decode(-1569663848);
        clearButton.Click += ClearButton_Click;

        // convertAlternateButton

        convertAlternateButton.Anchor = AnchorStyles.None;
        convertAlternateButton.Enabled = false;
        convertAlternateButton.Location = new System.Drawing.Point(465, 15);
        convertAlternateButton.Name = StringDecoder.Decode(-1569663828);
        convertAlternateButton.Size = new System.Drawing.Size(128, 24);
        convertAlternateButton.TabIndex = 1;
        convertAlternateButton.Text = StringDecoder.Decode(-1569663816);
        convertAlternateButton.Click += ConvertAlternateButton_Click;

        // closeButton

        closeButton.Anchor = AnchorStyles.None;
        closeButton.DialogResult = DialogResult.Cancel;
        closeButton.Location = new System.Drawing.Point(655, 15);
        closeButton.Name = StringDecoder.Decode(-1569667359);
        closeButton.Size = new System.Drawing.Size(46, 24);
        closeButton.TabIndex = 3;
        closeButton.Text = StringDecoder.Decode(-1569663780);
        closeButton.Click += CloseButton_Click;

        // convertButton

        convertButton.Anchor = AnchorStyles.None;
        convertButton.Enabled = false;
        convertButton.Location = new System.Drawing.Point(400, 15);
        convertButton.Name = StringDecoder.Decode(-1569663791);
        convertButton.Size = new System.Drawing.Size(57, 24);
        convertButton.TabIndex = 0;
        convertButton.Text = StringDecoder.Decode(-1569663774);
        convertButton.Click += (sender, e) => ConvertText(false);

        // saveButton

        saveButton.Anchor = AnchorStyles.None;
        saveButton.Enabled = false;
        saveButton.Location = new System.Drawing.Point(325, 15);
        saveButton.Name = StringDecoder.Decode(-1569667822);
        saveButton.Size = new System.Drawing.Size(67, 24);
        saveButton.TabIndex = 5;
        saveButton.Text = StringDecoder.Decode(-1569663759);
        saveButton.Click += SaveButton_Click;

        // openButton

        openButton.Anchor = AnchorStyles.None;
        openButton.Location = new System.Drawing.Point(252, 15);
        openButton.Name = StringDecoder.Decode(-1569663742);
        openButton.Size = new System.Drawing.Size(65, 24);
        openButton.TabIndex = 4;
        openButton.Text = StringDecoder.Decode(-1569663728);
        openButton.Click += OpenButton_Click;

        // this

        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = AutoScaleMode.Font;
        CancelButton = closeButton;
        ClientSize = new System.Drawing.Size(952, 610);
        Controls.Add(splitContainer);
        Icon = (System.Drawing.Icon)resources.GetObject(StringDecoder.Decode(-1569663711));
        MinimumSize = new System.Drawing.Size(960, 640);
        Name = StringDecoder.Decode(-1569663694);
        RootElement.ApplyShapeToControl = true;
        RootElement.MinSize = new System.Drawing.Size(960, 640);
        StartPosition = FormStartPosition.CenterScreen;
        Text = StringDecoder.Decode(-1569664573);
        Load += (sender, e) =>
        {
            Logger.Begin(Text);
            Logger.Clear();
            Logger.Attach(this);

            if (!LoadRules())
            {
                Logger.Warning(StringDecoder.Decode(-1569664538));
                Close();
                return;
            }

            splitContainer.Splitters[1].Fixed = true;
            LayoutHelper.CenterControls(splitContainer.SplitPanels[2]);
        };

        ((ISupportInitialize)splitContainer).EndInit();
        splitContainer.ResumeLayout(false);
        ((ISupportInitialize)inputPanel).EndInit();
        inputPanel.ResumeLayout(false);
        inputPanel.PerformLayout();
        ((ISupportInitialize)inputTextBox).EndInit();
        ((ISupportInitialize)inputLabel).EndInit();
        ((ISupportInitialize)outputPanel).EndInit();
        outputPanel.ResumeLayout(false);
        outputPanel.PerformLayout();
        ((ISupportInitialize)outputTextBox).EndInit();
        ((ISupportInitialize)outputLabel).EndInit();
        ((ISupportInitialize)buttonPanel).EndInit();
        buttonPanel.ResumeLayout(false);
        ((ISupportInitialize)clearButton).EndInit();
        ((ISupportInitialize)convertAlternateButton).EndInit();
        ((ISupportInitialize)closeButton).EndInit();
        ((ISupportInitialize)convertButton).EndInit();
        ((ISupportInitialize)saveButton).EndInit();
        ((ISupportInitialize)openButton).EndInit();
        ((ISupportInitialize)this).EndInit();
        ResumeLayout(false);
    }
}
