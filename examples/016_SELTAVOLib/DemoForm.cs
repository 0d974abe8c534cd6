using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;
using Telerik.WinControls.UI;

/// <summary>
/// Shows the library's parts the way a host window joins them: the recent-folders button, the
/// record-file pickers, a grid with the table rules and date filters, the picker and drop-down
/// helpers, the confirm box, a map marker with its label, case groups, the day index, a text
/// export read and the lookup tables' sizes.
/// </summary>
internal sealed class DemoForm : RadForm {
	static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;

	readonly RadSplitContainer split = new RadSplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
	readonly SplitPanel top = new SplitPanel();
	readonly SplitPanel bottom = new SplitPanel();
	readonly RadSplitButton folderButton = new RadSplitButton { Text = "Folder", Width = 160 };
	readonly RadDateTimePicker fromPicker = new RadDateTimePicker { Width = 120 };
	readonly RadDateTimePicker toPicker = new RadDateTimePicker { Width = 120 };
	readonly RadDropDownList groupTypeList = new RadDropDownList { Width = 100 };
	readonly RadGridView grid = new RadGridView { Dock = DockStyle.Fill };
	readonly GMapControl map = new GMapControl { Dock = DockStyle.Right, Width = 360, MinZoom = 2, MaxZoom = 12, EmptyTileColor = System.Drawing.Color.LightSteelBlue };
	readonly RadLabel status = new RadLabel { AutoSize = true };
	readonly RadLabel counts = new RadLabel { AutoSize = true };
	readonly DataTable table = TableFactory.CreateSampleTable();
	readonly List<ReportContext> reports;
	readonly RecentFoldersMenu recentFolders;

	public DemoForm() {
		Text = "016 library example";
		ClientSize = new System.Drawing.Size(1000, 620);
		table.Rows.Add(1, "a", "x");
		table.Rows.Add(2, "b", "y");
		table.Rows.Add(3, "b", "y");
		grid.DataSource = table;
		reports = new List<ReportContext> { new ConstantFlagRule { Name = "Report 1", Table = table }, new BoolFlagRule { Name = "Report 2", Table = table } };

		recentFolders = new RecentFoldersMenu(this, folderButton.DropDownButtonElement, Path.Combine(Folder, "RecentFolders.ini"));
		recentFolders.AddFolderChangedHandler((sender, e) => status.Text = "Folder: " + e.Folder);

		fromPicker.ConfigureDateDisplay();
		toPicker.ConfigureDateDisplay();
		fromPicker.SetDateRange(new DateTime(2020, 1, 1), DateTime.Today);
		toPicker.SetDateRange(new DateTime(2020, 1, 1), DateTime.Today);
		groupTypeList.ApplyItemsStyle(Enum.GetNames(typeof(CaseLib.GroupType)));
		groupTypeList.SelectedIndex = 0;

		GMapOverlay overlay = new GMapOverlay("markers");
		GMapMarker marker = new GMarkerGoogle(new PointLatLng(44.82, 20.46), GMarkerGoogleType.green) { ToolTipText = "1", ToolTipMode = MarkerTooltipMode.Always };
		marker.ToolTip = new MarkerToolTip(marker, "1", "detail");
		overlay.Markers.Add(marker);
		map.Overlays.Add(overlay);
		map.Zoom = 10;
		map.Position = marker.Position;

		FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
		buttons.Controls.Add(folderButton);
		Add(buttons, "Pick record file", PickFile);
		Add(buttons, "Load records", LoadRecords);
		Add(buttons, "Apply rules", ApplyRules);
		buttons.Controls.Add(fromPicker);
		buttons.Controls.Add(toPicker);
		Add(buttons, "Filter dates", FilterDates);
		buttons.Controls.Add(groupTypeList);
		Add(buttons, "Save/load groups", SaveAndLoadGroups);
		Add(buttons, "Day index", BuildDayIndex);
		Add(buttons, "Read text export", ReadTextExport);
		Add(buttons, "Confirm", Confirm);
		Add(buttons, "Lookup tables", ShowCounts);
		buttons.Controls.Add(status);
		buttons.Controls.Add(counts);
		top.Controls.Add(buttons);
		bottom.Controls.Add(grid);
		bottom.Controls.Add(map);
		split.Controls.Add(top);
		split.Controls.Add(bottom);
		top.SizeInfo.AbsoluteSize = new System.Drawing.Size(0, 110);
		top.SizeInfo.SizeMode = Telerik.WinControls.UI.Docking.SplitPanelSizeMode.Absolute;
		Controls.Add(split);
		Load += (sender, e) => top.LockMeasuredSize();
	}

