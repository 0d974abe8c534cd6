/*
 * Dialog that sets a Contains filter on the DocID column of the shared grid from one or two search
 * terms. The text-change handlers track whether each box holds a letter or digit and turn the
 * second box, Accept, the AND/OR options and Clear on or off to match. Accept writes one
 * descriptor, or a composite joined by the chosen operator when the second box has text. Clear
 * removes the column filter and empties both boxes, and Cancel only hides the form, so it keeps
 * its state when shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

public sealed class FilterDialog : RadForm
{
    /// <summary>
    /// True when the box holds at least one letter or digit; spaces or punctuation alone count as
    /// empty.
    /// </summary>
    private bool fromHasText;

    private bool toHasText;

    private IContainer components;

    private RadLabel fromLabel;

    private RadTextBox fromValue;

    private RadRadioButton andOption;

    private RadRadioButton orOption;

    private RadTextBox toValue;

    private RadLabel toLabel;

    private RadButton acceptButton;

    private RadButton clearButton;

    private RadButton cancelButton;

    private RadLabel operatorLabel;

    private RadSeparator separator;

    public FilterDialog()
    {
        InitializeComponent();
    }

    private void FilterDialog_Load(object sender, EventArgs e)
    {
        // Unhooking makes this setup run on the first Load only. The hidden close button leaves
        // Cancel as the way out.
        this.Load -= new EventHandler(FilterDialog_Load);
        this.FormElement.TitleBar.CloseButton.Visibility = ElementVisibility.Hidden;
        andOption.IsChecked = true;
    }

    private void AcceptClick(object sender, EventArgs e)
    {
        if (toHasText)
        {
            CompositeFilterDescriptor filter = new CompositeFilterDescriptor
            {
                LogicalOperator = andOption.IsChecked ? FilterLogicalOperator.And : FilterLogicalOperator.Or
            };
            // Box text is used as typed, surrounding spaces included.
            filter.FilterDescriptors.Add("DocID", FilterOperator.Contains, fromValue.Text);
            filter.FilterDescriptors.Add("DocID", FilterOperator.Contains, toValue.Text);
            AppState.Grid.Columns["DocID"].FilterDescriptor = filter;
            return;
        }
        AppState.Grid.Columns["DocID"].FilterDescriptor = new FilterDescriptor("DocID", FilterOperator.Contains, fromValue.Text);
    }

    private void ClearClick(object sender, EventArgs e)
    {
        AppState.Grid.Columns["DocID"].FilterDescriptor = null;
        fromValue.Text = string.Empty;
        toValue.Text = string.Empty;
    }

    private void CancelClick(object sender, EventArgs e)
    {
        this.Hide();
    }

    private void FromValueTextChanged(object sender, EventArgs e)
    {
        bool hasText = System.Linq.Enumerable.Any<char>(fromValue.Text, new Func<char, bool>(char.IsLetterOrDigit));
        // Controls are updated only when the state flips, not on every keystroke.
        if (fromHasText != hasText)
        {
            fromHasText = hasText;
            toValue.Enabled = hasText;
            acceptButton.Enabled = hasText;
            // The operator options need text in both boxes.
            andOption.Enabled = hasText && toHasText;
            orOption.Enabled = hasText && toHasText;
            clearButton.Enabled = fromHasText || toHasText;
        }
    }

    private void ToValueTextChanged(object sender, EventArgs e)
    {
        bool hasText = System.Linq.Enumerable.Any<char>(toValue.Text, new Func<char, bool>(char.IsLetterOrDigit));
        if (toHasText != hasText)
        {
            toHasText = hasText;
            andOption.Enabled = hasText;
            orOption.Enabled = hasText;
            // Clear stays available while either box has text.
            clearButton.Enabled = fromHasText || toHasText;
        }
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
        fromLabel = new RadLabel();
        fromValue = new RadTextBox();
        andOption = new RadRadioButton();
        orOption = new RadRadioButton();
        toValue = new RadTextBox();
        toLabel = new RadLabel();
        acceptButton = new RadButton();
        clearButton = new RadButton();
        cancelButton = new RadButton();
        operatorLabel = new RadLabel();
        separator = new RadSeparator();
        ((ISupportInitialize)fromLabel).BeginInit();
        ((ISupportInitialize)fromValue).BeginInit();
        ((ISupportInitialize)andOption).BeginInit();
        ((ISupportInitialize)orOption).BeginInit();
        ((ISupportInitialize)toValue).BeginInit();
        ((ISupportInitialize)toLabel).BeginInit();
        ((ISupportInitialize)acceptButton).BeginInit();
        ((ISupportInitialize)clearButton).BeginInit();
        ((ISupportInitialize)cancelButton).BeginInit();
        ((ISupportInitialize)operatorLabel).BeginInit();
        ((ISupportInitialize)separator).BeginInit();
        ((ISupportInitialize)this).BeginInit();
        this.SuspendLayout();
        fromLabel.Location = new Point(12, 12);
        fromLabel.Name = "From";
        fromLabel.Size = new Size(50, 18);
        fromLabel.TabIndex = 0;
        fromLabel.Text = "From:";
        fromValue.Location = new Point(12, 38);
        fromValue.Name = "FromValue";
        fromValue.Size = new Size(205, 20);
        fromValue.TabIndex = 1;
        fromValue.TextChanged += new EventHandler(FromValueTextChanged);
        andOption.Enabled = false;
        andOption.Location = new Point(237, 39);
        andOption.Name = "AND";
        andOption.Size = new Size(41, 18);
        andOption.TabIndex = 3;
        andOption.Text = "AND";
        orOption.Enabled = false;
        orOption.Location = new Point(286, 39);
        orOption.Name = "OR";
        orOption.Size = new Size(33, 18);
        orOption.TabIndex = 4;
        orOption.Text = "OR";
        toValue.Enabled = false;
        toValue.Location = new Point(335, 38);
        toValue.Name = "ToValue";
        toValue.Size = new Size(205, 20);
        toValue.TabIndex = 6;
        toValue.TextChanged += new EventHandler(ToValueTextChanged);
        toLabel.Location = new Point(335, 12);
        toLabel.Name = "To";
        toLabel.Size = new Size(50, 18);
        toLabel.TabIndex = 5;
        toLabel.Text = "To:";
        acceptButton.Enabled = false;
        acceptButton.Location = new Point(183, 90);
        acceptButton.Name = "Accept";
        acceptButton.Size = new Size(60, 24);
        acceptButton.TabIndex = 8;
        acceptButton.Text = "&Accept";
        acceptButton.Click += new EventHandler(AcceptClick);
        clearButton.Enabled = false;
        clearButton.Location = new Point(251, 90);
        clearButton.Name = "Clear";
        clearButton.Size = new Size(55, 24);
        clearButton.TabIndex = 9;
        clearButton.Text = "&Clear";
        clearButton.Click += new EventHandler(ClearClick);
        cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        cancelButton.Location = new Point(314, 90);
        cancelButton.Name = "Cancel";
        cancelButton.Size = new Size(56, 24);
        cancelButton.TabIndex = 10;
        cancelButton.Text = "&Cancel";
        cancelButton.Click += new EventHandler(CancelClick);
        operatorLabel.Location = new Point(237, 12);
        operatorLabel.Name = "OperatorL";
        operatorLabel.Size = new Size(55, 18);
        operatorLabel.TabIndex = 2;
        operatorLabel.Text = "Operator";
        separator.Location = new Point(12, 72);
        separator.Name = "Separator";
        separator.Size = new Size(528, 4);
        separator.TabIndex = 7;
        this.AcceptButton = acceptButton;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.CancelButton = cancelButton;
        this.ClientSize = new Size(552, 126);
        this.Controls.Add(separator);
        this.Controls.Add(cancelButton);
        this.Controls.Add(clearButton);
        this.Controls.Add(acceptButton);
        this.Controls.Add(toValue);
        this.Controls.Add(orOption);
        this.Controls.Add(toLabel);
        this.Controls.Add(operatorLabel);
        this.Controls.Add(andOption);
        this.Controls.Add(fromValue);
        this.Controls.Add(fromLabel);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
        this.MaximizeBox = false;
        this.Name = "AdvanceSearch";
        this.RootElement.ApplyShapeToControl = true;
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Advance Search";
        this.Load += new EventHandler(FilterDialog_Load);
        ((ISupportInitialize)fromLabel).EndInit();
        ((ISupportInitialize)fromValue).EndInit();
        ((ISupportInitialize)andOption).EndInit();
        ((ISupportInitialize)orOption).EndInit();
        ((ISupportInitialize)toValue).EndInit();
        ((ISupportInitialize)toLabel).EndInit();
        ((ISupportInitialize)acceptButton).EndInit();
        ((ISupportInitialize)clearButton).EndInit();
        ((ISupportInitialize)cancelButton).EndInit();
        ((ISupportInitialize)operatorLabel).EndInit();
        ((ISupportInitialize)separator).EndInit();
        ((ISupportInitialize)this).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
