/*
 * Lets the user load one folder's batch of spreadsheet files, list, filter and sort them, preview
 * the selected file's sheets in grids, delete or rename files on disk, and collect parsed values
 * from file names or named columns. AddFiles builds one LoadOptions per file in loadedFiles, and
 * ShowFiles turns any ordering of that list into list items whose Tag is the file's
 * SpreadsheetSource. Selection changes restart a short timer whose tick loads and shows the chosen
 * file; other sheets are read only when their page is first selected. The suppressSelectionEvents
 * flag is set around every bulk change to the list so those changes never start a file load.
 */
namespace Belsavia
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Windows.Forms;
	using SharpConfig;
	using Telerik.WinControls;
	using Telerik.WinControls.Data;
	using Telerik.WinControls.UI;

	public sealed partial class WorkbookBrowserForm
	{
		public WorkbookBrowserForm()
		{
			InitializeComponent();
		}

		private void OnFormLoad(object sender, EventArgs e)
		{
			// The license check runs after the logger is started so a failure can be logged, and
			// it closes the form before any other setup is done.
			RibbonBar.ApplyCompactLayout();
			Logger.SetApplicationName(ResourceStrings.Get(1605905942));
			Logger.Start();
			Logger.AttachTo(this);
			if (!LicenseValidator.Validate())
			{
				Close();
				return;
			}
			sheetPageView.ViewElement.Padding = new Padding(0);
			RadPageViewStripElement stripElement = (RadPageViewStripElement)sheetPageView.ViewElement;
			StripViewButtonsPanel buttonsPanel = stripElement.ItemContainer.ButtonsPanel;
			stripElement.StripButtons = StripViewButtons.LeftScroll | StripViewButtons.RightScroll | StripViewButtons.ItemList;
			buttonsPanel.ItemListButton.Image = IconLibrary.ListIcon();
			buttonsPanel.ItemListButton.MinSize = new Size(20, 20);
			buttonsPanel.ItemListButton.ToolTipText = ResourceStrings.Get(1605905930);
			buttonsPanel.ScrollLeftButton.Image = IconLibrary.ScrollLeftIcon();
			buttonsPanel.ScrollLeftButton.MinSize = new Size(20, 20);
			buttonsPanel.ScrollLeftButton.ToolTipText = ResourceStrings.Get(1605906044);
			buttonsPanel.ScrollRightButton.Image = IconLibrary.ScrollRightIcon();
			buttonsPanel.ScrollRightButton.MinSize = new Size(20, 20);
			buttonsPanel.ScrollRightButton.ToolTipText = ResourceStrings.Get(1605906030);
			// The cast keeps a reference to the list's selection collection; UpdateState and the
			// delete, rename and filter handlers all read this one field.
			selectedItems = (RadListDataItemSelectedCollection)fileList.SelectedItems;
			// Files picked through the add button come back through the callback below and are
			// passed to AddFiles.
			fileSelection = new FileSelectionController(this, addFileButton, AppPaths.ConfigFile, ResourceStrings.Get(1605905987), 10);
			fileSelection.OnFilesSelected(delegate(object _, FileDialogEventArgs arg)
			{
				AddFiles(arg.Dialog);
			});
			// Each selection change disables and re-enables this 5 ms timer, so a quick run of
			// changes leads to a single ShowSelectedFile call.
			selectionTimer = new System.Windows.Forms.Timer
			{
				Interval = 5
			};
			selectionTimer.Tick += OnSelectionTimerTick;
			// The sort menu must exist before any files are shown, because ShowFiles sets check
			// marks on items 0, 1, 3 and 4.
			BuildSortMenu();
			LoadSettings();
			KeyPreview = true;
			KeyDown += OnFormKeyDown;
		}

		/// <summary>
		/// Item 0 keeps load order, 1 sorts by name descending, 2 is a separator, and 3 and 4 sort
		/// by size; these positions are the checkedIndex values passed to ShowFiles.
		/// </summary>
		private void BuildSortMenu()
		{
			sortDropDown.Items.Add(CreateMenuItem(ResourceStrings.Get(1605906102), delegate
			{
				ShowFiles(loadedFiles, 0);
			}));
			sortDropDown.Items.Add(CreateMenuItem(ResourceStrings.Get(1605906066), delegate
			{
				ShowFiles(loadedFiles.OrderByDescending(file => file.FileName), 1);
			}));
			sortDropDown.Items.Add(new RadMenuSeparatorItem());
			sortDropDown.Items.Add(CreateMenuItem(ResourceStrings.Get(1605906161), SortBySizeAscending));
			sortDropDown.Items.Add(CreateMenuItem(ResourceStrings.Get(1605906157), SortBySizeDescending));
		}

		private RadMenuItem CreateMenuItem(string text, Action action)
		{
			RadMenuItem menuItem = new RadMenuItem(text);
			menuItem.Click += delegate
			{
				action();
			};
			return menuItem;
		}

		/// <summary>
		/// When the file or its section is missing, the defaults stay in place; if reading throws
		/// after phoneColumns was assigned, that new value is kept and maxColumnWidth keeps its
		/// default.
		/// </summary>
		private void LoadSettings()
		{
			if (File.Exists(AppPaths.ConfigFile))
			{
				try
				{
					Configuration config = Configuration.LoadFromFile(AppPaths.ConfigFile);
					if (config.Contains(ResourceStrings.Get(1605923186)))
					{
						phoneColumns = config[ResourceStrings.Get(1605923186)][ResourceStrings.Get(1605922861)].StringValueArray;
						maxColumnWidth = config[ResourceStrings.Get(1605923186)][ResourceStrings.Get(1605906120)].IntValue;
					}
				}
				catch
				{
				}
			}
		}

		private void OnClearFilesClick(object sender, EventArgs e)
		{
			ClearFiles();
		}

		/// <summary>
		/// Disabling the add button through SetFilesLoaded allows only one batch until the list is
		/// cleared. Names are sorted before loading, so load order is alphabetical.
		/// </summary>
		private void AddFiles(OpenFileDialog dialog)
		{
			SetFilesLoaded(true);
			foreach (string fileName in from name in dialog.SafeFileNames
				orderby name
				select name)
			{
				string path = Path.Combine(dialog.InitialDirectory, fileName);
				LoadOptions options = new LoadOptions
				{
					FileName = fileName,
					FileSize = new FileInfo(path).Length,
					Source = new SpreadsheetSource(path)
				};
				// The source points back to its LoadOptions so that delete can remove the entry
				// from loadedFiles and rename can update FileName.
				options.Source.Options = options;
				loadedFiles.Add(options);
			}
			ShowFiles(loadedFiles, 0);
			folderLabel.Text = dialog.InitialDirectory;
			// This replaces the selected/total text that UpdateState wrote inside ShowFiles with
			// the number of files picked.
			countLabel.Text = ResourceStrings.Get(1605905697) + dialog.SafeFileNames.Length;
		}

		private void ClearFiles()
		{
			// Selection events are suppressed while clearing so that no load is started.
			// UpdateState then finds an empty selection and hides every sheet page.
			SetFilesLoaded(false);
			suppressSelectionEvents = true;
			fileList.Items.Clear();
			suppressSelectionEvents = false;
			loadedFiles.Clear();
			filterTextBox.Text = string.Empty;
			folderLabel.Text = string.Empty;
			UpdateState();
			currentItem = null;
			currentSource = null;
		}

		private void SetFilesLoaded(bool enabled)
		{
			// The add button is enabled only while no files are loaded, and the file controls only
			// while some are.
			addFileButton.Enabled = !enabled;
			clearFilesButton.Enabled = enabled;
			exportGroup.Enabled = enabled;
			sortGroup.Enabled = enabled;
			filterTextBox.Enabled = enabled;
			fileList.Enabled = enabled;
		}

		private void ShowFiles(IEnumerable<LoadOptions> files, int checkedIndex)
		{
			// The handler is detached while the text is cleared so OnFilterTextChanged does not
			// run a second time. Items are rebuilt from the given sequence, while loadedFiles
			// keeps the full set in its own order.
			filterTextBox.TextChanged -= OnFilterTextChanged;
			filterTextBox.Text = string.Empty;
			filterTextBox.TextChanged += OnFilterTextChanged;
			suppressSelectionEvents = true;
			fileList.Filter = null;
			fileList.Items.Clear();
			foreach (LoadOptions file in files)
			{
				fileList.Items.Add(new RadListDataItem
				{
					Text = file.FileName,
					Tag = file.Source
				});
			}
			suppressSelectionEvents = false;
			UpdateState();
			RadItemOwnerCollection sortItems = sortDropDown.Items;
			((RadMenuItem)sortItems[0]).IsChecked = false;
			((RadMenuItem)sortItems[1]).IsChecked = false;
			((RadMenuItem)sortItems[3]).IsChecked = false;
			((RadMenuItem)sortItems[4]).IsChecked = false;
			((RadMenuItem)sortItems[checkedIndex]).IsChecked = true;
		}

		private void OnFilterTextChanged(object sender, EventArgs e)
		{
			// The selection is cleared so no item hidden by the new filter stays selected;
			// whitespace-only text leaves the whole list visible.
			suppressSelectionEvents = true;
			fileList.Filter = null;
			if (!string.IsNullOrWhiteSpace(filterTextBox.Text))
			{
				fileList.Filter = MatchesFilter;
			}
			selectedItems.Clear();
			suppressSelectionEvents = false;
			UpdateState();
		}

		private bool MatchesFilter(RadListDataItem item)
		{
			// Matching ignores case, so the text "rep" matches both "Report.xlsx" and "PREP.xls".
			return item.Text.IndexOf(filterTextBox.Text, StringComparison.OrdinalIgnoreCase) != -1;
		}

		private void UpdateState()
		{
			// With nothing selected, every sheet page is hidden. Rename is allowed only for
			// exactly one selected file.
			if (selectedItems.Count == 0)
			{
				ShowPages(0);
				selectionGroup.Enabled = false;
			}
			else
			{
				selectionGroup.Enabled = true;
				renameButton.Enabled = selectedItems.Count == 1;
			}
			exportGroup.Enabled = fileList.Items.Count != 0;
			sortGroup.Enabled = fileList.Items.Count != 0;
			countLabel.Text = string.Format(ResourceStrings.Get(1605918656), selectedItems.Count, fileList.Items.Count);
		}

		private void OnDeleteFilesClick(object sender, EventArgs e)
		{
			if (MessageBox.Show((selectedItems.Count == 1) ? ResourceStrings.Get(1605905675) : string.Format(ResourceStrings.Get(1605905704), selectedItems.Count), ResourceStrings.Get(1605905942), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.OK)
			{
				return;
			}
			try
			{
				// The loop runs backward because removing an item from the list also drops it from
				// selectedItems. Each file is deleted on disk before its item and entry are
				// removed; a failure stops the loop, and files removed up to that point stay
				// removed.
				for (int i = selectedItems.Count - 1; i >= 0; i--)
				{
					RadListDataItem item = selectedItems[i];
					SpreadsheetSource source = (SpreadsheetSource)item.Tag;
					File.Delete(source.SourcePath);
					fileList.Items.Remove(item);
					loadedFiles.Remove(source.Options);
				}
			}
			catch
			{
			}
			// UpdateState runs here only when the whole selection was removed.
			if (selectedItems.Count == 0)
			{
				UpdateState();
			}
		}

		private void OnFileToolTipNeeded(object sender, ToolTipTextNeededEventArgs e)
		{
			RadListVisualItem visualItem = sender as RadListVisualItem;
			if (visualItem != null)
			{
				// The size shown is the byte length read from FileInfo when the file was added.
				e.ToolTipText = string.Format(ResourceStrings.Get(1605905767), visualItem.Text, ((SpreadsheetSource)visualItem.Data.Tag).Options.FileSize);
			}
		}

		private void OnSelectedFilesChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			// A change that only deselects carries no NewItems (a deleted item leaves the selection).
			if (!suppressSelectionEvents && selectedItems.Count != 0 && e.NewItems != null)
			{
				// The first newly selected item becomes currentItem, so with several items
				// selected the preview shows the one added last.
				currentItem = e.NewItems[0] as RadListDataItem;
				selectionTimer.Enabled = false;
				selectionTimer.Enabled = true;
			}
		}

		private void OnSelectionTimerTick(object sender, EventArgs e)
		{
			selectionTimer.Enabled = false;
			ShowSelectedFile();
		}

		private void ShowSelectedFile()
		{
			// If the first table cannot be loaded, nothing changes and currentSource still refers
			// to the previously shown file.
			SpreadsheetSource source = (SpreadsheetSource)currentItem.Tag;
			if (!source.LoadFirstTable())
			{
				return;
			}
			currentSource = source;
			Cursor.Current = Cursors.WaitCursor;
			// Pages are only ever added, never removed; pages beyond SheetCount are hidden by
			// ShowPages. Events are suspended while pages are renamed and selected, and the first
			// table is then shown directly.
			sheetPageView.SuspendEvents();
			while (currentSource.SheetCount > sheetPageView.Pages.Count)
			{
				sheetPageView.Pages.Add(new RadPageViewPage());
			}
			ShowPages(currentSource.SheetCount);
			for (int i = 0; i < currentSource.SheetCount; i++)
			{
				sheetPageView.Pages[i].Text = currentSource.Workbook.Worksheets[i].Name;
			}
			sheetPageView.SelectedPage = sheetPageView.Pages[0];
			sheetPageView.ResumeEvents();
			ShowTable(currentSource.Tables[0]);
			Cursor.Current = Cursors.Default;
			UpdateState();
		}

		private void ShowPages(int count)
		{
			// For example, with count 2 and five pages, pages 0 and 1 are shown and pages 2 to 4
			// are hidden with their tabs collapsed.
			RadPageViewPageCollection pages = sheetPageView.Pages;
			for (int j = 0; j < count; j++)
			{
				pages[j].Show();
				pages[j].Item.Visibility = ElementVisibility.Visible;
			}
			for (int k = count; k < pages.Count; k++)
			{
				pages[k].Hide();
				pages[k].Item.Visibility = ElementVisibility.Collapsed;
			}
		}

		private void ShowTable(DataTable table)
		{
			RadPageViewPage selectedPage = sheetPageView.SelectedPage;
			RadGridView grid;
			// Each page creates its grid the first time it is needed, keeps it in Tag, and reuses
			// it for every later file.
			if (selectedPage.Tag == null)
			{
				grid = CreateGrid();
				selectedPage.Controls.Add(grid);
				selectedPage.Tag = grid;
			}
			else
			{
				grid = (RadGridView)selectedPage.Tag;
			}
			// The grid is rebound only when the table differs. Columns are first sized to their
			// displayed cells, then capped; with the default cap, a 300-pixel column becomes 185.
			if (!ReferenceEquals(grid.DataSource, table))
			{
				grid.BeginUpdate();
				grid.DataSource = null;
				grid.DataSource = table;
				grid.BestFitColumns(BestFitColumnMode.DisplayedCells);
				for (int i = 0; i < grid.Columns.Count; i++)
				{
					if (grid.Columns[i].Width > maxColumnWidth)
					{
						grid.Columns[i].Width = maxColumnWidth;
					}
				}
				grid.EndUpdate();
			}
		}

		private RadGridView CreateGrid()
		{
			RadGridView grid = new RadGridView
			{
				AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill,
				ClipboardCopyMode = GridViewClipboardCopyMode.EnableWithoutHeaderText,
				Dock = DockStyle.Fill
			};
			GridHelper.Configure(grid, GridOptions.Default);
			return grid;
		}

		private void OnSelectedPageChanged(object sender, EventArgs e)
		{
			if (sheetPageView.SelectedPage == null)
			{
				return;
			}
			// Sheets after the first are read when their page is first selected and stored in
			// Tables, so later visits reuse the stored table.
			int pageIndex = sheetPageView.Pages.IndexOf(sheetPageView.SelectedPage);
			if (currentSource.Tables[pageIndex] == null)
			{
				FileFormats.ReadWorksheet(currentSource.Workbook.Worksheets[pageIndex], currentSource.IsSpecialFormat, 0, false, false, out currentSource.Tables[pageIndex]);
			}
			ShowTable(currentSource.Tables[pageIndex]);
		}

		private void OnExtractPhonesClick(object sender, EventArgs e)
		{
			RadListDataItemCollection items = fileList.Items;
			List<string> fileNames = new List<string>(items.Count);
			List<SpreadsheetSource> sources = new List<SpreadsheetSource>(items.Count);
			Cursor.Current = Cursors.WaitCursor;
			// Error reporting is turned off while every listed file is probed, so files that fail
			// to open are silently left out. It is turned back on once probing ends.
			SpreadsheetSource.ReportErrors = false;
			for (int j = 0; j < items.Count; j++)
			{
				SpreadsheetSource source = (SpreadsheetSource)items[j].Tag;
				if (source.ResolveFileKind() && source.Kind == FileFormat.XLSX && source.OpenWorkbook() && source.IsSpecialFormat)
				{
					fileNames.Add(items[j].Text);
					sources.Add(source);
				}
			}
			SpreadsheetSource.ReportErrors = true;
			Cursor.Current = Cursors.Default;
			if (fileNames.Count == 0)
			{
				Logger.ShowWarning(ResourceStrings.Get(1605905813));
				return;
			}
			int[] selectedIndexes;
			using (CheckedListDialog picker = new CheckedListDialog(ResourceStrings.Get(1605905887), fileNames, ResourceStrings.Get(1605920256)))
			{
				if (picker.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// The picker returns positions in fileNames, which line up with sources because
				// both lists were filled together.
				selectedIndexes = (int[])picker.Tag;
			}
			List<string>[] phones = new List<string>[phoneColumns.Length];
			for (int i = 0; i < phoneColumns.Length; i++)
			{
				phones[i] = new List<string>();
			}
			Cursor.Current = Cursors.WaitCursor;
			for (int k = 0; k < selectedIndexes.Length; k++)
			{
				SpreadsheetSource source = sources[selectedIndexes[k]];
				source.LoadFirstTable();
				DataTable dataTable = source.Tables[0];
				DataRowCollection rows = dataTable.Rows;
				DataColumnCollection columns = dataTable.Columns;
				for (int l = 0; l < phoneColumns.Length; l++)
				{
					List<string> found = phones[l];
					string columnName = phoneColumns[l];
					// Only the first column whose name is an exact match is scanned. Values are
					// kept in first-seen order with duplicates removed within each name.
					for (int m = 0; m < columns.Count; m++)
					{
						if (columns[m].ColumnName != columnName)
						{
							continue;
						}
						DataColumn column = columns[m];
						for (int n = 0; n < rows.Count; n++)
						{
							if (CellParser.TryParse((string)rows[n][column], out string number, out ParsedCell parsed, true) && parsed.Kind == 5 && !found.Contains(number))
							{
								found.Add(number);
							}
						}
						break;
					}
				}
			}
			Cursor.Current = Cursors.Default;
			if (phones.All(found => found.Count == 0))
			{
				Logger.ShowWarning(ResourceStrings.Get(1605905853));
				return;
			}
			DataTable result = new DataTable();
			for (int c = 0; c < phoneColumns.Length; c++)
			{
				result.Columns.Add(phoneColumns[c]);
			}
			DataTableExtensions.SetExtendedLabel(result, ResourceStrings.Get(1605926598));
			object[] values = new object[phoneColumns.Length];
			// The lists are placed side by side and padded with nulls. For example, with 3 values
			// for the first name and 1 for the second, the table has 3 rows, and rows 2 and 3 are
			// empty in the second column.
			int rowCount = phones.Max(found => found.Count);
			for (int row = 0; row < rowCount; row++)
			{
				for (int c = 0; c < phoneColumns.Length; c++)
				{
					values[c] = (row < phones[c].Count) ? phones[c][row] : null;
				}
				result.Rows.Add(values);
			}
			using (DataTable table = result)
			{
				using (DataTableViewerForm viewer = new DataTableViewerForm(table, false))
				{
					viewer.ShowDialog();
				}
			}
		}

		private void OnSplitGridClick(object sender, EventArgs e)
		{
			using (SplitGridForm splitGridForm = new SplitGridForm())
			{
				splitGridForm.ShowDialog();
			}
		}

		private void OnPreferencesClick(object sender, EventArgs e)
		{
			using (PreferencesDialog preferencesDialog = new PreferencesDialog())
			{
				preferencesDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Delete in the file list deletes the selected files and F2 renames the one selected
		/// file, as their ribbon buttons do while they are enabled.
		/// </summary>
		private void OnFormKeyDown(object sender, KeyEventArgs e)
		{
			// The keys act only while the selection group is enabled, which means at least one
			// file is selected.
			if (!selectionGroup.Enabled)
			{
				return;
			}
			// Delete is handled only when the file list has focus, so pressing Delete in the
			// filter box still edits its text.
			if (e.KeyCode == Keys.Delete && fileList.ContainsFocus)
			{
				OnDeleteFilesClick(sender, e);
				e.Handled = true;
			}
			else if (e.KeyCode == Keys.F2 && renameButton.Enabled)
			{
				renameButton.PerformClick();
				e.Handled = true;
			}
		}

		private void SortBySizeAscending()
		{
			// Sorting by size passes index 3, which checks the ascending size item in the sort
			// menu.
			ShowFiles(from file in loadedFiles
				orderby file.FileSize
				select file, 3);
		}

		private void SortBySizeDescending()
		{
			ShowFiles(loadedFiles.OrderByDescending(file => file.FileSize), 4);
		}
	}
}
