/*
 * A Telerik WinForms dialog for choosing a start and end date-time inside the bounds given by
 * AppLimits.CurrentPairing, along with two optional numeric bounds, three flags and a limit value.
 * Callers run LoadRange before showing the dialog; it sets up the pickers and fills in default
 * values. OK validates the input and, on success, puts a SessionRecord in Tag and hides the dialog
 * with DialogResult.OK. Cancel and a user close only hide the dialog with DialogResult.Cancel, so
 * the same instance can be shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI;

public sealed class DateRangeDialog : RadForm
{
	/// <summary>
	/// Format used both for the range labels and inside the out-of-range error messages.
	/// </summary>
	readonly string dateFormat = StringTable.bzw(1064362540);

	public DateRangeDialog()
	{
		this.InitializeComponent();
	}

	void OnDialogLoad(object sender, EventArgs e)
	{
	}

	void OnDialogFormClosing(object sender, FormClosingEventArgs e)
	{
		// Only a user-initiated close is intercepted; other close reasons let the form close
		// normally.
		if (e.CloseReason == CloseReason.UserClosing)
		{
			e.Cancel = true;
			this.DialogResult = DialogResult.Cancel;
			this.Hide();
		}
	}

	public void LoadRange()
	{
		DateTimePickerExtensions.SetCustomFormat(this.startDatePicker);
		DateTimePickerExtensions.SetCustomFormat(this.endDatePicker);
		TimePickerExtensions.ConfigureTimePicker(this.startTimePicker, null);
		TimePickerExtensions.ConfigureTimePicker(this.endTimePicker, null);
		// The same two bounds limit both date pickers, so either end can be set anywhere within
		// the allowed range.
		DateTime t = AppLimits.CurrentPairing.RangeStart;
		DateTime t2 = AppLimits.CurrentPairing.RangeEnd;
		DateTimePickerExtensions.SetDateRange(this.startDatePicker, t, t2);
		DateTimePickerExtensions.SetDateRange(this.endDatePicker, t, t2);
		this.minDateLabel.Text = t.ToString(this.dateFormat);
		this.maxDateLabel.Text = t2.ToString(this.dateFormat);
		// Runs last so the default values are set only after the picker ranges are in place.
		this.ResetValues();
	}

	void ResetValues()
	{
		this.startDatePicker.Value = AppLimits.CurrentPairing.RangeStart;
		this.endDatePicker.Value = AppLimits.CurrentPairing.RangeEnd;
		// The time pickers are given the time-of-day part only; OnOkClick joins it back with the
		// date picker value.
		this.startTimePicker.Value = new DateTime?(DateTimeExtensions.ToTimeOfDay(AppLimits.CurrentPairing.RangeStart));
		this.endTimePicker.Value = new DateTime?(DateTimeExtensions.ToTimeOfDay(AppLimits.CurrentPairing.RangeEnd));
		// Zero means no bound here; the min/max check in OnOkClick skips zero values.
		this.minSpinEditor.Value = decimal.Zero;
		this.maxSpinEditor.Value = decimal.Zero;
		this.firstOptionCheckBox.Checked = true;
		this.secondOptionCheckBox.Checked = true;
		this.thirdOptionCheckBox.Checked = false;
		this.limitSpinEditor.Value = new decimal(15);
	}

	void OnOkClick(object sender, EventArgs e)
	{
		DateTime value = this.startDatePicker.Value;
		// Reading .Value on the nullable throws InvalidOperationException if the time picker has
		// no value.
		DateTime date = this.startTimePicker.Value.Value;
		DateTime start = DateTimeExtensions.CombineWithTimeOfDay(value, date);
		DateTime value2 = this.endDatePicker.Value;
		date = this.endTimePicker.Value.Value;
		DateTime end = DateTimeExtensions.CombineWithTimeOfDay(value2, date);
		// The checks run in order, and the first failure shows an error and returns, leaving the
		// dialog open and Tag unchanged.
		if (start < AppLimits.CurrentPairing.RangeStart)
		{
			ApplicationUi.ShowError(StringTable.bzw(1064362567) + AppLimits.CurrentPairing.RangeStart.ToString(this.dateFormat) + StringTable.bzw(1064360156));
			return;
		}
		if (end > AppLimits.CurrentPairing.RangeEnd)
		{
			ApplicationUi.ShowError(StringTable.bzw(1064362619) + AppLimits.CurrentPairing.RangeEnd.ToString(this.dateFormat) + StringTable.bzw(1064360156));
			return;
		}
		if (start > end)
		{
			ApplicationUi.ShowError(StringTable.bzw(1064362930));
			return;
		}
		// For example, min 10 and max 5 is rejected, while min 10 and max 0 passes because 0 means
		// no upper bound.
		if (this.minSpinEditor.Value != decimal.Zero && this.maxSpinEditor.Value != decimal.Zero && this.minSpinEditor.Value > this.maxSpinEditor.Value)
		{
			ApplicationUi.ShowError(StringTable.bzw(1064363002));
			return;
		}
		// The casts to int drop any fractional part; the spinner maximums of 3600 and 1000 fit
		// within int.
		this.Tag = new SessionRecord
		{
			CreatedAt = start,
			ExpiresAt = end,
			Attempts = (int)this.minSpinEditor.Value,
			MaxAttempts = (int)this.maxSpinEditor.Value,
			IsLocked = this.firstOptionCheckBox.Checked,
			IsDeleted = this.secondOptionCheckBox.Checked,
			IsPinned = this.thirdOptionCheckBox.Checked,
			Priority = (int)this.limitSpinEditor.Value
		};
		// The caller should read Tag only when the result is OK.
		this.DialogResult = DialogResult.OK;
		this.Hide();
	}

	void OnResetClick(object sender, EventArgs e)
	{
		this.ResetValues();
	}

	void OnCancelClick(object sender, EventArgs e)
	{
		this.DialogResult = DialogResult.Cancel;
		this.Hide();
	}

	void OnAuxiliaryButton1Click(object sender, EventArgs e)
	{
	}

	void OnAuxiliaryButton2Click(object sender, EventArgs e)
	{
	}

	protected override void Dispose(bool disposing)
	{
		// components is only disposed when it is non-null, and only on an explicit Dispose.
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout, wires Reset and FormClosing through inline delegates, and leaves both
	/// auxiliary buttons disabled.
	/// </summary>
	void InitializeComponent()
	{
		this.okButton = new RadButton();
		this.resetButton = new RadButton();
		this.cancelButton = new RadButton();
		this.dateTimeGroupBox = new RadGroupBox();
		this.limitHeaderLabel = new RadLabel();
		this.maxDateLabel = new RadLabel();
		this.noteLabel = new RadLabel();
		this.minDateLabel = new RadLabel();
		this.timeHeaderLabel = new RadLabel();
		this.dateHeaderLabel = new RadLabel();
		this.toLabel = new RadLabel();
		this.fromLabel = new RadLabel();
		this.endTimePicker = new RadTimePicker();
		this.startTimePicker = new RadTimePicker();
		this.endDatePicker = new RadDateTimePicker();
		this.startDatePicker = new RadDateTimePicker();
		this.optionsGroupBox = new RadGroupBox();
		this.firstOptionCheckBox = new RadCheckBox();
		this.thirdOptionCheckBox = new RadCheckBox();
		this.secondOptionCheckBox = new RadCheckBox();
		this.durationGroupBox = new RadGroupBox();
		this.durationToLabel = new RadLabel();
		this.durationFromLabel = new RadLabel();
		this.maxSpinEditor = new RadSpinEditor();
		this.minSpinEditor = new RadSpinEditor();
		this.buttonSeparator = new RadSeparator();
		this.limitGroupBox = new RadGroupBox();
		this.limitSpinEditor = new RadSpinEditor();
		this.limitLabel = new RadLabel();
		this.auxiliaryButton1 = new RadButton();
		this.auxiliaryButton2 = new RadButton();
		((ISupportInitialize)this.okButton).BeginInit();
		((ISupportInitialize)this.resetButton).BeginInit();
		((ISupportInitialize)this.cancelButton).BeginInit();
		((ISupportInitialize)this.dateTimeGroupBox).BeginInit();
		this.dateTimeGroupBox.SuspendLayout();
		((ISupportInitialize)this.limitHeaderLabel).BeginInit();
		((ISupportInitialize)this.maxDateLabel).BeginInit();
		((ISupportInitialize)this.noteLabel).BeginInit();
		((ISupportInitialize)this.minDateLabel).BeginInit();
		((ISupportInitialize)this.timeHeaderLabel).BeginInit();
		((ISupportInitialize)this.dateHeaderLabel).BeginInit();
		((ISupportInitialize)this.toLabel).BeginInit();
		((ISupportInitialize)this.fromLabel).BeginInit();
		((ISupportInitialize)this.endTimePicker).BeginInit();
		((ISupportInitialize)this.startTimePicker).BeginInit();
		((ISupportInitialize)this.endDatePicker).BeginInit();
		((ISupportInitialize)this.startDatePicker).BeginInit();
		((ISupportInitialize)this.optionsGroupBox).BeginInit();
		this.optionsGroupBox.SuspendLayout();
		((ISupportInitialize)this.firstOptionCheckBox).BeginInit();
		((ISupportInitialize)this.thirdOptionCheckBox).BeginInit();
		((ISupportInitialize)this.secondOptionCheckBox).BeginInit();
		((ISupportInitialize)this.durationGroupBox).BeginInit();
		this.durationGroupBox.SuspendLayout();
		((ISupportInitialize)this.durationToLabel).BeginInit();
		((ISupportInitialize)this.durationFromLabel).BeginInit();
		((ISupportInitialize)this.maxSpinEditor).BeginInit();
		((ISupportInitialize)this.minSpinEditor).BeginInit();
		((ISupportInitialize)this.buttonSeparator).BeginInit();
		((ISupportInitialize)this.limitGroupBox).BeginInit();
		this.limitGroupBox.SuspendLayout();
		((ISupportInitialize)this.limitSpinEditor).BeginInit();
		((ISupportInitialize)this.limitLabel).BeginInit();
		((ISupportInitialize)this.auxiliaryButton1).BeginInit();
		((ISupportInitialize)this.auxiliaryButton2).BeginInit();
		((ISupportInitialize)this).BeginInit();
		base.SuspendLayout();
		this.okButton.Location = new Point(70, 336);
		this.okButton.Name = StringTable.bzw(1064362808);
		this.okButton.Size = new Size(50, 24);
		this.okButton.TabIndex = 0;
		this.okButton.Text = StringTable.bzw(1064362826);
		this.okButton.Click += this.OnOkClick;
		this.resetButton.Location = new Point(128, 336);
		this.resetButton.Name = StringTable.bzw(1064362846);
		this.resetButton.Size = new Size(50, 24);
		this.resetButton.TabIndex = 1;
		this.resetButton.Text = StringTable.bzw(1064362849);
		this.resetButton.Click += delegate(object sender, EventArgs e)
		{
			this.ResetValues();
		};
		this.cancelButton.DialogResult = DialogResult.Cancel;
		this.cancelButton.Location = new Point(302, 336);
		this.cancelButton.Name = StringTable.bzw(1064366187);
		this.cancelButton.Size = new Size(50, 24);
		this.cancelButton.TabIndex = 4;
		this.cancelButton.Text = StringTable.bzw(1064366202);
		this.cancelButton.Click += this.OnCancelClick;
		this.dateTimeGroupBox.AccessibleRole = AccessibleRole.Grouping;
		this.dateTimeGroupBox.Controls.Add(this.limitHeaderLabel);
		this.dateTimeGroupBox.Controls.Add(this.maxDateLabel);
		this.dateTimeGroupBox.Controls.Add(this.noteLabel);
		this.dateTimeGroupBox.Controls.Add(this.minDateLabel);
		this.dateTimeGroupBox.Controls.Add(this.timeHeaderLabel);
		this.dateTimeGroupBox.Controls.Add(this.dateHeaderLabel);
		this.dateTimeGroupBox.Controls.Add(this.toLabel);
		this.dateTimeGroupBox.Controls.Add(this.fromLabel);
		this.dateTimeGroupBox.Controls.Add(this.endTimePicker);
		this.dateTimeGroupBox.Controls.Add(this.startTimePicker);
		this.dateTimeGroupBox.Controls.Add(this.endDatePicker);
		this.dateTimeGroupBox.Controls.Add(this.startDatePicker);
		this.dateTimeGroupBox.HeaderText = StringTable.bzw(1064362866);
		this.dateTimeGroupBox.Location = new Point(12, 6);
		this.dateTimeGroupBox.Name = StringTable.bzw(1064366352);
		this.dateTimeGroupBox.Size = new Size(398, 128);
		this.dateTimeGroupBox.TabIndex = 5;
		this.dateTimeGroupBox.Text = StringTable.bzw(1064362866);
		this.dateTimeGroupBox.UseMnemonic = false;
		this.limitHeaderLabel.Location = new Point(240, 21);
		this.limitHeaderLabel.Name = StringTable.bzw(1064344704);
		this.limitHeaderLabel.Size = new Size(38, 18);
		this.limitHeaderLabel.TabIndex = 6;
		this.limitHeaderLabel.Text = StringTable.bzw(1064344720);
		this.maxDateLabel.Font = new Font(StringTable.bzw(1064344740), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.maxDateLabel.ForeColor = Color.Gray;
		this.maxDateLabel.Location = new Point(240, 72);
		this.maxDateLabel.Name = StringTable.bzw(1064344759);
		this.maxDateLabel.Size = new Size(40, 18);
		this.maxDateLabel.TabIndex = 10;
		this.maxDateLabel.Text = StringTable.bzw(1064344768);
		this.noteLabel.ForeColor = Color.Red;
		this.noteLabel.Location = new Point(13, 99);
		this.noteLabel.Name = StringTable.bzw(1064344791);
		this.noteLabel.Size = new Size(372, 18);
		this.noteLabel.TabIndex = 11;
		this.noteLabel.Text = StringTable.bzw(1064344807);
		this.minDateLabel.Font = new Font(StringTable.bzw(1064344740), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.minDateLabel.ForeColor = Color.Gray;
		this.minDateLabel.Location = new Point(240, 46);
		this.minDateLabel.Name = StringTable.bzw(1064344631);
		this.minDateLabel.Size = new Size(37, 18);
		this.minDateLabel.TabIndex = 8;
		this.minDateLabel.Text = StringTable.bzw(1064344640);
		this.timeHeaderLabel.Location = new Point(148, 21);
		this.timeHeaderLabel.Name = StringTable.bzw(1064344663);
		this.timeHeaderLabel.Size = new Size(31, 18);
		this.timeHeaderLabel.TabIndex = 5;
		this.timeHeaderLabel.Text = StringTable.bzw(1064344679);
		this.dateHeaderLabel.Location = new Point(55, 21);
		this.dateHeaderLabel.Name = StringTable.bzw(1064344682);
		this.dateHeaderLabel.Size = new Size(30, 18);
		this.dateHeaderLabel.TabIndex = 4;
		this.dateHeaderLabel.Text = StringTable.bzw(1064344698);
		this.toLabel.Location = new Point(26, 72);
		this.toLabel.Name = StringTable.bzw(1064366885);
		this.toLabel.Size = new Size(19, 18);
		this.toLabel.TabIndex = 9;
		this.toLabel.Text = StringTable.bzw(1064344961);
		this.fromLabel.Location = new Point(13, 46);
		this.fromLabel.Name = StringTable.bzw(1064367664);
		this.fromLabel.Size = new Size(32, 18);
		this.fromLabel.TabIndex = 7;
		this.fromLabel.Text = StringTable.bzw(1064344982);
		this.endTimePicker.Location = new Point(148, 71);
		this.endTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
		this.endTimePicker.MinValue = new DateTime(0L);
		this.endTimePicker.Name = StringTable.bzw(1064344989);
		this.endTimePicker.Size = new Size(70, 20);
		this.endTimePicker.TabIndex = 3;
		this.endTimePicker.TabStop = false;
		this.endTimePicker.Value = new DateTime?(new DateTime(2017, 1, 13, 17, 6, 44, 295));
		this.startTimePicker.Location = new Point(148, 45);
		this.startTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
		this.startTimePicker.MinValue = new DateTime(0L);
		this.startTimePicker.Name = StringTable.bzw(1064345004);
		this.startTimePicker.Size = new Size(70, 20);
		this.startTimePicker.TabIndex = 1;
		this.startTimePicker.TabStop = false;
		this.startTimePicker.Value = new DateTime?(new DateTime(2017, 1, 13, 17, 6, 38, 237));
		this.endDatePicker.Location = new Point(55, 71);
		this.endDatePicker.Name = StringTable.bzw(1064345021);
		this.endDatePicker.Size = new Size(83, 20);
		this.endDatePicker.TabIndex = 2;
		this.endDatePicker.TabStop = false;
		this.endDatePicker.Text = StringTable.bzw(1064345036);
		this.endDatePicker.Value = new DateTime(2017, 1, 13, 17, 6, 30, 806);
		this.startDatePicker.Location = new Point(55, 45);
		this.startDatePicker.Name = StringTable.bzw(1064345062);
		this.startDatePicker.Size = new Size(83, 20);
		this.startDatePicker.TabIndex = 0;
		this.startDatePicker.TabStop = false;
		this.startDatePicker.Text = StringTable.bzw(1064345036);
		this.startDatePicker.Value = new DateTime(2017, 1, 13, 17, 6, 2, 999);
		this.optionsGroupBox.AccessibleRole = AccessibleRole.Grouping;
		this.optionsGroupBox.Controls.Add(this.firstOptionCheckBox);
		this.optionsGroupBox.Controls.Add(this.thirdOptionCheckBox);
		this.optionsGroupBox.Controls.Add(this.secondOptionCheckBox);
		this.optionsGroupBox.HeaderText = StringTable.bzw(1064345079);
		this.optionsGroupBox.Location = new Point(164, 141);
		this.optionsGroupBox.Name = StringTable.bzw(1064345081);
		this.optionsGroupBox.Size = new Size(246, 104);
		this.optionsGroupBox.TabIndex = 7;
		this.optionsGroupBox.Text = StringTable.bzw(1064345079);
		this.firstOptionCheckBox.Location = new Point(18, 24);
		this.firstOptionCheckBox.Name = StringTable.bzw(1064344852);
		this.firstOptionCheckBox.Size = new Size(159, 18);
		this.firstOptionCheckBox.TabIndex = 0;
		this.firstOptionCheckBox.Text = StringTable.bzw(1064344866);
		this.thirdOptionCheckBox.Location = new Point(18, 72);
		this.thirdOptionCheckBox.Name = StringTable.bzw(1064344910);
		this.thirdOptionCheckBox.Size = new Size(178, 18);
		this.thirdOptionCheckBox.TabIndex = 2;
		this.thirdOptionCheckBox.Text = StringTable.bzw(1064344928);
		this.thirdOptionCheckBox.UseMnemonic = false;
		this.secondOptionCheckBox.Location = new Point(18, 48);
		this.secondOptionCheckBox.Name = StringTable.bzw(1064345224);
		this.secondOptionCheckBox.Size = new Size(211, 18);
		this.secondOptionCheckBox.TabIndex = 1;
		this.secondOptionCheckBox.Text = StringTable.bzw(1064345263);
		this.durationGroupBox.AccessibleRole = AccessibleRole.Grouping;
		this.durationGroupBox.Controls.Add(this.durationToLabel);
		this.durationGroupBox.Controls.Add(this.durationFromLabel);
		this.durationGroupBox.Controls.Add(this.maxSpinEditor);
		this.durationGroupBox.Controls.Add(this.minSpinEditor);
		this.durationGroupBox.HeaderText = StringTable.bzw(1064345303);
		this.durationGroupBox.Location = new Point(12, 141);
		this.durationGroupBox.Name = StringTable.bzw(1064345315);
		this.durationGroupBox.Size = new Size(138, 104);
		this.durationGroupBox.TabIndex = 6;
		this.durationGroupBox.Text = StringTable.bzw(1064345303);
		this.durationToLabel.Location = new Point(26, 62);
		this.durationToLabel.Name = StringTable.bzw(1064345342);
		this.durationToLabel.Size = new Size(19, 18);
		this.durationToLabel.TabIndex = 3;
		this.durationToLabel.Text = StringTable.bzw(1064344961);
		this.durationFromLabel.Location = new Point(13, 36);
		this.durationFromLabel.Name = StringTable.bzw(1064345102);
		this.durationFromLabel.Size = new Size(32, 18);
		this.durationFromLabel.TabIndex = 2;
		this.durationFromLabel.Text = StringTable.bzw(1064344982);
		this.maxSpinEditor.Location = new Point(55, 60);
		this.maxSpinEditor.Maximum = new decimal(new int[]
		{
			3600,
			0,
			0,
			0
		});
		this.maxSpinEditor.Name = StringTable.bzw(1064345118);
		this.maxSpinEditor.Size = new Size(65, 20);
		this.maxSpinEditor.TabIndex = 1;
		this.maxSpinEditor.TabStop = false;
		this.minSpinEditor.Location = new Point(55, 34);
		this.minSpinEditor.Maximum = new decimal(new int[]
		{
			3600,
			0,
			0,
			0
		});
		this.minSpinEditor.Name = StringTable.bzw(1064345135);
		this.minSpinEditor.Size = new Size(65, 20);
		this.minSpinEditor.TabIndex = 0;
		this.minSpinEditor.TabStop = false;
		this.buttonSeparator.Location = new Point(12, 318);
		this.buttonSeparator.Name = StringTable.bzw(1064345146);
		this.buttonSeparator.Size = new Size(398, 4);
		this.buttonSeparator.TabIndex = 9;
		this.limitGroupBox.AccessibleRole = AccessibleRole.Grouping;
		this.limitGroupBox.Controls.Add(this.limitSpinEditor);
		this.limitGroupBox.Controls.Add(this.limitLabel);
		this.limitGroupBox.HeaderText = StringTable.bzw(1064345174);
		this.limitGroupBox.Location = new Point(12, 252);
		this.limitGroupBox.Name = StringTable.bzw(1064345188);
		this.limitGroupBox.Size = new Size(398, 52);
		this.limitGroupBox.TabIndex = 8;
		this.limitGroupBox.Text = StringTable.bzw(1064345174);
		this.limitSpinEditor.Location = new Point(284, 20);
		this.limitSpinEditor.Maximum = new decimal(new int[]
		{
			1000,
			0,
			0,
			0
		});
		this.limitSpinEditor.Name = StringTable.bzw(1064345203);
		this.limitSpinEditor.Size = new Size(55, 20);
		this.limitSpinEditor.TabIndex = 0;
		this.limitSpinEditor.TabStop = false;
		this.limitLabel.Location = new Point(13, 21);
		this.limitLabel.Name = StringTable.bzw(1064345473);
		this.limitLabel.Size = new Size(265, 18);
		this.limitLabel.TabIndex = 1;
		this.limitLabel.Text = StringTable.bzw(1064345489);
		this.auxiliaryButton1.Enabled = false;
		this.auxiliaryButton1.Location = new Point(186, 336);
		this.auxiliaryButton1.Name = StringTable.bzw(1064345544);
		this.auxiliaryButton1.Size = new Size(50, 24);
		this.auxiliaryButton1.TabIndex = 2;
		this.auxiliaryButton1.Text = StringTable.bzw(1064345562);
		this.auxiliaryButton1.Click += this.OnAuxiliaryButton1Click;
		this.auxiliaryButton2.Enabled = false;
		this.auxiliaryButton2.Location = new Point(244, 336);
		this.auxiliaryButton2.Name = StringTable.bzw(1064367000);
		this.auxiliaryButton2.Size = new Size(50, 24);
		this.auxiliaryButton2.TabIndex = 3;
		this.auxiliaryButton2.Text = StringTable.bzw(1064367018);
		this.auxiliaryButton2.Click += this.OnAuxiliaryButton2Click;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.CancelButton = this.cancelButton;
		base.ClientSize = new Size(422, 372);
		base.Controls.Add(this.auxiliaryButton2);
		base.Controls.Add(this.auxiliaryButton1);
		base.Controls.Add(this.limitGroupBox);
		base.Controls.Add(this.buttonSeparator);
		base.Controls.Add(this.durationGroupBox);
		base.Controls.Add(this.optionsGroupBox);
		base.Controls.Add(this.dateTimeGroupBox);
		base.Controls.Add(this.cancelButton);
		base.Controls.Add(this.resetButton);
		base.Controls.Add(this.okButton);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		base.Name = StringTable.bzw(1064345582);
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = StringTable.bzw(1064354501);
		base.FormClosing += delegate(object sender, FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing)
			{
				e.Cancel = true;
				this.DialogResult = DialogResult.Cancel;
				this.Hide();
			}
		};
		base.Load += this.OnDialogLoad;
		((ISupportInitialize)this.okButton).EndInit();
		((ISupportInitialize)this.resetButton).EndInit();
		((ISupportInitialize)this.cancelButton).EndInit();
		((ISupportInitialize)this.dateTimeGroupBox).EndInit();
		this.dateTimeGroupBox.ResumeLayout(false);
		this.dateTimeGroupBox.PerformLayout();
		((ISupportInitialize)this.limitHeaderLabel).EndInit();
		((ISupportInitialize)this.maxDateLabel).EndInit();
		((ISupportInitialize)this.noteLabel).EndInit();
		((ISupportInitialize)this.minDateLabel).EndInit();
		((ISupportInitialize)this.timeHeaderLabel).EndInit();
		((ISupportInitialize)this.dateHeaderLabel).EndInit();
		((ISupportInitialize)this.toLabel).EndInit();
		((ISupportInitialize)this.fromLabel).EndInit();
		((ISupportInitialize)this.endTimePicker).EndInit();
		((ISupportInitialize)this.startTimePicker).EndInit();
		((ISupportInitialize)this.endDatePicker).EndInit();
		((ISupportInitialize)this.startDatePicker).EndInit();
		((ISupportInitialize)this.optionsGroupBox).EndInit();
		this.optionsGroupBox.ResumeLayout(false);
		this.optionsGroupBox.PerformLayout();
		((ISupportInitialize)this.firstOptionCheckBox).EndInit();
		((ISupportInitialize)this.thirdOptionCheckBox).EndInit();
		((ISupportInitialize)this.secondOptionCheckBox).EndInit();
		((ISupportInitialize)this.durationGroupBox).EndInit();
		this.durationGroupBox.ResumeLayout(false);
		this.durationGroupBox.PerformLayout();
		((ISupportInitialize)this.durationToLabel).EndInit();
		((ISupportInitialize)this.durationFromLabel).EndInit();
		((ISupportInitialize)this.maxSpinEditor).EndInit();
		((ISupportInitialize)this.minSpinEditor).EndInit();
		((ISupportInitialize)this.buttonSeparator).EndInit();
		((ISupportInitialize)this.limitGroupBox).EndInit();
		this.limitGroupBox.ResumeLayout(false);
		this.limitGroupBox.PerformLayout();
		((ISupportInitialize)this.limitSpinEditor).EndInit();
		((ISupportInitialize)this.limitLabel).EndInit();
		((ISupportInitialize)this.auxiliaryButton1).EndInit();
		((ISupportInitialize)this.auxiliaryButton2).EndInit();
		((ISupportInitialize)this).EndInit();
		base.ResumeLayout(false);
	}

	IContainer components;

	RadButton okButton;

	RadButton resetButton;

	RadButton cancelButton;

	RadGroupBox dateTimeGroupBox;

	RadLabel minDateLabel;

	RadLabel timeHeaderLabel;

	RadLabel dateHeaderLabel;

	RadLabel toLabel;

	RadLabel fromLabel;

	RadTimePicker endTimePicker;

	RadTimePicker startTimePicker;

	RadDateTimePicker endDatePicker;

	RadDateTimePicker startDatePicker;

	RadGroupBox optionsGroupBox;

	RadCheckBox firstOptionCheckBox;

	RadCheckBox thirdOptionCheckBox;

	RadCheckBox secondOptionCheckBox;

	RadGroupBox durationGroupBox;

	RadLabel durationToLabel;

	RadLabel durationFromLabel;

	RadSpinEditor maxSpinEditor;

	RadSpinEditor minSpinEditor;

	RadSeparator buttonSeparator;

	RadLabel noteLabel;

	RadLabel maxDateLabel;

	RadLabel limitHeaderLabel;

	RadGroupBox limitGroupBox;

	RadSpinEditor limitSpinEditor;

	RadLabel limitLabel;

	RadButton auxiliaryButton1;

	RadButton auxiliaryButton2;
}
