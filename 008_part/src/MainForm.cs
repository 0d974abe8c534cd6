/*
 * A ribbon form loads one SQLite table into a RadGridView, lets the user add, edit, delete and
 * CSV-import rows in memory, and writes them back through a data adapter. The adapter, command
 * builder and table are created together when a database is opened and disposed together when it
 * is closed. saveButton.Enabled doubles as the unsaved-changes flag: edits set it, saving and
 * opening clear it, and closing the database or the form asks for confirmation while it is set.
 * ErgonomiaUstaw switches the ribbon between closed and opened states, and PrzyciskiUstaw
 * refreshes the row-dependent buttons and the count label.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

public sealed class MainForm : RadRibbonForm {
	/// <summary>
	/// The command builder generates the insert, update and delete commands that adapter.Update
	/// needs, so it is kept alongside the adapter for the whole time a database is open.
	/// </summary>
	SQLiteDataAdapter adapter;
	SQLiteCommandBuilder commandBuilder;
	DataTable table;
	System.ComponentModel.IContainer components;
	RadRibbonBar ribbonBar;
	RadStatusStrip statusStrip;
	Panel gridPanel;
	RadGridView grid;
	RibbonTab fileTab;
	RadRibbonBarGroup fileGroup;
	RadRibbonBarGroup editGroup;
	RadRibbonBarGroup toolsGroup;
	RadRibbonBarGroup templateGroup;
	RadRibbonBarGroup aboutGroup;
	RadButtonElement addButton;
	RadButtonElement editButton;
	RadButtonElement deleteButton;
	RadButtonElement settingsButton;
	RadButtonElement importButton;
	RadButtonElement duplicatesButton;
	RadButtonElement templateButton;
	RadButtonElement aboutButton;
	RadButtonElement openButton;
	RadButtonElement saveButton;
	RadButtonElement closeButton;
	RadLabelElement versionLabel;
	RadLabelElement pathLabel;
	CommandBarSeparator statusSeparator;
	RadLabelElement infoLabel;
	RadLabelElement countLabel;

	public MainForm() {
		InitializeComponent();
	}

	void FormClosingHandler(object sender, FormClosingEventArgs e) {
		// Button2 makes Cancel the default, so pressing Enter keeps the form open while changes
		// are unsaved.
		if (saveButton.Enabled) e.Cancel = MessageBox.Show(StringTable.Get(1477320724), StringTable.Get(1477320829), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK;
	}

	void AppLoadHandler(object sender, EventArgs e) {
		RibbonHelper.Apply(RibbonBar);
		MessageService.SetCaption(StringTable.Get(1477320829));
		MessageService.Initialize();
		MessageService.SetOwner(this);
		// A failed configuration check closes the form during Load, before the grid is configured.
		if (!ConnectionHelper.CheckConfiguration()) Close(); else {
			GridHelper.Configure(grid, new GridOptions() { SelectionMode = GridViewSelectionMode.CellSelect });
			GridRegistry.ActiveGrid = grid;
		}
	}

	void knBazaOwClickHandler(object sender, EventArgs e) {
		if (!File.Exists(AppSettings.DatabasePath)) {
			MessageService.ShowWarning(StringTable.Get(1477319583) + AppSettings.DatabasePath + StringTable.Get(1477337026));
			return;
		}
		var query = StringTable.Get(1477337050);
		var connectionString = ConnectionHelper.GetConnectionString(AppSettings.DatabasePath);
		// AddWithKey loads the primary key into the table schema, which the command builder needs
		// in order to build update and delete commands.
		adapter = new SQLiteDataAdapter(query, connectionString) { MissingSchemaAction = MissingSchemaAction.AddWithKey };
		commandBuilder = new SQLiteCommandBuilder(adapter);
		table = new DataTable();
		try { adapter.Fill(table); } catch (Exception x) {MessageService.ShowWarning(x.Message); return;}
		if (!TableValidator.IsValid(table)) { MessageService.ShowWarning(StringTable.Get(1477319583) + AppSettings.DatabasePath + StringTable.Get(1477337087)); return;}
		grid.DataSource = table;
		grid.Columns[StringTable.Get(1477323432)].IsVisible = false;
		grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
		// Opening always starts unchanged, so this also disables the save button.
		ErgonomiaUstaw(true);
		PrzyciskiUstaw();
		pathLabel.Text = AppSettings.DatabasePath;
		MessageService.ShowInfo(StringTable.Get(1477336981));
	}

	void ErgonomiaUstaw(bool opened) {
		openButton.Enabled = !opened;
		saveButton.Enabled = false;
		closeButton.Enabled = opened;
		editGroup.Enabled = opened;
		toolsGroup.Enabled = opened;
	}

	void KanalZapisDbClickHandler(object sender, EventArgs e) {
		// Update writes every added, modified and deleted row; an exception here is not caught,
		// and the save button then stays enabled.
		adapter.Update(table);
		MessageService.ShowInfo(StringTable.Get(1477337009));
		saveButton.Enabled = false;
	}

	void RenDodajClickHandler(object sender, EventArgs e) {
		using (var editor = new RecordEditorForm(null)) if (editor.ShowDialog() == DialogResult.OK) {
			var record = (RecordData)editor.Tag;
			// The first column gets null, and address, reason and date fill the next three, so the
			// query's column order must match.
			table.Rows.Add(null, record.Address, record.Reason, record.Date);
			saveButton.Enabled = true;
			PrzyciskiUstaw();
			grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
		}
	}

	void KanalEdycjaClickHandler(object sender, EventArgs e) {
		if (grid.SelectedRows != null && grid.SelectedRows.Count == 1) {
			var row = grid.SelectedRows[0];
			var record = new RecordData() {
				Address = row.Cells[StringTable.Get(1477316146)].Value as string,
				Reason = row.Cells[StringTable.Get(1477323443)].Value as string,
				Date = row.Cells[StringTable.Get(1477323341)].Value as string,
			};
			using (var editor = new RecordEditorForm(record)) if (editor.ShowDialog() == DialogResult.OK) {
				record = (RecordData)editor.Tag;
				row.Cells[StringTable.Get(1477316146)].Value = record.Address;
				row.Cells[StringTable.Get(1477323443)].Value = record.Reason;
				row.Cells[StringTable.Get(1477323341)].Value = record.Date;
				// EndEdit commits the cell values into the bound row, so the row counts as
				// modified when the table is saved.
				if (row.DataBoundItem is System.ComponentModel.IEditableObject) ((System.ComponentModel.IEditableObject)row.DataBoundItem).EndEdit();
				saveButton.Enabled = true;
				grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
			}
		} else MessageService.ShowWarning(StringTable.Get(1477336843));
	}

	void kanalUsuwaClickHandler(object sender, EventArgs e) {
		if (grid.SelectedRows != null && grid.SelectedRows.Count != 0) {
			// One row gets a fixed question; for example, 3 rows get the formatted question with 3
			// inserted.
			var question = grid.SelectedRows.Count == 1 ? StringTable.Get(1477336784) : string.Format(StringTable.Get(1477336880), grid.SelectedRows.Count);
			if (MessageBox.Show(question, StringTable.Get(1477320829), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1) == DialogResult.OK) {
				grid.GridNavigator.DeleteSelectedRows();
				saveButton.Enabled = true;
				PrzyciskiUstaw();
				grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
			}
		} else MessageService.ShowWarning(StringTable.Get(1477336821));
	}

	void KanalUstawieniaClickHandler(object sender, EventArgs e) {
		using (var settings = new SettingsForm()) if (settings.ShowDialog() == DialogResult.OK) {
			saveButton.Enabled = true;
			grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
		}
	}

	void KanalKasujDuplikatyClickHandler(object sender, EventArgs e) {
		// Exports the rows the grid currently shows, after any filter, as an xlsx report; the
		// message reports the same ChildRows count.
		if (grid.ChildRows.Count != 0) {
			DataTable filtered;
			if (GridHelper.TryGetTable(grid, out filtered, true)) {
				ReportWriter.SetTitle(filtered, StringTable.Get(1477336566));
				if (TableExporter.Export(new DataTable[] {filtered}, ExportMode.Xlsx, StringTable.Get(1477336566), true, true, null)) {
					MessageService.ShowInfo(string.Format(StringTable.Get(1477336459), grid.ChildRows.Count));
				}
			}
		} else MessageService.ShowWarning(StringTable.Get(1477336498));
	}

	void KanalSzablonClickHandler(object sender, EventArgs e) {
		var dialog = new SaveFileDialog();
		dialog.Filter = StringTable.Get(1477336394);
		dialog.FileName = StringTable.Get(1477336430);
		dialog.InitialDirectory = AppSettings.OutputDirectory;
		string fileName;
		using (var saveDialog = dialog) {
			if (saveDialog.ShowDialog() != DialogResult.OK) return;
			fileName = saveDialog.FileName;
		}
		// The dialog is disposed before copying, and only its chosen file name is kept.
		SkopiujZasoby(StringTable.Get(1477336334), fileName);
		MessageService.ShowInfo(StringTable.Get(1477319583) + fileName + StringTable.Get(1477336379));
	}

	void SkopiujZasoby(string resourceName, string targetPath) {
		// The existing file is deleted first, so FileMode.CreateNew does not fail on it.
		if (File.Exists(targetPath)) File.Delete(targetPath);
		using (var source = Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName))
		using (var target = File.Open(targetPath, FileMode.CreateNew)) {
			if (source == null) throw new FileNotFoundException(resourceName + StringTable.Get(1477336292));
			// The resource is copied in 10240-byte chunks until Read returns 0.
			var buffer = new byte[0x2800];
			int read;
			while ((read = source.Read(buffer, 0, buffer.Length)) > 0) target.Write(buffer, 0, read);
			target.Flush();
		}
	}

	void PomocAboutClickHandler(object sender, EventArgs e) {
		using (var about = new AboutForm()) about.ShowDialog();
	}

	/// <summary>
	/// Wired to FilterChanged, so the count label follows the filter.
	/// </summary>
	void TabelaChildRowCountChanged(object sender, GridViewCollectionChangedEventArgs e) {
		LiczbaUstaw();
	}

	void PrzyciskiUstaw() {
		LiczbaUstaw();
		var hasRows = table.Rows.Count != 0;
		editButton.Enabled = hasRows;
		deleteButton.Enabled = hasRows;
		settingsButton.Enabled = hasRows;
		duplicatesButton.Enabled = hasRows;
	}

	/// <summary>
	/// For example, a filter showing 3 rows with grid.RowCount at 10 formats the label with 3 and
	/// 10.
	/// </summary>
	void LiczbaUstaw() => countLabel.Text = string.Format(StringTable.Get(1477324596), grid.ChildRows.Count, grid.RowCount);

	protected override void Dispose(bool disposing) {
		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// The close button's handler asks for confirmation while changes are unsaved, then unbinds the
	/// grid before disposing the table, builder and adapter and resetting the labels. The import
	/// handler reads a CSV file and matches its headers against three normalized names. It stops if
	/// nothing matches or the first name is missing. Each CSV row becomes a four-value array with
	/// index 0 left null, the address formatted as an IP address, and empty strings for unmatched
	/// columns. Rows whose address comes out empty are skipped.
	/// </summary>
	void InitializeComponent() {
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
		ribbonBar = new RadRibbonBar();
		fileTab = new RibbonTab();
		fileGroup = new RadRibbonBarGroup();
		openButton = new RadButtonElement();
		saveButton = new RadButtonElement();
		closeButton = new RadButtonElement();
		editGroup = new RadRibbonBarGroup();
		addButton = new RadButtonElement();
		editButton = new RadButtonElement();
		deleteButton = new RadButtonElement();
		settingsButton = new RadButtonElement();
		toolsGroup = new RadRibbonBarGroup();
		importButton = new RadButtonElement();
		duplicatesButton = new RadButtonElement();
		templateGroup = new RadRibbonBarGroup();
		templateButton = new RadButtonElement();
		aboutGroup = new RadRibbonBarGroup();
		aboutButton = new RadButtonElement();
		statusStrip = new RadStatusStrip();
		versionLabel = new RadLabelElement();
		pathLabel = new RadLabelElement();
		statusSeparator = new CommandBarSeparator();
		infoLabel = new RadLabelElement();
		countLabel = new RadLabelElement();
		gridPanel = new Panel();
		grid = new RadGridView();
		((System.ComponentModel.ISupportInitialize)(ribbonBar)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(statusStrip)).BeginInit();
		gridPanel.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(grid.MasterTemplate)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
		SuspendLayout();
		// 
		// ribbonBar
		// 
		this.ribbonBar.CommandTabs.AddRange(new RadItem[] {
		fileTab});
		this.ribbonBar.Location = new System.Drawing.Point(0, 0);
		this.ribbonBar.Name = StringTable.Get(1477336207);
		this.ribbonBar.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
		this.ribbonBar.Size = new System.Drawing.Size(1016, 167);
		this.ribbonBar.StartButtonImage = null;
		this.ribbonBar.TabIndex = 0;
		this.ribbonBar.Text = StringTable.Get(1477320829);
		// 
		// fileTab
		// 
		this.fileTab.IsSelected = true;
		this.fileTab.Items.AddRange(new RadItem[] {
		fileGroup,
		editGroup,
		toolsGroup,
		templateGroup,
		aboutGroup});
		this.fileTab.Name = StringTable.Get(1477336219);
		this.fileTab.Text = StringTable.Get(1477336247);
		this.fileTab.UseMnemonic = false;
		// 
		// fileGroup
		// 
		this.fileGroup.Items.AddRange(new RadItem[] {
		openButton,
		saveButton,
		closeButton});
		this.fileGroup.Name = StringTable.Get(1477336248);
		this.fileGroup.Text = StringTable.Get(1477336152);
		// 
		// openButton
		// 
		this.openButton.AutoSize = false;
		this.openButton.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
		this.openButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477336169))));
		this.openButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.openButton.Name = StringTable.Get(1477336076);
		this.openButton.Text = StringTable.Get(1477336101);
		this.openButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.openButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.openButton.ToolTipText = StringTable.Get(1477336110);
		this.openButton.Click += new System.EventHandler(knBazaOwClickHandler);
		// 
		// saveButton
		// 
		this.saveButton.AutoSize = false;
		this.saveButton.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
		this.saveButton.Enabled = false;
		this.saveButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477336122))));
		this.saveButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.saveButton.Name = StringTable.Get(1477336025);
		this.saveButton.Text = StringTable.Get(1477336054);
		this.saveButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.saveButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.saveButton.ToolTipText = StringTable.Get(1477336059);
		this.saveButton.Click += new System.EventHandler(KanalZapisDbClickHandler);
		// 
		// closeButton
		// 
		this.closeButton.AutoSize = false;
		this.closeButton.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
		this.closeButton.Enabled = false;
		this.closeButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335959))));
		this.closeButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.closeButton.Name = StringTable.Get(1477335989);
		this.closeButton.Text = StringTable.Get(1477335885);
		this.closeButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.closeButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.closeButton.ToolTipText = StringTable.Get(1477335889);
		this.closeButton.Click += new System.EventHandler((sender, e) => {
			if (saveButton.Enabled) {
				if (MessageBox.Show(StringTable.Get(1477336914), StringTable.Get(1477320829), MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.OK) return;
			}
			grid.DataSource = null;
			table.Dispose();
			table = null;
			commandBuilder.Dispose();
			commandBuilder = null;
			adapter.Dispose();
			adapter = null;
			ErgonomiaUstaw(false);
			pathLabel.Text = string.Empty;
			countLabel.Text = string.Empty;
		});
		// 
		// editGroup
		// 
		this.editGroup.Enabled = false;
		this.editGroup.Items.AddRange(new RadItem[] {
		addButton,
		editButton,
		deleteButton,
		settingsButton});
		this.editGroup.Name = StringTable.Get(1477335916);
		this.editGroup.Text = StringTable.Get(1477325442);
		// 
		// addButton
		// 
		this.addButton.AutoSize = false;
		this.addButton.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
		this.addButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335821))));
		this.addButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.addButton.Name = StringTable.Get(1477335846);
		this.addButton.Text = StringTable.Get(1477319161);
		this.addButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.addButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.addButton.ToolTipText = StringTable.Get(1477321192);
		this.addButton.Click += new System.EventHandler(RenDodajClickHandler);
		// 
		// editButton
		// 
		this.editButton.AutoSize = false;
		this.editButton.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
		this.editButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335869))));
		this.editButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.editButton.Name = StringTable.Get(1477335761);
		this.editButton.Text = StringTable.Get(1477335791);
		this.editButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.editButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.editButton.ToolTipText = StringTable.Get(1477321100);
		this.editButton.Click += new System.EventHandler(KanalEdycjaClickHandler);
		// 
		// deleteButton
		// 
		this.deleteButton.AutoSize = false;
		this.deleteButton.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
		this.deleteButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335792))));
		this.deleteButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.deleteButton.Name = StringTable.Get(1477335702);
		this.deleteButton.Text = StringTable.Get(1477335726);
		this.deleteButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.deleteButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.deleteButton.ToolTipText = StringTable.Get(1477335741);
		this.deleteButton.Click += new System.EventHandler(kanalUsuwaClickHandler);
		// 
		// settingsButton
		// 
		this.settingsButton.AutoSize = false;
		this.settingsButton.Bounds = new System.Drawing.Rectangle(0, 0, 55, 66);
		this.settingsButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335635))));
		this.settingsButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.settingsButton.Name = StringTable.Get(1477335671);
		this.settingsButton.Text = StringTable.Get(1477335565);
		this.settingsButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.settingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.settingsButton.ToolTipText = StringTable.Get(1477320800);
		this.settingsButton.Click += new System.EventHandler(KanalUstawieniaClickHandler);
		// 
		// toolsGroup
		// 
		this.toolsGroup.Enabled = false;
		this.toolsGroup.Items.AddRange(new RadItem[] {
		importButton,
		duplicatesButton});
		this.toolsGroup.Name = StringTable.Get(1477335574);
		this.toolsGroup.Text = StringTable.Get(1477335600);
		// 
		// importButton
		// 
		this.importButton.AutoSize = false;
		this.importButton.Bounds = new System.Drawing.Rectangle(0, 0, 60, 66);
		this.importButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335491))));
		this.importButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.importButton.Name = StringTable.Get(1477335522);
		this.importButton.Text = StringTable.Get(1477335431);
		this.importButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.importButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.importButton.ToolTipText = StringTable.Get(1477335434);
		this.importButton.Click += new System.EventHandler((sender, e) => {
			int i, j;
			string[][] headers;
			int column, added, rowIndex;
			string[] values;
			DataTable source;
			bool[] found;
			DataRow row;
			string value;
			string[] columns;
			string path;
			if (!FileImporter.TryImportCsv(out path, out source)) return;
			headers = new string[][] {
				new string[] {StringTable.Get(1477316146)},
				new string[] {StringTable.Get(1477323443)},
				new string[] {StringTable.Get(1477323341)},
			};
			for (j = 0; j < headers.Length; j++) for (i = 0; i < headers[j].Length; i++) headers[j][i] = ColumnMapper.Normalize(headers[j][i]);
			if (ColumnMapper.Match(headers, source, out found, out columns) == 0) {
				MessageService.ShowWarning(StringTable.Get(1477336734));
				return;
			}
			if (!found[0]) {
				MessageService.ShowWarning(StringTable.Get(1477336682));
				return;
			}
			added = 0;
			grid.BeginUpdate();
			for (rowIndex = 0; rowIndex < source.Rows.Count; rowIndex++) {
				row = source.Rows[rowIndex];
				values = new string[4];
				for (column = 0; column < 3; column++) {
					if (found[column]) {
						value = (string)row[columns[column]];
						values[column + 1] = ValueFormatter.Format(value, column == 0 ? ValueFormat.IpAddress : ValueFormat.Text);
					} else values[column + 1] = string.Empty;
				}
				if (values[1] != string.Empty) {
					table.Rows.Add(values);
					added++;
				}
			}
			grid.EndUpdate();
			if (added != 0) {
				grid.GridNavigator.SelectLastRow();
				grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
				saveButton.Enabled = true;
				PrzyciskiUstaw();
				MessageService.ShowInfo(string.Format(StringTable.Get(1477336519), added));
			} else MessageService.ShowWarning(StringTable.Get(1477336542));
		});
		// 
		// duplicatesButton
		// 
		this.duplicatesButton.AutoSize = false;
		this.duplicatesButton.Bounds = new System.Drawing.Rectangle(0, 0, 60, 66);
		this.duplicatesButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335460))));
		this.duplicatesButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.duplicatesButton.Name = StringTable.Get(1477335367);
		this.duplicatesButton.Text = StringTable.Get(1477325173);
		this.duplicatesButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.duplicatesButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.duplicatesButton.ToolTipText = StringTable.Get(1477335384);
		this.duplicatesButton.Click += new System.EventHandler(KanalKasujDuplikatyClickHandler);
		// 
		// templateGroup
		// 
		this.templateGroup.Items.AddRange(new RadItem[] {
		templateButton});
		this.templateGroup.Name = StringTable.Get(1477335402);
		this.templateGroup.Text = StringTable.Get(1477335305);
		// 
		// templateButton
		// 
		this.templateButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335325))));
		this.templateButton.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
		this.templateButton.Name = StringTable.Get(1477335359);
		this.templateButton.Text = StringTable.Get(1477335251);
		this.templateButton.TextAlignment = System.Drawing.ContentAlignment.BottomCenter;
		this.templateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
		this.templateButton.ToolTipText = StringTable.Get(1477335279);
		this.templateButton.Click += new System.EventHandler(KanalSzablonClickHandler);
		// 
		// aboutGroup
		// 
		this.aboutGroup.Items.AddRange(new RadItem[] {
		aboutButton});
		this.aboutGroup.Name = StringTable.Get(1477335183);
		this.aboutGroup.Text = StringTable.Get(1477321895);
		// 
		// aboutButton
		// 
		this.aboutButton.AutoSize = false;
		this.aboutButton.Bounds = new System.Drawing.Rectangle(0, 0, 52, 67);
		this.aboutButton.DisplayStyle = DisplayStyle.Image;
		this.aboutButton.Image = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(1477335202))));
		this.aboutButton.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.aboutButton.Name = StringTable.Get(1477335111);
		this.aboutButton.Text = StringTable.Get(1477321895);
		this.aboutButton.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
		this.aboutButton.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
		this.aboutButton.ToolTipText = StringTable.Get(1477335122);
		this.aboutButton.Click += new System.EventHandler(PomocAboutClickHandler);
		// 
		// statusStrip
		// 
		this.statusStrip.Items.AddRange(new RadItem[] {
		versionLabel,
		pathLabel,
		statusSeparator,
		infoLabel,
		countLabel});
		this.statusStrip.Location = new System.Drawing.Point(0, 689);
		this.statusStrip.Name = StringTable.Get(1477335150);
		this.statusStrip.Size = new System.Drawing.Size(1016, 26);
		this.statusStrip.SizingGrip = false;
		this.statusStrip.TabIndex = 1;
		// 
		// versionLabel
		// 
		this.versionLabel.Name = StringTable.Get(1477335044);
		this.statusStrip.SetSpring(this.versionLabel, false);
		this.versionLabel.Text = StringTable.Get(1477335069);
		this.versionLabel.TextWrap = true;
		// 
		// pathLabel
		// 
		this.pathLabel.Name = StringTable.Get(1477335085);
		this.statusStrip.SetSpring(this.pathLabel, false);
		this.pathLabel.Text = string.Empty;
		this.pathLabel.TextWrap = true;
		// 
		// statusSeparator
		// 
		this.statusSeparator.Name = StringTable.Get(1477335103);
		this.statusStrip.SetSpring(this.statusSeparator, false);
		this.statusSeparator.VisibleInOverflowMenu = false;
		// 
		// infoLabel
		// 
		this.infoLabel.Name = StringTable.Get(1477334992);
		this.statusStrip.SetSpring(this.infoLabel, false);
		this.infoLabel.Text = StringTable.Get(1477335017);
		this.infoLabel.TextWrap = true;
		// 
		// countLabel
		// 
		this.countLabel.Name = StringTable.Get(1477324638);
		this.statusStrip.SetSpring(this.countLabel, false);
		this.countLabel.Text = string.Empty;
		this.countLabel.TextWrap = true;
		// 
		// gridPanel
		// 
		this.gridPanel.Controls.Add(this.grid);
		this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
		this.gridPanel.Location = new System.Drawing.Point(0, 167);
		this.gridPanel.Name = StringTable.Get(1477335038);
		this.gridPanel.Size = new System.Drawing.Size(1016, 522);
		this.gridPanel.TabIndex = 2;
		// 
		// grid
		// 
		this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
		this.grid.Location = new System.Drawing.Point(0, 0);
		this.grid.Name = StringTable.Get(1477334925);
		this.grid.Size = new System.Drawing.Size(1016, 522);
		this.grid.TabIndex = 0;
		this.grid.FilterChanged += new Telerik.WinControls.UI.GridViewCollectionChangedEventHandler(TabelaChildRowCountChanged);
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(1016, 715);
		this.Controls.Add(gridPanel);
		this.Controls.Add(statusStrip);
		this.Controls.Add(ribbonBar);
		this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(1477334928))));
		this.Name = StringTable.Get(1477334947);
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
		this.Text = StringTable.Get(1477320829);
		this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
		this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormClosingHandler);
		this.Load += new System.EventHandler(AppLoadHandler);
		((System.ComponentModel.ISupportInitialize)(this.ribbonBar)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.statusStrip)).EndInit();
		this.gridPanel.ResumeLayout(false);
		((System.ComponentModel.ISupportInitialize)(this.grid.MasterTemplate)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		ResumeLayout(false);
		PerformLayout();
	}
}
