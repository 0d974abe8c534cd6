/*
 * Loads the subscriber table when the form opens, binds it to a grid with a search row, and lets
 * the user filter it by Sub_Id and Name. The OK button cleans and checks both boxes, then sets or
 * removes one filter on each column. Every filter change rewrites the status label. Close detaches
 * the filter handler, clears the grid and disposes the grid and the table.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;
using System.Data;
using System.Drawing;
using Telerik.WinControls.UI.Localization;

public sealed class FilterGridForm : RadForm
{
	/// <summary>
	/// Stays null when the fetch fails, so the Close handler skips teardown.
	/// </summary>
	private DataTable subscriberTable;	// All data

	private readonly string subIdColumn = "Sub_Id";
	private readonly string nameColumn = "Name";

	public FilterGridForm()
	{
		this.InitializeComponent();
	}

	private void OnFormLoad(object sender, System.EventArgs e)
	{
		// On failure the method returns before binding, so DataSource stays null and the OK
		// handler returns early.
		if (!TableLoader.TryFetch(FilePaths.SubscriberDatabase, "SELECT * FROM " + FilePaths.SubscriberDatabase, out subscriberTable))
		{
			Cursor.Current = Cursors.Default;
			Notifier.ShowError("Error while fetching Data from " + FilePaths.SubscriberDatabase + ".");
			return;
		}

		Cursor.Current = Cursors.Default;

		GridSetup.Apply(this.grid, GridSettings.Default);
		this.grid.AllowSearchRow = true;
		this.grid.ClipboardCopyMode = GridViewClipboardCopyMode.Disable;
		this.grid.DataSource = subscriberTable;

		this.grid.Columns["imported_by_name"].IsVisible = false;
		this.grid.Columns[subIdColumn].TextAlignment = ContentAlignment.MiddleCenter;
		// Widths go by position, so the table needs at least eight columns; column 0 keeps its
		// default width.
		this.grid.Columns[1].Width = 62;
		this.grid.Columns[2].Width = 222;
		this.grid.Columns[3].Width = 139;
		this.grid.Columns[4].Width = 122;
		this.grid.Columns[5].Width = 244;
		this.grid.Columns[6].Width = 139;
		this.grid.Columns[7].Width = 147;

		// No filter exists yet, so both counts are the row count, for example "500 of 500 records
		// shown".
		this.statusLabel.Text = String.Format("{0} of {1} records shown", subscriberTable.Rows.Count, subscriberTable.Rows.Count);
	}

	private void OnFilterChanged(object sender, GridViewCollectionChangedEventArgs e)
	{
		this.statusLabel.Text = String.Format("{0} of {1} records shown", grid.ChildRows.Count, grid.RowCount);
	}

	private void OnCloseClick(object sender, EventArgs e)
	{
		if (subscriberTable != null)
		{
			// Detached first so clearing the descriptors below does not run OnFilterChanged during
			// teardown.
			grid.FilterChanged -= OnFilterChanged;
			this.grid.SortDescriptors.Clear();
			this.grid.FilterDescriptors.Clear();
			// The binding is dropped before the table it points at is disposed.
			this.grid.DataSource = null;
			this.grid.Dispose();
			subscriberTable.Dispose();
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// OK accepts a Sub_Id only if it is exactly six characters and parses as an int: "012345"
	/// passes and "12345" fails. An empty box sets that column's filter to null.
	/// </summary>
	private void InitializeComponent()
	{
		this.filterGroupBox = new RadGroupBox();
		this.clearButton = new RadButton();
		this.okButton = new RadButton();
		this.subIdTextBox = new RadTextBoxControl();
		this.subIdLabel = new RadLabel();
		this.nameTextBox = new RadTextBoxControl();
		this.nameLabel = new RadLabel();
		this.closeButton = new Telerik.WinControls.UI.RadButton();
		this.grid = new Telerik.WinControls.UI.RadGridView();
		this.statusLabel = new Telerik.WinControls.UI.RadLabel();
		((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).BeginInit();
		this.filterGroupBox.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.clearButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.okButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.subIdTextBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.subIdLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.nameLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.closeButton)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.grid.MasterTemplate)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.statusLabel)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		this.filterGroupBox.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
		this.filterGroupBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
		this.filterGroupBox.Controls.Add(this.clearButton);
		this.filterGroupBox.Controls.Add(this.okButton);
		this.filterGroupBox.Controls.Add(this.subIdTextBox);
		this.filterGroupBox.Controls.Add(this.subIdLabel);
		this.filterGroupBox.Controls.Add(this.nameTextBox);
		this.filterGroupBox.Controls.Add(this.nameLabel);
		this.filterGroupBox.HeaderText = "";
		this.filterGroupBox.Location = new System.Drawing.Point(773, 7);
		this.filterGroupBox.Name = "radGroupBox_Filter";
		this.filterGroupBox.Size = new System.Drawing.Size(235, 54);
		this.filterGroupBox.TabIndex = 0;
		this.clearButton.Location = new System.Drawing.Point(177, 29);
		this.clearButton.Name = "radButton_Clear";
		this.clearButton.Size = new System.Drawing.Size(50, 20);
		this.clearButton.TabIndex = 5;
		this.clearButton.Text = "Clear";
		this.clearButton.Click += delegate (object sender, EventArgs e)
		{
			this.grid.SortDescriptors.Clear();
			this.grid.FilterDescriptors.Clear();
			this.subIdTextBox.Text = string.Empty;
			this.nameTextBox.Text = string.Empty;
			this.subIdTextBox.Focus();
		};
		this.okButton.Location = new System.Drawing.Point(177, 5);
		this.okButton.Name = "radButton_OK";
		this.okButton.Size = new System.Drawing.Size(50, 20);
		this.okButton.TabIndex = 4;
		this.okButton.Text = "OK";
		this.okButton.Click += delegate (object sender, EventArgs e)
		{
			if (this.grid.DataSource == null)
			{
				return;
			}

			bool hasSubId = (this.subIdTextBox.Text = TextCleaner.Clean(this.subIdTextBox.Text, TextCleanMode.Default)) != String.Empty;
			bool hasName = (this.nameTextBox.Text = TextCleaner.Clean(this.nameTextBox.Text, TextCleanMode.Default)) != string.Empty;
			if (hasSubId)
			{
				int num = 0;
				if (this.subIdTextBox.Text.Length != 6 || !int.TryParse(this.subIdTextBox.Text, out num))
				{
					Notifier.ShowError("\"Sub_Id\" has to be a six-digit integer.");
					return;
				}
			}
			this.grid.Columns[this.subIdColumn].FilterDescriptor = (hasSubId ? new FilterDescriptor(this.subIdColumn, FilterOperator.IsEqualTo, this.subIdTextBox.Text) : null);
			this.grid.Columns[this.nameColumn].FilterDescriptor = (hasName ? new FilterDescriptor(this.nameColumn, FilterOperator.Contains, this.nameTextBox.Text) : null);
		};
		this.subIdTextBox.Location = new System.Drawing.Point(57, 5);
		this.subIdTextBox.Name = "radTextBox_Sub_Id";
		this.subIdTextBox.Size = new System.Drawing.Size(114, 20);
		this.subIdTextBox.TabIndex = 1;
		this.subIdLabel.Location = new System.Drawing.Point(5, 6);
		this.subIdLabel.Name = "radLabel1";
		this.subIdLabel.Size = new System.Drawing.Size(46, 18);
		this.subIdLabel.TabIndex = 0;
		this.subIdLabel.Text = "Sub_Id";
		this.nameTextBox.Location = new System.Drawing.Point(57, 29);
		this.nameTextBox.Name = "radTextBox_Name";
		this.nameTextBox.Size = new System.Drawing.Size(114, 20);
		this.nameTextBox.TabIndex = 3;
		this.nameLabel.Location = new System.Drawing.Point(5, 30);
		this.nameLabel.Name = "radLabel2";
		this.nameLabel.Size = new System.Drawing.Size(38, 18);
		this.nameLabel.TabIndex = 2;
		this.nameLabel.Text = "Name";
		this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
		this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		this.closeButton.Location = new System.Drawing.Point(471, 535);
		this.closeButton.Name = "radButton_Close";
		this.closeButton.Size = new System.Drawing.Size(60, 25);
		this.closeButton.TabIndex = 1;
		this.closeButton.Text = "Close";
		this.closeButton.Click += this.OnCloseClick;
		this.grid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		this.grid.Location = new System.Drawing.Point(8, 68);
		this.grid.Name = "radGridView_Subscriber";
		this.grid.Size = new System.Drawing.Size(1000, 453);
		this.grid.TabIndex = 2;
		this.grid.FilterChanged += OnFilterChanged;
		this.statusLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
		this.statusLabel.Location = new System.Drawing.Point(8, 538);
		this.statusLabel.Name = "radLabel3";
		this.statusLabel.Size = new System.Drawing.Size(14, 18);
		this.statusLabel.TabIndex = 3;
		this.statusLabel.Text = "-";
		base.AcceptButton = this.okButton;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.CancelButton = this.closeButton;
		base.ClientSize = new System.Drawing.Size(1016, 570);
		base.Controls.Add(this.filterGroupBox);
		base.Controls.Add(this.closeButton);
		base.Controls.Add(this.grid);
		base.Controls.Add(this.statusLabel);
		base.MinimizeBox = false;
		base.MinimumSize = new System.Drawing.Size(800, 600);
		base.Name = "FilterGridForm";
		base.RootElement.ApplyShapeToControl = true;
		base.ShowIcon = false;
		base.ShowInTaskbar = false;
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = "Edit Sub_Id \\\\ Name";
		base.ThemeName = "VisualStudio2012Light";
		base.Load += new System.EventHandler(this.OnFormLoad);
		((System.ComponentModel.ISupportInitialize)(this.filterGroupBox)).EndInit();
		this.filterGroupBox.ResumeLayout(false);
		this.filterGroupBox.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.clearButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.okButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.subIdTextBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.subIdLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nameTextBox)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.nameLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.closeButton)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grid.MasterTemplate)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.statusLabel)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private IContainer components;
	private RadGroupBox filterGroupBox;
	private RadButton clearButton;
	private RadButton okButton;
	private RadTextBoxControl subIdTextBox;
	private RadLabel subIdLabel;
	private RadTextBoxControl nameTextBox;
	private RadLabel nameLabel;
	private RadButton closeButton;
	private RadGridView grid;
	private RadLabel statusLabel;
}