	/// <summary>
	/// A button for one job; a job that stops with an error shows the error in the status line.
	/// </summary>
	void Add(Control buttons, string text, Action action) {
		RadButton button = new RadButton { Text = text, AutoSize = true };
		button.Click += (sender, e) => {
			try {
				action();
			}
			catch (Exception ex) {
				status.Text = "Stopped: " + ex.Message;
			}
		};
		buttons.Controls.Add(button);
	}

	void PickFile() {
		status.Text = SourceFileLoader.TryPickSourceFile(out string path) ? "Picked " + path : "No file picked";
	}

	void LoadRecords() {
		status.Text = SourceFileLoader.TryLoadRecords(Consts.HeaderPhone1, out List<SourceRecord> records, out int count)
			? $"{records.Count} files, {count} numbers" : "No records loaded";
	}

	void ApplyRules() {
		status.Text = TableRuleApplier.ApplyRules(table) ? "Rules applied" : "No rule set matches";
		grid.DataSource = null;
		grid.DataSource = table;
	}

	void FilterDates() {
		DateFilterBuilder.CreateDateFilters(fromPicker.Value, toPicker.Value, null, null, false, false, false, out FilterBase dateFilter, out FilterBase timeFilter);
		table.DefaultView.RowFilter = DateFilterBuilder.BuildFilterExpression(new List<FilterBase> { dateFilter, timeFilter });
	}

	void SaveAndLoadGroups() {
		string path = Path.Combine(Folder, "Groups.ini");
		ItemGroupStore store = new ItemGroupStore();
		ReportGroup group = new ReportGroup("Group 1", (CaseLib.GroupType)groupTypeList.SelectedIndex);
		group.Reports.AddRange(reports);
		store.Groups.Add(group);
		store.Save(path);
		ItemGroupStore loaded = new ItemGroupStore();
		status.Text = loaded.Load(path, reports)
			? string.Join("; ", loaded.Groups.Select(g => $"{g.Name} ({g.Type}): {string.Join(", ", g.Reports.Select(r => r.Name))}")) : "Groups not loaded";
	}

	void BuildDayIndex() {
		DateIndex index = new DateIndex(reports[0]);
		status.Text = $"{index.DatesByDay.Count} days";
	}

	void ReadTextExport() {
		using (OpenFileDialog dialog = new OpenFileDialog()) {
			if (dialog.ShowDialog(this) != DialogResult.OK) {
				return;
			}
			int lines = 0;
			using (HeaderSkippingReader reader = new HeaderSkippingReader(dialog.FileName)) {
				while (reader.ReadLine() != null) {
					lines++;
				}
			}
			status.Text = $"{lines} lines, marker {(HeaderSkippingReader.ContainsMarker(dialog.FileName) ? "found" : "not found")}";
		}
	}

	void Confirm() {
		status.Text = "Answer: " + MessageLocalizationProvider.ShowLocalizedMessage("Save the groups?", "Yes", "No", MessageBoxButtons.OKCancel);
	}

	void ShowCounts() {
		counts.Text = $"Codes {CodeTable.Entries.Count}, group codes {GroupCodeTable.GroupEntries.Count}, ISP names {IspLookup.Entries.Count}, reference nodes {ReferenceTables.Nodes.Count}";
	}
}
