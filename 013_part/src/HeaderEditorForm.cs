using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Shows the first rows of a sheet with one text box per column, holding the column's name, for
/// the user to type its header. OK is enabled while every name is filled in and no two are the
/// same (ignoring case, as a table's column names do); ColumnHeaders then holds them in column
/// order.
/// </summary>
internal sealed class HeaderEditorForm : RadForm {
	private readonly List<RadTextBox> headerTextBoxes = new List<RadTextBox>();

	private readonly RadButton okButton = new RadButton();

	public HeaderEditorForm(string title, DataTable preview) {
		Text = title;
		FlowLayoutPanel headersPanel = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 44, AutoScroll = true, WrapContents = false };
		foreach (DataColumn column in preview.Columns) {
			RadTextBox textBox = new RadTextBox { Text = column.ColumnName, Width = 120 };
			textBox.TextChanged += (sender, e) => okButton.Enabled = IsValid();
			headerTextBoxes.Add(textBox);
			headersPanel.Controls.Add(textBox);
		}
		RadGridView previewGrid = new RadGridView { Dock = DockStyle.Fill, ReadOnly = true, DataSource = preview };
		okButton.Text = "OK";
		okButton.Location = new Point(110, 8);
		okButton.DialogResult = DialogResult.OK;
		okButton.Enabled = IsValid();
		RadButton cancelButton = new RadButton { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(230, 8) };
		Panel buttonsPanel = new Panel { Dock = DockStyle.Bottom, Height = 40 };
		buttonsPanel.Controls.Add(okButton);
		buttonsPanel.Controls.Add(cancelButton);
		Controls.Add(previewGrid);
		Controls.Add(headersPanel);
		Controls.Add(buttonsPanel);
		CancelButton = cancelButton;
		ClientSize = new Size(800, 300);
		StartPosition = FormStartPosition.CenterParent;
		ShowInTaskbar = false;
	}

	public string[] ColumnHeaders => headerTextBoxes.Select(textBox => textBox.Text.Trim()).ToArray();

	private bool IsValid() {
		string[] headers = ColumnHeaders;
		return headers.All(header => header.Length != 0) && headers.Distinct(StringComparer.OrdinalIgnoreCase).Count() == headers.Length;
	}
}
