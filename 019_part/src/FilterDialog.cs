/*
 * A dialog that writes new values into the first, middle, last and spouse columns of many grid
 * rows at once. Each text box's TextChanged handler passes its text to Update, which sets that
 * column's NewValueState and enables OK only while at least one column will change. On OK, the
 * radio buttons choose which rows of AppState.Grid are edited. Each changed column is then written
 * to every chosen row inside one BeginUpdate/EndUpdate pair, and the number of edited rows is
 * logged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Telerik.WinControls.UI;

#pragma warning disable CA1001 // Types that own disposable fields should be disposable

public sealed class FilterDialog : RadForm
{
	#pragma warning restore CA1001 // Types that own disposable fields should be disposable

	public FilterDialog()
	{
		InitializeComponent();
	}
	#region Event Handlers
	private void FilterDialog_Load(object sender, EventArgs e)
	{
		// Makes the selected-rows scope the default each time the dialog loads.
		radioButton1.IsChecked = true;
	}
	private void ButtonOK_Click(object sender, EventArgs e)
	{
		RadGridView grid = AppState.Grid;
		IEnumerable<GridViewRowInfo> toWhomItMayConcern;
		// radioButton1 edits the selected rows, radioButton2 edits the grid's ChildRows, and any
		// other choice edits all Rows.
		if (!radioButton1.IsChecked)
		{
			if (!radioButton2.IsChecked)
			{
				toWhomItMayConcern = grid.Rows;
			}
			else
			{
				toWhomItMayConcern = grid.ChildRows;
			}
		}
		else
		{
			toWhomItMayConcern = grid.SelectedRows;
		}
		// Defers the grid's updating until every changed column has been written.
		grid.BeginUpdate();
		TextFormat mode = TextFormat.RemoveSpacesFromSides;
		if (newFirst != NewValueState.Unchanged)
		{
			string value = TextNormalizer.TrimString(TextBoxNewFirst.Text, mode);
			foreach (GridViewRowInfo grow in toWhomItMayConcern)
			{
				grow.Cells[StringTable.ColumnFirst].Value = newFirst == NewValueState.Erase ? string.Empty : value;
			}
		}
		if (newMiddle != NewValueState.Unchanged)
		{
			string value = TextNormalizer.TrimString(TextBoxNewMiddle.Text, mode);
			foreach (GridViewRowInfo grow in toWhomItMayConcern)
			{
				grow.Cells[StringTable.ColumnMiddle].Value = newMiddle == NewValueState.Erase ? string.Empty : value;
			}
		}
		if (newLast != NewValueState.Unchanged)
		{
			string value = TextNormalizer.TrimString(TextBoxNewLast.Text, mode);
			foreach (GridViewRowInfo grow in toWhomItMayConcern)
			{
				grow.Cells[StringTable.ColumnLast].Value = newLast == NewValueState.Erase ? string.Empty : value;
			}
		}
		if (newSpouse != NewValueState.Unchanged)
		{
			string value = TextNormalizer.TrimString(TextBoxNewSpouse.Text, mode);
			foreach (GridViewRowInfo grow in toWhomItMayConcern)
			{
				grow.Cells[StringTable.ColumnSpouse].Value = newSpouse == NewValueState.Erase ? string.Empty : value;
			}
		}
		grid.EndUpdate();
		// Count enumerates the chosen rows again, after the edits, to build the log message.
		UserMessages.LogMessage(Enumerable.Count(toWhomItMayConcern) + StringTable.MessageEditMultipleUpdated);
	}
	/// <summary>
	/// The button's DialogResult.Cancel closes the dialog, and no cell has been written before OK,
	/// so there is nothing to undo here.
	/// </summary>
	private void ButtonCancel_Click(object sender, EventArgs e)
	{}
	private void TextBoxNewFirst_TextChanged(object sender, EventArgs e)
	{
		Update(TextBoxNewFirst.Text, ref newFirst);
	}
	private void TextBoxNewMiddle_TextChanged(object sender, EventArgs e)
	{
		Update(TextBoxNewMiddle.Text, ref newMiddle);
	}
	private void TextBoxNewLast_TextChanged(object sender, EventArgs e)
	{
		Update(TextBoxNewLast.Text, ref newLast);
	}
	private void TextBoxNewSpouse_TextChanged(object sender, EventArgs e)
	{
		Update(TextBoxNewSpouse.Text, ref newSpouse);
	}
	private void Update(string text, ref NewValueState state)
	{
		// Empty text leaves the column unchanged, and text of only whitespace erases it, so "  "
		// writes an empty string. Anything else replaces the value. Because the state is written
		// through ref straight into the field, the OK check below already sees it.
		state = text.Length == 0 ? NewValueState.Unchanged : (string.IsNullOrWhiteSpace(text) ? NewValueState.Erase : NewValueState.Replace);
		ButtonOK.Enabled = newFirst != NewValueState.Unchanged || newMiddle != NewValueState.Unchanged
			|| newLast != NewValueState.Unchanged || newSpouse != NewValueState.Unchanged;
	}
	#endregion

	#pragma warning disable IDE0068 // Use recommended dispose pattern
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	#pragma warning restore IDE0068 // Use recommended dispose pattern

	#region Methods
	private void InitializeComponent()
	{
		TextBoxNewFirst = new RadTextBox();
		TextBoxNewMiddle = new RadTextBox();
		TextBoxNewLast = new RadTextBox();
		ButtonCancel = new RadButton();
		ButtonOK = new RadButton();
		LabelSpouse = new RadLabel();
		LabelLast = new RadLabel();
		LabelMiddle = new RadLabel();
		LabelFirst = new RadLabel();
		TextBoxNewSpouse = new RadTextBox();
		GroupBoxRows = new RadGroupBox();
		radioButton3 = new RadRadioButton();
		radioButton2 = new RadRadioButton();
		radioButton1 = new RadRadioButton();
		((ISupportInitialize)TextBoxNewFirst).BeginInit();
		((ISupportInitialize)TextBoxNewMiddle).BeginInit();
		((ISupportInitialize)TextBoxNewLast).BeginInit();
		((ISupportInitialize)ButtonCancel).BeginInit();
		((ISupportInitialize)ButtonOK).BeginInit();
		((ISupportInitialize)LabelSpouse).BeginInit();
		((ISupportInitialize)LabelLast).BeginInit();
		((ISupportInitialize)LabelMiddle).BeginInit();
		((ISupportInitialize)LabelFirst).BeginInit();
		((ISupportInitialize)TextBoxNewSpouse).BeginInit();
		((ISupportInitialize)GroupBoxRows).BeginInit();
		GroupBoxRows.SuspendLayout();
		((ISupportInitialize)radioButton3).BeginInit();
		((ISupportInitialize)radioButton2).BeginInit();
		((ISupportInitialize)radioButton1).BeginInit();
		((ISupportInitialize)this).BeginInit();
		SuspendLayout();
		// 
		// TextBoxNewFirst
		// 
		TextBoxNewFirst.Location = new Point(94, 70);
		TextBoxNewFirst.Name = StringTable.NameTextBoxNewFirst;
		TextBoxNewFirst.Size = new Size(486, 20);
		TextBoxNewFirst.TabIndex = 0;
		TextBoxNewFirst.TextChanged += new EventHandler(TextBoxNewFirst_TextChanged);
		// 
		// TextBoxNewMiddle
		// 
		TextBoxNewMiddle.Location = new Point(94, 98);
		TextBoxNewMiddle.Name = StringTable.NameTextBoxNewMiddle;
		TextBoxNewMiddle.Size = new Size(486, 20);
		TextBoxNewMiddle.TabIndex = 1;
		TextBoxNewMiddle.TextChanged += new EventHandler(TextBoxNewMiddle_TextChanged);
		// 
		// TextBoxNewLast
		// 
		TextBoxNewLast.Location = new Point(94, 126);
		TextBoxNewLast.Name = StringTable.NameTextBoxNewLast;
		TextBoxNewLast.Size = new Size(486, 20);
		TextBoxNewLast.TabIndex = 2;
		TextBoxNewLast.TextChanged += new EventHandler(TextBoxNewLast_TextChanged);
		// 
		// ButtonCancel
		// 
		ButtonCancel.DialogResult = DialogResult.Cancel;
		ButtonCancel.Location = new Point(300, 188);
		ButtonCancel.Name = StringTable.NameButtonCancel;
		ButtonCancel.Size = new Size(50, 24);
		ButtonCancel.TabIndex = 5;
		ButtonCancel.Text = StringTable.TextCancel;
		ButtonCancel.Click += new EventHandler(ButtonCancel_Click);
		// 
		// ButtonOK
		// 
		ButtonOK.DialogResult = DialogResult.OK;
		ButtonOK.Enabled = false;
		ButtonOK.Location = new Point(242, 188);
		ButtonOK.Name = StringTable.NameButtonOK;
		ButtonOK.Size = new Size(50, 24);
		ButtonOK.TabIndex = 4;
		ButtonOK.Text = StringTable.TextOK;
		ButtonOK.Click += new EventHandler(ButtonOK_Click);
		// 
		// LabelSpouse
		// 
		LabelSpouse.Location = new Point(12, 155);
		LabelSpouse.Name = StringTable.NameLabelSpouse;
		LabelSpouse.Size = new Size(74, 18);
		LabelSpouse.TabIndex = 10;
		LabelSpouse.Text = StringTable.ColumnSpouse;
		// 
		// LabelLast
		// 
		LabelLast.Location = new Point(23, 127);
		LabelLast.Name = StringTable.NameLabelLast;
		LabelLast.Size = new Size(63, 18);
		LabelLast.TabIndex = 9;
		LabelLast.Text = StringTable.ColumnLast;
		// 
		// LabelMiddle
		// 
		LabelMiddle.Location = new Point(40, 99);
		LabelMiddle.Name = StringTable.NameLabelMiddle;
		LabelMiddle.Size = new Size(46, 18);
		LabelMiddle.TabIndex = 8;
		LabelMiddle.Text = StringTable.ColumnMiddle;
		// 
		// LabelFirst
		// 
		LabelFirst.Location = new Point(50, 71);
		LabelFirst.Name = StringTable.NameLabelFirst;
		LabelFirst.Size = new Size(36, 18);
		LabelFirst.TabIndex = 7;
		LabelFirst.Text = StringTable.ColumnFirst;
		// 
		// TextBoxNewSpouse
		// 
		TextBoxNewSpouse.Location = new Point(94, 154);
		TextBoxNewSpouse.Name = StringTable.NameTextBoxNewSpouse;
		TextBoxNewSpouse.Size = new Size(486, 20);
		TextBoxNewSpouse.TabIndex = 3;
		TextBoxNewSpouse.TextChanged += new EventHandler(TextBoxNewSpouse_TextChanged);
		// 
		// GroupBoxRows
		// 
		GroupBoxRows.AccessibleRole = AccessibleRole.Grouping;
		GroupBoxRows.Controls.Add(radioButton3);
		GroupBoxRows.Controls.Add(radioButton2);
		GroupBoxRows.Controls.Add(radioButton1);
		GroupBoxRows.HeaderText = StringTable.TextGroupBoxRows;
		GroupBoxRows.Location = new Point(94, 4);
		GroupBoxRows.Name = StringTable.NameGroupBoxRows;
		GroupBoxRows.Size = new Size(307, 54);
		GroupBoxRows.TabIndex = 6;
		GroupBoxRows.Text = StringTable.TextGroupBoxRows;
		// 
		// radioButton3
		// 
		radioButton3.Location = new Point(228, 23);
		radioButton3.Name = StringTable.NameRadioButton3;
		radioButton3.Size = new Size(62, 18);
		radioButton3.TabIndex = 2;
		radioButton3.Text = StringTable.TextRadioButton3;
		// 
		// radioButton2
		// 
		radioButton2.Location = new Point(125, 23);
		radioButton2.Name = StringTable.NameRadioButton2;
		radioButton2.Size = new Size(87, 18);
		radioButton2.TabIndex = 1;
		radioButton2.Text = StringTable.TextRadioButton2;
		// 
		// radioButton1
		// 
		radioButton1.Location = new Point(17, 23);
		radioButton1.Name = StringTable.NameRadioButton1;
		radioButton1.Size = new Size(92, 18);
		radioButton1.TabIndex = 0;
		radioButton1.Text = StringTable.TextRadioButton1;
		// 
		// FilterDialog
		// 
		AcceptButton = ButtonOK;
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = ButtonCancel;
		ClientSize = new Size(592, 224);
		Controls.Add(GroupBoxRows);
		Controls.Add(TextBoxNewFirst);
		Controls.Add(TextBoxNewMiddle);
		Controls.Add(TextBoxNewLast);
		Controls.Add(ButtonCancel);
		Controls.Add(ButtonOK);
		Controls.Add(LabelSpouse);
		Controls.Add(LabelLast);
		Controls.Add(LabelMiddle);
		Controls.Add(LabelFirst);
		Controls.Add(TextBoxNewSpouse);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		Name = StringTable.NameFilterDialog;
		RootElement.ApplyShapeToControl = true;
		ShowIcon = false;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = StringTable.TitleFilterDialog;
		Load += new EventHandler(FilterDialog_Load);
		((ISupportInitialize)TextBoxNewFirst).EndInit();
		((ISupportInitialize)TextBoxNewMiddle).EndInit();
		((ISupportInitialize)TextBoxNewLast).EndInit();
		((ISupportInitialize)ButtonCancel).EndInit();
		((ISupportInitialize)ButtonOK).EndInit();
		((ISupportInitialize)LabelSpouse).EndInit();
		((ISupportInitialize)LabelLast).EndInit();
		((ISupportInitialize)LabelMiddle).EndInit();
		((ISupportInitialize)LabelFirst).EndInit();
		((ISupportInitialize)TextBoxNewSpouse).EndInit();
		((ISupportInitialize)GroupBoxRows).EndInit();
		GroupBoxRows.ResumeLayout(false);
		GroupBoxRows.PerformLayout();
		((ISupportInitialize)radioButton3).EndInit();
		((ISupportInitialize)radioButton2).EndInit();
		((ISupportInitialize)radioButton1).EndInit();
		((ISupportInitialize)this).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
	#endregion
	#region Fields
	/// <summary>
	/// The edit choice for each column, set by Update from the matching text box and read by
	/// ButtonOK_Click.
	/// </summary>
	private NewValueState newFirst;
	private NewValueState newMiddle;
	private NewValueState newLast;
	private NewValueState newSpouse;
	private IContainer components;
	private RadTextBox TextBoxNewFirst;
	private RadTextBox TextBoxNewMiddle;
	private RadTextBox TextBoxNewLast;
	private RadButton ButtonCancel;
	private RadButton ButtonOK;
	private RadLabel LabelSpouse;
	private RadLabel LabelLast;
	private RadLabel LabelMiddle;
	private RadLabel LabelFirst;
	private RadTextBox TextBoxNewSpouse;
	private RadGroupBox GroupBoxRows;
	private RadRadioButton radioButton3;
	private RadRadioButton radioButton2;
	private RadRadioButton radioButton1;
	#endregion
}
