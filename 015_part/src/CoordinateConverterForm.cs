/*
 * Converts decimal latitude and longitude, typed into two numeric masked boxes, into degrees,
 * minutes and seconds shown in six read-only boxes. The Convert handler parses each decimal box on
 * its own and passes the number to ToDegreesMinutesSeconds. The Copy handler joins the six results
 * with separators from StringTable and puts them on the clipboard. Copy is enabled only while the
 * latitude degrees box has text, so it turns on after a successful latitude conversion and off
 * again after Clear.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed class CoordinateConverterForm : RadForm
{
    private System.ComponentModel.IContainer components;

    private RadButton clearButton;

    private RadButton closeButton;

    private RadButton copyButton;

    private RadButton convertButton;

    /// <summary>
    /// Output boxes for the longitude parts; they are filled only by OnConvertClick.
    /// </summary>
    private RadMaskedEditBox longitudeSecondsBox;

    private RadMaskedEditBox longitudeMinutesBox;

    private RadMaskedEditBox longitudeDegreesBox;

    private RadMaskedEditBox latitudeSecondsBox;

    private RadMaskedEditBox latitudeMinutesBox;

    private RadMaskedEditBox latitudeDegreesBox;

    private RadMaskedEditBox longitudeBox;

    private RadLabel longitudeLabel;

    private RadMaskedEditBox latitudeBox;

    private RadLabel latitudeLabel;

    private RadLabel longitudeDmsLabel;

    private RadLabel latitudeDmsLabel;

    private RadLabel degreesLabel;

    private RadLabel minutesLabel;

    private RadLabel secondsLabel;

    private RadGroupBox decimalGroupBox;

    private RadGroupBox dmsGroupBox;

    public CoordinateConverterForm()
    {
        InitializeComponent();
    }

    private void OnConvertClick(object sender, EventArgs e)
    {
        double latitude;
        double longitude;
        int degrees;
        int minutes;
        double seconds;
        // Parsing uses the current culture; if it fails, the three latitude boxes keep their
        // previous values. Latitude and longitude are handled independently and reuse the same out
        // variables.
        if (double.TryParse(latitudeBox.Text, out latitude) && ToDegreesMinutesSeconds(latitude, out degrees, out minutes, out seconds))
        {
            latitudeDegreesBox.Text = degrees.ToString();
            latitudeMinutesBox.Text = minutes.ToString();
            latitudeSecondsBox.Text = seconds.ToString();
        }
        if (double.TryParse(longitudeBox.Text, out longitude) && ToDegreesMinutesSeconds(longitude, out degrees, out minutes, out seconds))
        {
            longitudeDegreesBox.Text = degrees.ToString();
            longitudeMinutesBox.Text = minutes.ToString();
            longitudeSecondsBox.Text = seconds.ToString();
        }
    }

    private bool ToDegreesMinutesSeconds(double value, out int degrees, out int minutes, out double seconds)
    {
        // Casting to int truncates toward zero, so the fraction keeps the input's sign; its
        // absolute value is used, so -33.5 gives degrees -33 and minutes 30, and only the degrees
        // of a southern or western value come out negative.
        degrees = (int)value;
        // Example: 12.3456 gives degrees 12, totalMinutes 20.736, minutes 20, seconds 0.736 × 60 =
        // 44.16.
        double totalMinutes = Math.Abs(value - (double)degrees) * 60.0;
        minutes = (int)totalMinutes;
        seconds = Math.Round((totalMinutes - (double)minutes) * 60.0, 2);
        // Because this always returns true, the conditions in OnConvertClick depend only on
        // parsing.
        return true;
    }

    private void OnCopyClick(object sender, EventArgs e)
    {
        // The longitude boxes are not checked here, so an empty longitude still produces
        // separators.
        string latitudeText = string.Concat(new string[6] { latitudeDegreesBox.Text, StringTable.Get(203539615), latitudeMinutesBox.Text, StringTable.Get(203539588), latitudeSecondsBox.Text, StringTable.Get(203548557) });
        string longitudeText = string.Concat(new string[6] { longitudeDegreesBox.Text, StringTable.Get(203539615), longitudeMinutesBox.Text, StringTable.Get(203539588), longitudeSecondsBox.Text, StringTable.Get(203548557) });
        Clipboard.SetText(latitudeText + StringTable.Get(203554004) + longitudeText);
    }

    private void OnClearClick(object sender, EventArgs e)
    {
        latitudeBox.Text = string.Empty;
        longitudeBox.Text = string.Empty;
        latitudeDegreesBox.Text = string.Empty;
        latitudeMinutesBox.Text = string.Empty;
        latitudeSecondsBox.Text = string.Empty;
        longitudeDegreesBox.Text = string.Empty;
        longitudeMinutesBox.Text = string.Empty;
        longitudeSecondsBox.Text = string.Empty;
    }

    private void OnLatitudeDegreesChanged(object sender, EventArgs e)
    {
        // Only the latitude degrees box is watched.
        copyButton.Enabled = !string.IsNullOrEmpty(latitudeDegreesBox.Text);
    }

    private void OnCloseClick(object sender, EventArgs e)
    {
        Close();
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Sets the DMS boxes read-only and out of the tab order, and starts Copy disabled. It also
    /// makes closeButton the CancelButton, so Escape closes the form.
    /// </summary>
    private void InitializeComponent()
    {
        clearButton = new RadButton();
        closeButton = new RadButton();
        copyButton = new RadButton();
        convertButton = new RadButton();
        longitudeSecondsBox = new RadMaskedEditBox();
        longitudeMinutesBox = new RadMaskedEditBox();
        longitudeDegreesBox = new RadMaskedEditBox();
        latitudeSecondsBox = new RadMaskedEditBox();
        latitudeMinutesBox = new RadMaskedEditBox();
        latitudeDegreesBox = new RadMaskedEditBox();
        longitudeBox = new RadMaskedEditBox();
        longitudeLabel = new RadLabel();
        latitudeBox = new RadMaskedEditBox();
        latitudeLabel = new RadLabel();
        longitudeDmsLabel = new RadLabel();
        latitudeDmsLabel = new RadLabel();
        degreesLabel = new RadLabel();
        minutesLabel = new RadLabel();
        secondsLabel = new RadLabel();
        decimalGroupBox = new RadGroupBox();
        dmsGroupBox = new RadGroupBox();
        ((System.ComponentModel.ISupportInitialize)clearButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)closeButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)copyButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)convertButton).BeginInit();
        ((System.ComponentModel.ISupportInitialize)longitudeSecondsBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)longitudeMinutesBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)longitudeDegreesBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)latitudeSecondsBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)latitudeMinutesBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)latitudeDegreesBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)longitudeBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)longitudeLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)latitudeBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)latitudeLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)longitudeDmsLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)latitudeDmsLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)degreesLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)minutesLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)secondsLabel).BeginInit();
        ((System.ComponentModel.ISupportInitialize)decimalGroupBox).BeginInit();
        decimalGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)dmsGroupBox).BeginInit();
        dmsGroupBox.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)this).BeginInit();
        base.SuspendLayout();
        clearButton.Location = new Point(260, 159);
        clearButton.Name = StringTable.Get(203539597);
        clearButton.Size = new Size(60, 24);
        clearButton.TabIndex = 21;
        clearButton.Text = StringTable.Get(203539644);
        clearButton.Click += OnClearClick;
        closeButton.DialogResult = DialogResult.Cancel;
        closeButton.Location = new Point(336, 159);
        closeButton.Name = StringTable.Get(203544123);
        closeButton.Size = new Size(60, 24);
        closeButton.TabIndex = 22;
        closeButton.Text = StringTable.Get(203544106);
        closeButton.Click += OnCloseClick;
        copyButton.Enabled = false;
        copyButton.Location = new Point(184, 159);
        copyButton.Name = StringTable.Get(203539617);
        copyButton.Size = new Size(60, 24);
        copyButton.TabIndex = 20;
        copyButton.Text = StringTable.Get(203539539);
        copyButton.Click += OnCopyClick;
        convertButton.Location = new Point(108, 159);
        convertButton.Name = StringTable.Get(203539527);
        convertButton.Size = new Size(60, 24);
        convertButton.TabIndex = 19;
        convertButton.Text = StringTable.Get(203539572);
        convertButton.Click += OnConvertClick;
        longitudeSecondsBox.Location = new Point(210, 81);
        longitudeSecondsBox.Name = StringTable.Get(203539559);
        longitudeSecondsBox.ReadOnly = true;
        longitudeSecondsBox.Size = new Size(50, 20);
        longitudeSecondsBox.TabIndex = 17;
        longitudeSecondsBox.TabStop = false;
        longitudeSecondsBox.TextAlign = HorizontalAlignment.Center;
        longitudeMinutesBox.Location = new Point(148, 81);
        longitudeMinutesBox.Name = StringTable.Get(203539487);
        longitudeMinutesBox.ReadOnly = true;
        longitudeMinutesBox.Size = new Size(50, 20);
        longitudeMinutesBox.TabIndex = 15;
        longitudeMinutesBox.TabStop = false;
        longitudeMinutesBox.TextAlign = HorizontalAlignment.Center;
        longitudeDegreesBox.Location = new Point(86, 81);
        longitudeDegreesBox.Name = StringTable.Get(203539511);
        longitudeDegreesBox.ReadOnly = true;
        longitudeDegreesBox.Size = new Size(50, 20);
        longitudeDegreesBox.TabIndex = 13;
        longitudeDegreesBox.TabStop = false;
        longitudeDegreesBox.TextAlign = HorizontalAlignment.Center;
        latitudeSecondsBox.Location = new Point(210, 54);
        latitudeSecondsBox.Name = StringTable.Get(203539503);
        latitudeSecondsBox.ReadOnly = true;
        latitudeSecondsBox.Size = new Size(50, 20);
        latitudeSecondsBox.TabIndex = 10;
        latitudeSecondsBox.TabStop = false;
        latitudeSecondsBox.TextAlign = HorizontalAlignment.Center;
        latitudeMinutesBox.Location = new Point(148, 54);
        latitudeMinutesBox.Name = StringTable.Get(203539910);
        latitudeMinutesBox.ReadOnly = true;
        latitudeMinutesBox.Size = new Size(50, 20);
        latitudeMinutesBox.TabIndex = 8;
        latitudeMinutesBox.TabStop = false;
        latitudeMinutesBox.TextAlign = HorizontalAlignment.Center;
        latitudeDegreesBox.Location = new Point(86, 54);
        latitudeDegreesBox.Name = StringTable.Get(203539953);
        latitudeDegreesBox.ReadOnly = true;
        latitudeDegreesBox.Size = new Size(50, 20);
        latitudeDegreesBox.TabIndex = 6;
        latitudeDegreesBox.TabStop = false;
        latitudeDegreesBox.TextAlign = HorizontalAlignment.Center;
        latitudeDegreesBox.TextChanged += OnLatitudeDegreesChanged;
        longitudeBox.Location = new Point(82, 58);
        longitudeBox.Mask = StringTable.Get(203539944);
        longitudeBox.MaskType = MaskType.Numeric;
        longitudeBox.Name = StringTable.Get(203539857);
        longitudeBox.Size = new Size(75, 20);
        longitudeBox.TabIndex = 3;
        longitudeBox.TabStop = false;
        longitudeBox.Text = StringTable.Get(203539852);
        longitudeLabel.Location = new Point(17, 59);
        longitudeLabel.Name = StringTable.Get(203539902);
        longitudeLabel.Size = new Size(59, 18);
        longitudeLabel.TabIndex = 2;
        longitudeLabel.Text = StringTable.Get(203539887);
        latitudeBox.Location = new Point(82, 31);
        latitudeBox.Mask = StringTable.Get(203539944);
        latitudeBox.MaskType = MaskType.Numeric;
        latitudeBox.Name = StringTable.Get(203539804);
        latitudeBox.Size = new Size(75, 20);
        latitudeBox.TabIndex = 1;
        latitudeBox.TabStop = false;
        latitudeBox.Text = StringTable.Get(203539852);
        latitudeLabel.Location = new Point(17, 32);
        latitudeLabel.Name = StringTable.Get(203539786);
        latitudeLabel.Size = new Size(49, 18);
        latitudeLabel.TabIndex = 0;
        latitudeLabel.Text = StringTable.Get(203539834);
        longitudeDmsLabel.Location = new Point(19, 82);
        longitudeDmsLabel.Name = StringTable.Get(203542624);
        longitudeDmsLabel.Size = new Size(59, 18);
        longitudeDmsLabel.TabIndex = 25;
        longitudeDmsLabel.Text = StringTable.Get(203539887);
        latitudeDmsLabel.Location = new Point(19, 55);
        latitudeDmsLabel.Name = StringTable.Get(203539818);
        latitudeDmsLabel.Size = new Size(49, 18);
        latitudeDmsLabel.TabIndex = 24;
        latitudeDmsLabel.Text = StringTable.Get(203539834);
        degreesLabel.Location = new Point(88, 30);
        degreesLabel.Name = StringTable.Get(203543925);
        degreesLabel.Size = new Size(47, 18);
        degreesLabel.TabIndex = 26;
        degreesLabel.Text = StringTable.Get(203539738);
        minutesLabel.Location = new Point(150, 30);
        minutesLabel.Name = StringTable.Get(203539724);
        minutesLabel.Size = new Size(46, 18);
        minutesLabel.TabIndex = 27;
        minutesLabel.Text = StringTable.Get(203539772);
        secondsLabel.Location = new Point(211, 30);
        secondsLabel.Name = StringTable.Get(203539758);
        secondsLabel.Size = new Size(48, 18);
        secondsLabel.TabIndex = 28;
        secondsLabel.Text = StringTable.Get(203537118);
        decimalGroupBox.AccessibleRole = AccessibleRole.Grouping;
        decimalGroupBox.Controls.Add(latitudeLabel);
        decimalGroupBox.Controls.Add(latitudeBox);
        decimalGroupBox.Controls.Add(longitudeLabel);
        decimalGroupBox.Controls.Add(longitudeBox);
        decimalGroupBox.HeaderText = StringTable.Get(203537088);
        decimalGroupBox.Location = new Point(18, 40);
        decimalGroupBox.Name = StringTable.Get(203544384);
        decimalGroupBox.Size = new Size(176, 99);
        decimalGroupBox.TabIndex = 29;
        decimalGroupBox.Text = StringTable.Get(203537088);
        dmsGroupBox.AccessibleRole = AccessibleRole.Grouping;
        dmsGroupBox.Controls.Add(latitudeDmsLabel);
        dmsGroupBox.Controls.Add(latitudeDegreesBox);
        dmsGroupBox.Controls.Add(secondsLabel);
        dmsGroupBox.Controls.Add(latitudeMinutesBox);
        dmsGroupBox.Controls.Add(minutesLabel);
        dmsGroupBox.Controls.Add(latitudeSecondsBox);
        dmsGroupBox.Controls.Add(degreesLabel);
        dmsGroupBox.Controls.Add(longitudeDegreesBox);
        dmsGroupBox.Controls.Add(longitudeDmsLabel);
        dmsGroupBox.Controls.Add(longitudeMinutesBox);
        dmsGroupBox.Controls.Add(longitudeSecondsBox);
        dmsGroupBox.HeaderText = StringTable.Get(203537146);
        dmsGroupBox.Location = new Point(206, 16);
        dmsGroupBox.Name = StringTable.Get(203537050);
        dmsGroupBox.Size = new Size(280, 123);
        dmsGroupBox.TabIndex = 30;
        dmsGroupBox.Text = StringTable.Get(203537146);
        base.AutoScaleDimensions = new SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        CancelButton = closeButton;
        base.ClientSize = new Size(505, 200);
        base.Controls.Add(dmsGroupBox);
        base.Controls.Add(decimalGroupBox);
        base.Controls.Add(clearButton);
        base.Controls.Add(closeButton);
        base.Controls.Add(copyButton);
        base.Controls.Add(convertButton);
        base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
        base.Name = StringTable.Get(203537033);
        base.RootElement.ApplyShapeToControl = true;
        base.ShowIcon = false;
        base.StartPosition = FormStartPosition.CenterParent;
        base.Text = StringTable.Get(203537066);
        ((System.ComponentModel.ISupportInitialize)clearButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)closeButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)copyButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)convertButton).EndInit();
        ((System.ComponentModel.ISupportInitialize)longitudeSecondsBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)longitudeMinutesBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)longitudeDegreesBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)latitudeSecondsBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)latitudeMinutesBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)latitudeDegreesBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)longitudeBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)longitudeLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)latitudeBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)latitudeLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)longitudeDmsLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)latitudeDmsLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)degreesLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)minutesLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)secondsLabel).EndInit();
        ((System.ComponentModel.ISupportInitialize)decimalGroupBox).EndInit();
        decimalGroupBox.ResumeLayout(false);
        decimalGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)dmsGroupBox).EndInit();
        dmsGroupBox.ResumeLayout(false);
        dmsGroupBox.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)this).EndInit();
        base.ResumeLayout(false);
    }
}
