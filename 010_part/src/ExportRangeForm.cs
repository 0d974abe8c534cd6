/*
 * Dialog that copies a set of media databases into a new numbered folder, keeping only records
 * inside a chosen start and end time. Load derives the allowed bounds from files of Kind 1 or 6,
 * and OK checks the picked range, creates the folder and runs ExportRange under a WaitingDialog.
 * ExportRange copies, trims or drops each file, prunes group membership through RemoveFromGroups
 * and writes a configuration listing every exported file. The exported flag, set by ExportRange,
 * decides afterwards whether the folder is kept or deleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SharpConfig;
using Telerik.WinControls.UI;

public sealed class ExportRangeForm : RadForm
{
	private readonly SqliteDatabaseSet databaseSet;
	/// <summary>
	/// Bounds from Load, whole minutes: earliest FirstTime truncated, latest LastTime rounded up;
	/// OK rejects ranges outside them.
	/// </summary>
	private DateTime minTime;
	private DateTime maxTime;
	/// <summary>
	/// Stays null when the source folder has no groups file, which turns RemoveFromGroups and the
	/// group save into no-ops.
	/// </summary>
	private GroupConfigStore groupStore;
	/// <summary>
	/// File being processed by ExportRange, read by RemoveFromGroups.
	/// </summary>
	private MediaFile currentFile;
	private bool exported;
	private IContainer components;
	private RadGroupBox rangeGroupBox;
	private RadDateTimePicker endDatePicker;
	private RadDateTimePicker startDatePicker;
	private RadLabel endLabel;
	private RadLabel startLabel;
	private RadButton okButton;
	private RadButton cancelButton;
	private RadLabel maxTimeLabel;
	private RadLabel minTimeLabel;
	private RadSeparator separator;
	private RadLabel timeHeaderLabel;
	private RadTimePicker endTimePicker;
	private RadTimePicker startTimePicker;
	private RadLabel dateHeaderLabel;
	private RadLabel rangeHeaderLabel;
	private RadLabel hintLabel;
	public ExportRangeForm(SqliteDatabaseSet root)
	{
		InitializeComponent();
		databaseSet = root;
	}
	private void ExportRangeForm_Load(object sender, EventArgs e)
	{
		Text = ResourceText.csz(1263252948) + databaseSet.Name;
		// Min and Max below throw if no file has Kind 1 or 6.
		IEnumerable<MediaFile> files = databaseSet.Databases.Where((MediaFile casefile) =>
		{
			return casefile.Kind == 1 || casefile.Kind == 6;
		});
		// Only files whose Kind is 1 or 6 set the bounds; other files are copied whole and never
		// trimmed.
		minTime = DateTimeExtensions.TruncateToMinute(files.Min((MediaFile casefile) => casefile.FirstTime));
		maxTime = files.Max((MediaFile casefile) => casefile.LastTime);
		// Rounds up to the next minute so the last record is inside the bound, e.g. 10:42:30
		// becomes 10:43:00 while 10:42:00 stays.
		if (maxTime.Second != 0)
		{
			maxTime = DateTimeExtensions.TruncateToMinute(maxTime).AddMinutes(1.0);
		}
		PickerBounds.ShowDateOnly(startDatePicker);
		PickerBounds.SetRange(startDatePicker, minTime, maxTime);
		startDatePicker.Value = minTime;
		PickerBounds.ShowDateOnly(endDatePicker);
		PickerBounds.SetRange(endDatePicker, minTime, maxTime);
		endDatePicker.Value = maxTime;
		TimePickerHelper.StartEmpty(startTimePicker, null);
		startTimePicker.Value = minTime;
		TimePickerHelper.StartEmpty(endTimePicker, null);
		endTimePicker.Value = maxTime;
		minTimeLabel.Text = minTime.ToString(ResourceText.csz(1263252934));
		maxTimeLabel.Text = maxTime.ToString(ResourceText.csz(1263252934));
	}

	private void OkButton_Click(object sender, EventArgs e)
	{
		string exportFolder;
		DateTime start = DateTimeExtensions.CombineWithTime(startDatePicker.Value, startTimePicker.Value.Value);
		DateTime end = DateTimeExtensions.CombineWithTime(endDatePicker.Value, endTimePicker.Value.Value);
		// Time pickers carry the time of day and date pickers the day; both are combined before
		// comparing.
		if (start > end || start < minTime || end > maxTime)
		{
			Notifier.Warn(ResourceText.csz(1263252921));
			return;
		}
		// Picking the full range only warns and leaves the dialog open, since the export would
		// match the source.
		if (start == minTime && end == maxTime)
		{
			Notifier.Warn(ResourceText.csz(1263252852));
		}
		else
		{
			// Tries FolderPath plus suffix plus 1, 2, 3 and so on, creating the first folder that
			// does not exist.
			int num = 1;
			while (true)
			{
				exportFolder = databaseSet.Config.FolderPath + ResourceText.csz(1263267365) + num.ToString();
				if (!Directory.Exists(exportFolder))
				{
					Directory.CreateDirectory(exportFolder);
					break;
				}
				num++;
			}
			string groupsPath = databaseSet.Config.FolderPath + ResourceText.csz(1263252804);
			if (File.Exists(groupsPath))
			{
				groupStore = new GroupConfigStore();
				groupStore.LoadGroups(groupsPath, databaseSet.Databases);
			}
			using (WaitingDialog progress = new WaitingDialog(ResourceText.csz(1263252794), delegate
			{
				ExportRange(start, end, exportFolder);
			}))
			{
				progress.ShowDialog();
			}
			// Set by ExportRange only when at least one file was written; otherwise the folder is
			// empty and removed.
			if (exported)
			{
				ExportNotifier.ShowDone(ResourceText.csz(1263252783), exportFolder);
				Close();
			}
			else
			{
				Directory.Delete(exportFolder);
				Notifier.Warn(ResourceText.csz(1263252734));
			}
		}
	}

	private void ExportRange(DateTime startTime, DateTime endTime, string folder)
	{
		// Each exported file name is appended to one section of this configuration, saved into the
		// new folder at the end.
		Configuration config = ConfigLoader.LoadConfiguration(databaseSet.Config.Version, databaseSet.Config.Value);
		Section section = config[ResourceText.csz(1263258743)];
		foreach (MediaFile item in databaseSet.Databases)
		{
			currentFile = item;
			string fileName = Path.GetFileName(currentFile.FilePath);
			if (currentFile.Kind == 1 || currentFile.Kind == 6)
			{
				// Files entirely outside the range are not exported and leave their group.
				if (currentFile.FirstTime > endTime || currentFile.LastTime < startTime)
				{
					RemoveFromGroups();
					continue;
				}
				// Files entirely inside are copied byte for byte; the rest are trimmed.
				if (currentFile.FirstTime >= startTime && currentFile.LastTime <= endTime)
				{
					File.Copy(currentFile.FilePath, Path.Combine(folder, fileName));
				}
				else
				{
					using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.ConnectionString(currentFile.FilePath)))
					{
						connection.Open();
						DataTable table;
						DataTable linkTable = null;
						DataRowCollection rows;
						DataRowCollection linkRows = null;
						List<RowSnapshot> list = null;
						SqliteHelper.TryGetTableNames(connection, out List<string> tableNames);
						// The link table counts only when it exists and has rows; it then forces
						// the whole table to be loaded so links can be remapped.
						bool hasLinks = tableNames.Contains(ResourceText.csz(1263252694));
						if (hasLinks)
						{
							SqliteHelper.TryQuery(connection, ResourceText.csz(1263252694), out linkTable);
							hasLinks = linkTable.Rows.Count != 0;
						}
						if (hasLinks)
						{
							SqliteHelper.TryQuery(connection, ResourceText.csz(1263264171), out table);
							rows = table.Rows;
							linkRows = linkTable.Rows;
							// Snapshots each link with the DataRow object its first column
							// indexes, so the link can be found again after rows are removed.
							list = new List<RowSnapshot>(linkRows.Count);
							for (int i = 0; i < linkRows.Count; i++)
							{
								object[] itemArray = linkRows[i].ItemArray;
								list.Add(new RowSnapshot
								{
									Row = rows[(int)itemArray[0]],
									FirstText = (string)itemArray[1],
									SecondText = (string)itemArray[2]
								});
							}
							DataColumn timeColumn = table.Columns[ResourceText.csz(1263266089)];
							// Drops leading rows before startTime, stopping at the first row in
							// range, so rows are taken as ordered by time; j-- keeps the index on
							// the new first row.
							for (int j = 0; j < rows.Count; j++)
							{
								DataRow firstRow = rows[j];
								if (!((DateTime)firstRow[timeColumn] < startTime))
								{
									break;
								}
								rows.Remove(firstRow);
								j--;
							}
							// Drops trailing rows after endTime from the end backwards, stopping
							// at the first row in range.
							for (int k = rows.Count - 1; k >= 0; k--)
							{
								DataRow lastRow = rows[k];
								if (!((DateTime)lastRow[timeColumn] > endTime))
								{
									break;
								}
								rows.Remove(lastRow);
							}
						}
						else
						{
							// Without links, only the rows returned by the formatted query against
							// the time column and both bounds are loaded.
							SqliteHelper.TryQuery(connection, string.Format(ResourceText.csz(1263252678), ResourceText.csz(1263264171), ResourceText.csz(1263266089), startTime, ResourceText.csz(1263266089), endTime), out table);
							rows = table.Rows;
						}
						// A file left with no rows is dropped like one outside the range; continue
						// still disposes the connection.
						if (rows.Count == 0)
						{
							RemoveFromGroups();
							continue;
						}
						currentFile.Records = table;
						currentFile.UpdateTimes();
						currentFile.DropUnusedChoices();
						currentFile.DropUnusedNames();
						currentFile.DropUnusedRecordRows();
						currentFile.KeyTable = TableFactory.CreateKeyTable();
						if (currentFile.HasKeyCounts)
						{
							currentFile.CopyKeyCounts(TableCounter.CountByKey(table), out Dictionary<string, int> dic);
							// Fills the new key table in descending count order, with an empty
							// name when a key has no entry in Names.
							foreach (KeyValuePair<string, int> item2 in dic.OrderByDescending((KeyValuePair<string, int> p) => p.Value))
							{
								string value;
								currentFile.KeyTable.Rows.Add(item2.Value, item2.Key, currentFile.Names.TryGetValue(item2.Key, out value) ? value : string.Empty);
							}
						}
						// The save below needs fresh choice, record and name maps, and it changes
						// FilePath. The originals are kept here and restored afterwards, so the
						// in-memory case still points at the source file.
						Dictionary<string, ChoiceBase> savedChoices = currentFile.Choices;
						Dictionary<string, RecordRow> savedRecords = currentFile.RecordRows;
						Dictionary<string, string> savedNames = currentFile.Names;
						string savedPath = currentFile.FilePath;
						currentFile.Choices = currentFile.NewChoices();
						currentFile.RecordRows = currentFile.NewRecordRows();
						currentFile.Names = currentFile.NewNames();
						currentFile.SaveAs(Path.Combine(folder, fileName));
						currentFile.Choices = savedChoices;
						currentFile.RecordRows = savedRecords;
						currentFile.Names = savedNames;
						currentFile.FilePath = savedPath;
						if (hasLinks)
						{
							linkRows.Clear();
							for (int l = 0; l < list.Count; l++)
							{
								// Remaps each link to its row's new position, e.g. index 5 becomes
								// 3 after two leading rows were removed; links whose rows were cut
								// are dropped.
								int num2 = rows.IndexOf(list[l].Row);
								if (num2 != -1)
								{
									linkRows.Add(num2, list[l].FirstText, list[l].SecondText);
								}
							}
							// The link table is written into the exported copy only if a link
							// survives.
							if (linkRows.Count != 0)
							{
								using (SQLiteConnection connection2 = new SQLiteConnection(SqliteHelper.ConnectionString(Path.Combine(folder, fileName))))
								{
									connection2.Open();
									SqliteHelper.WriteTable(connection2, linkTable, ResourceText.csz(1263252694));
								}
							}
						}
					}
				}
			}
			else
			{
				File.Copy(currentFile.FilePath, Path.Combine(folder, fileName));
			}
			// Reached only for files actually written, so the setting count equals the exported
			// files.
			section.Add(ResourceText.csz(1263258723), fileName);
		}
		exported = section.SettingCount != 0;
		if (exported)
		{
			config.SaveToFile(Path.Combine(folder, ResourceText.csz(1263258734)));
			groupStore?.SaveGroups(Path.Combine(folder, ResourceText.csz(1263252588)));
		}
	}

	/// <summary>
	/// Removes currentFile from the first group containing it, then stops, so membership in later
	/// groups is kept.
	/// </summary>
	private void RemoveFromGroups()
	{
		if (groupStore == null)
		{
			return;
		}
		for (int i = 0; i < groupStore.Groups.Count; i++)
		{
			if (groupStore.Groups[i].Files.Remove(currentFile))
			{
				break;
			}
		}
	}

	private void CancelButton_Click(object sender, EventArgs e)
	{
	}

	protected override void Dispose([SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", MessageId = "components")] bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer layout; cancelButton has DialogResult Cancel and is the form's CancelButton, so it
	/// and Esc close the dialog.
	/// </summary>
	private void InitializeComponent()
	{
		rangeGroupBox = new RadGroupBox();
		hintLabel = new RadLabel();
		rangeHeaderLabel = new RadLabel();
		timeHeaderLabel = new RadLabel();
		endTimePicker = new RadTimePicker();
		startTimePicker = new RadTimePicker();
		dateHeaderLabel = new RadLabel();
		maxTimeLabel = new RadLabel();
		minTimeLabel = new RadLabel();
		endDatePicker = new RadDateTimePicker();
		startDatePicker = new RadDateTimePicker();
		endLabel = new RadLabel();
		startLabel = new RadLabel();
		okButton = new RadButton();
		cancelButton = new RadButton();
		separator = new RadSeparator();
		((ISupportInitialize)rangeGroupBox).BeginInit();
		rangeGroupBox.SuspendLayout();
		((ISupportInitialize)hintLabel).BeginInit();
		((ISupportInitialize)rangeHeaderLabel).BeginInit();
		((ISupportInitialize)timeHeaderLabel).BeginInit();
		((ISupportInitialize)endTimePicker).BeginInit();
		((ISupportInitialize)startTimePicker).BeginInit();
		((ISupportInitialize)dateHeaderLabel).BeginInit();
		((ISupportInitialize)maxTimeLabel).BeginInit();
		((ISupportInitialize)minTimeLabel).BeginInit();
		((ISupportInitialize)endDatePicker).BeginInit();
		((ISupportInitialize)startDatePicker).BeginInit();
		((ISupportInitialize)endLabel).BeginInit();
		((ISupportInitialize)startLabel).BeginInit();
		((ISupportInitialize)okButton).BeginInit();
		((ISupportInitialize)cancelButton).BeginInit();
		((ISupportInitialize)separator).BeginInit();
		((ISupportInitialize)this).BeginInit();
		SuspendLayout();
		rangeGroupBox.AccessibleRole = AccessibleRole.Grouping;
		rangeGroupBox.Controls.Add(hintLabel);
		rangeGroupBox.Controls.Add(rangeHeaderLabel);
		rangeGroupBox.Controls.Add(timeHeaderLabel);
		rangeGroupBox.Controls.Add(endTimePicker);
		rangeGroupBox.Controls.Add(startTimePicker);
		rangeGroupBox.Controls.Add(dateHeaderLabel);
		rangeGroupBox.Controls.Add(maxTimeLabel);
		rangeGroupBox.Controls.Add(minTimeLabel);
		rangeGroupBox.Controls.Add(endDatePicker);
		rangeGroupBox.Controls.Add(startDatePicker);
		rangeGroupBox.Controls.Add(endLabel);
		rangeGroupBox.Controls.Add(startLabel);
		rangeGroupBox.HeaderText = ResourceText.csz(1263252573);
		rangeGroupBox.Location = new Point(12, 6);
		rangeGroupBox.Name = ResourceText.csz(1263252535);
		rangeGroupBox.Size = new Size(324, 132);
		rangeGroupBox.TabIndex = 0;
		rangeGroupBox.Text = ResourceText.csz(1263252573);
		hintLabel.ForeColor = Color.Red;
		hintLabel.Location = new Point(25, 110);
		hintLabel.Name = ResourceText.csz(1263252502);
		hintLabel.Size = new Size(275, 18);
		hintLabel.TabIndex = 7;
		hintLabel.Text = ResourceText.csz(1263252486);
		hintLabel.UseMnemonic = false;
		rangeHeaderLabel.Location = new Point(223, 23);
		rangeHeaderLabel.Name = ResourceText.csz(1263253385);
		rangeHeaderLabel.Size = new Size(66, 18);
		rangeHeaderLabel.TabIndex = 9;
		rangeHeaderLabel.Text = ResourceText.csz(1263254493);
		timeHeaderLabel.Location = new Point(145, 23);
		timeHeaderLabel.Name = ResourceText.csz(1263256533);
		timeHeaderLabel.Size = new Size(31, 18);
		timeHeaderLabel.TabIndex = 8;
		timeHeaderLabel.Text = ResourceText.csz(1263254451);
		endTimePicker.Location = new Point(145, 77);
		endTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
		endTimePicker.MinValue = new DateTime(0L);
		endTimePicker.Name = ResourceText.csz(1263254462);
		endTimePicker.Size = new Size(70, 20);
		endTimePicker.TabIndex = 3;
		endTimePicker.TabStop = false;
		endTimePicker.Value = new DateTime(2022, 3, 24, 15, 58, 44, 822);
		startTimePicker.Location = new Point(145, 46);
		startTimePicker.MaxValue = new DateTime(9999, 12, 31, 23, 59, 59, 0);
		startTimePicker.MinValue = new DateTime(0L);
		startTimePicker.Name = ResourceText.csz(1263254437);
		startTimePicker.Size = new Size(70, 20);
		startTimePicker.TabIndex = 1;
		startTimePicker.TabStop = false;
		startTimePicker.Value = new DateTime(2022, 3, 24, 15, 58, 39, 911);
		dateHeaderLabel.Location = new Point(52, 21);
		dateHeaderLabel.Name = ResourceText.csz(1263261896);
		dateHeaderLabel.Size = new Size(30, 18);
		dateHeaderLabel.TabIndex = 4;
		dateHeaderLabel.Text = ResourceText.csz(1263254422);
		maxTimeLabel.ForeColor = Color.Red;
		maxTimeLabel.Location = new Point(223, 78);
		maxTimeLabel.Name = ResourceText.csz(1263254429);
		maxTimeLabel.Size = new Size(27, 18);
		maxTimeLabel.TabIndex = 11;
		maxTimeLabel.Text = ResourceText.csz(1263254409);
		minTimeLabel.ForeColor = Color.Red;
		minTimeLabel.Location = new Point(223, 47);
		minTimeLabel.Name = ResourceText.csz(1263254391);
		minTimeLabel.Size = new Size(41, 18);
		minTimeLabel.TabIndex = 10;
		minTimeLabel.Text = ResourceText.csz(1263254369);
		endDatePicker.Location = new Point(52, 77);
		endDatePicker.Name = ResourceText.csz(1263254381);
		endDatePicker.Size = new Size(85, 20);
		endDatePicker.TabIndex = 2;
		endDatePicker.TabStop = false;
		endDatePicker.Text = ResourceText.csz(1263254360);
		endDatePicker.Value = new DateTime(2022, 3, 24, 10, 52, 45, 274);
		startDatePicker.Location = new Point(52, 46);
		startDatePicker.Name = ResourceText.csz(1263254348);
		startDatePicker.Size = new Size(85, 20);
		startDatePicker.TabIndex = 0;
		startDatePicker.TabStop = false;
		startDatePicker.Text = ResourceText.csz(1263254360);
		startDatePicker.Value = new DateTime(2022, 3, 24, 10, 52, 40, 145);
		endLabel.Location = new Point(25, 78);
		endLabel.Name = ResourceText.csz(1263253255);
		endLabel.Size = new Size(19, 18);
		endLabel.TabIndex = 6;
		endLabel.Text = ResourceText.csz(1263254329);
		startLabel.Location = new Point(12, 47);
		startLabel.Name = ResourceText.csz(1263254310);
		startLabel.Size = new Size(32, 18);
		startLabel.TabIndex = 5;
		startLabel.Text = ResourceText.csz(1263254294);
		okButton.Location = new Point(120, 170);
		okButton.Name = ResourceText.csz(1263262800);
		okButton.Size = new Size(50, 24);
		okButton.TabIndex = 1;
		okButton.Text = ResourceText.csz(1263262786);
		okButton.Click += OkButton_Click;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.Location = new Point(178, 170);
		cancelButton.Name = ResourceText.csz(1263263363);
		cancelButton.Size = new Size(50, 24);
		cancelButton.TabIndex = 2;
		cancelButton.Text = ResourceText.csz(1263263346);
		cancelButton.Click += CancelButton_Click;
		separator.Location = new Point(13, 152);
		separator.Name = ResourceText.csz(1263254301);
		separator.Size = new Size(322, 4);
		separator.TabIndex = 3;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = cancelButton;
		ClientSize = new Size(348, 206);
		Controls.Add(separator);
		Controls.Add(cancelButton);
		Controls.Add(okButton);
		Controls.Add(rangeGroupBox);
		FormBorderStyle = FormBorderStyle.FixedToolWindow;
		MaximizeBox = false;
		Name = ResourceText.csz(1263254257);
		RootElement.ApplyShapeToControl = true;
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterScreen;
		Text = string.Empty;
		Load += ExportRangeForm_Load;
		((ISupportInitialize)rangeGroupBox).EndInit();
		rangeGroupBox.ResumeLayout(false);
		rangeGroupBox.PerformLayout();
		((ISupportInitialize)hintLabel).EndInit();
		((ISupportInitialize)rangeHeaderLabel).EndInit();
		((ISupportInitialize)timeHeaderLabel).EndInit();
		((ISupportInitialize)endTimePicker).EndInit();
		((ISupportInitialize)startTimePicker).EndInit();
		((ISupportInitialize)dateHeaderLabel).EndInit();
		((ISupportInitialize)maxTimeLabel).EndInit();
		((ISupportInitialize)minTimeLabel).EndInit();
		((ISupportInitialize)endDatePicker).EndInit();
		((ISupportInitialize)startDatePicker).EndInit();
		((ISupportInitialize)endLabel).EndInit();
		((ISupportInitialize)startLabel).EndInit();
		((ISupportInitialize)okButton).EndInit();
		((ISupportInitialize)cancelButton).EndInit();
		((ISupportInitialize)separator).EndInit();
		((ISupportInitialize)this).EndInit();
		ResumeLayout(false);
	}
}
