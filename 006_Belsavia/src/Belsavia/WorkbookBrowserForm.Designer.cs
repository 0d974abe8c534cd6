namespace Belsavia
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.IO;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using Telerik.WinControls;
	using Telerik.WinControls.UI;

	public sealed partial class WorkbookBrowserForm : RadRibbonForm
	{
		private FileSelectionController fileSelection;
		private RadListDataItemSelectedCollection selectedItems;
		private RadListDataItem currentItem;
		private SpreadsheetSource currentSource;
		private bool suppressSelectionEvents = false;
		private List<LoadOptions> loadedFiles = new List<LoadOptions>();
		private System.Windows.Forms.Timer selectionTimer;

		private string[] phoneColumns = new string[]{ResourceStrings.Get(1605923282), ResourceStrings.Get(1605923264)};
		private int maxColumnWidth = 185;

		private IContainer components = null;
		private RadRibbonBar ribbonBar;
		private RadStatusStrip statusStrip;
		private System.Windows.Forms.Panel mainPanel;
		private RibbonTab homeTab;
		private RadRibbonBarGroup fileGroup;
		private RadSplitButtonElement addFileButton;
		private RadButtonElement clearFilesButton;
		private RadRibbonBarGroup selectionGroup;
		private RadButtonElement deleteFilesButton;
		private RadButtonElement renameButton;
		private RadRibbonBarGroup preferencesGroup;
		private RadButtonElement preferencesButton;
		private RadSplitContainer splitContainer;
		private SplitPanel fileListPanel;
		private SplitPanel sheetPanel;
		private RadPageView sheetPageView;
		private RadListControl fileList;
		private RadTextBox filterTextBox;
		private RadLabelElement folderCaptionLabel;
		private RadLabelElement countLabel;
		private RadLabelElement folderLabel;
		private CommandBarSeparator statusSeparator;
		private RadLabelElement countCaptionLabel;
		private RadRibbonBarGroup exportGroup;
		private RadButtonElement exportNamesButton;
		private RadButtonElement extractPhonesFromNamesButton;
		private RadButtonElement extractPhonesButton;
		private RadRibbonBarGroup sortGroup;
		private RadDropDownButtonElement sortDropDown;
		private RadRibbonBarGroup toolsGroup;
		private RadButtonElement splitGridButton;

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
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WorkbookBrowserForm));
			ribbonBar = new RadRibbonBar();
			homeTab = new RibbonTab();
			fileGroup = new RadRibbonBarGroup();
			addFileButton = new RadSplitButtonElement();
			clearFilesButton = new RadButtonElement();
			selectionGroup = new RadRibbonBarGroup();
			deleteFilesButton = new RadButtonElement();
			renameButton = new RadButtonElement();
			exportGroup = new RadRibbonBarGroup();
			exportNamesButton = new RadButtonElement();
			extractPhonesFromNamesButton = new RadButtonElement();
			extractPhonesButton = new RadButtonElement();
			sortGroup = new RadRibbonBarGroup();
			sortDropDown = new RadDropDownButtonElement();
			toolsGroup = new RadRibbonBarGroup();
			splitGridButton = new RadButtonElement();
			preferencesGroup = new RadRibbonBarGroup();
			preferencesButton = new RadButtonElement();
			statusStrip = new RadStatusStrip();
			folderCaptionLabel = new RadLabelElement();
			folderLabel = new RadLabelElement();
			statusSeparator = new CommandBarSeparator();
			countCaptionLabel = new RadLabelElement();
			countLabel = new RadLabelElement();
			mainPanel = new System.Windows.Forms.Panel();
			splitContainer = new RadSplitContainer();
			fileListPanel = new SplitPanel();
			filterTextBox = new RadTextBox();
			fileList = new RadListControl();
			sheetPanel = new SplitPanel();
			sheetPageView = new RadPageView();
			((ISupportInitialize)ribbonBar).BeginInit();
			((ISupportInitialize)statusStrip).BeginInit();
			mainPanel.SuspendLayout();
			((ISupportInitialize)splitContainer).BeginInit();
			splitContainer.SuspendLayout();
			((ISupportInitialize)fileListPanel).BeginInit();
			fileListPanel.SuspendLayout();
			((ISupportInitialize)filterTextBox).BeginInit();
			((ISupportInitialize)fileList).BeginInit();
			((ISupportInitialize)sheetPanel).BeginInit();
			sheetPanel.SuspendLayout();
			((ISupportInitialize)sheetPageView).BeginInit();
			((ISupportInitialize)this).BeginInit();
			SuspendLayout();
			ribbonBar.CommandTabs.AddRange(new RadItem[] { homeTab });
			ribbonBar.Location = new Point(0, 0);
			ribbonBar.Name = ResourceStrings.Get(1605905456);
			ribbonBar.RootElement.AutoSizeMode = RadAutoSizeMode.WrapAroundChildren;
			ribbonBar.Size = new Size(1016, 170);
			ribbonBar.StartButtonImage = null;
			ribbonBar.TabIndex = 0;
			ribbonBar.Text = ResourceStrings.Get(1605905942);
			homeTab.IsSelected = true;
			homeTab.Items.AddRange(new RadItem[] { fileGroup, selectionGroup, exportGroup, sortGroup, toolsGroup, preferencesGroup });
			homeTab.Name = ResourceStrings.Get(1605905445);
			homeTab.Text = ResourceStrings.Get(1605905433);
			homeTab.UseMnemonic = false;
			fileGroup.Items.AddRange(new RadItem[] { addFileButton, clearFilesButton });
			fileGroup.Name = ResourceStrings.Get(1605905410);
			fileGroup.Text = ResourceStrings.Get(1605905504);
			addFileButton.ArrowButtonMinSize = new Size(12, 12);
			addFileButton.AutoSize = false;
			addFileButton.Bounds = new Rectangle(0, 0, 63, 68);
			addFileButton.DefaultItem = null;
			addFileButton.DisplayStyle = DisplayStyle.ImageAndText;
			addFileButton.DropDownDirection = RadDirection.Down;
			addFileButton.ExpandArrowButton = false;
			addFileButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605905519));
			addFileButton.ImageAlignment = ContentAlignment.TopCenter;
			addFileButton.Name = ResourceStrings.Get(1605905475);
			addFileButton.Text = ResourceStrings.Get(1605905585);
			addFileButton.TextAlignment = ContentAlignment.BottomCenter;
			addFileButton.TextImageRelation = TextImageRelation.ImageAboveText;
			addFileButton.ToolTipText = ResourceStrings.Get(1605924320);
			clearFilesButton.AutoSize = false;
			clearFilesButton.Bounds = new Rectangle(0, 0, 58, 68);
			clearFilesButton.DisplayStyle = DisplayStyle.ImageAndText;
			clearFilesButton.Enabled = false;
			clearFilesButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605905594));
			clearFilesButton.ImageAlignment = ContentAlignment.TopCenter;
			clearFilesButton.Name = ResourceStrings.Get(1605911516);
			clearFilesButton.Text = ResourceStrings.Get(1605905553);
			clearFilesButton.TextAlignment = ContentAlignment.BottomCenter;
			clearFilesButton.TextImageRelation = TextImageRelation.ImageAboveText;
			clearFilesButton.ToolTipText = ResourceStrings.Get(1605905565);
			clearFilesButton.Click += OnClearFilesClick;
			selectionGroup.Enabled = false;
			selectionGroup.Items.AddRange(new RadItem[] { deleteFilesButton, renameButton });
			selectionGroup.Name = ResourceStrings.Get(1605905550);
			selectionGroup.Text = ResourceStrings.Get(1605905617);
			deleteFilesButton.AutoSize = false;
			deleteFilesButton.Bounds = new Rectangle(0, 0, 58, 68);
			deleteFilesButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605905604));
			deleteFilesButton.ImageAlignment = ContentAlignment.TopCenter;
			deleteFilesButton.Name = ResourceStrings.Get(1605905210);
			deleteFilesButton.Text = ResourceStrings.Get(1605915119);
			deleteFilesButton.TextAlignment = ContentAlignment.BottomCenter;
			deleteFilesButton.TextImageRelation = TextImageRelation.ImageAboveText;
			deleteFilesButton.ToolTipText = ResourceStrings.Get(1605905194);
			deleteFilesButton.Click += OnDeleteFilesClick;
			renameButton.AutoSize = false;
			renameButton.Bounds = new Rectangle(0, 0, 58, 68);
			renameButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605905266));
			renameButton.ImageAlignment = ContentAlignment.TopCenter;
			renameButton.Name = ResourceStrings.Get(1605906368);
			renameButton.Text = ResourceStrings.Get(1605905256);
			renameButton.TextAlignment = ContentAlignment.BottomCenter;
			renameButton.TextImageRelation = TextImageRelation.ImageAboveText;
			renameButton.ToolTipText = ResourceStrings.Get(1605915133);
			renameButton.Click += (sender, e) =>
			{
				using (RenameFileForm renameForm = new RenameFileForm(folderLabel.Text, currentItem.Text))
				{
					if (renameForm.ShowDialog() == DialogResult.OK)
					{
						string newName = (string)renameForm.Tag;
						currentSource.SourcePath = Path.Combine(folderLabel.Text, newName);
						currentSource.Options.FileName = newName;
						int count = fileList.Items.Count;
						currentItem.Text = newName;
						if (count != fileList.Items.Count)
						{
							selectedItems.Clear();
						}
					}
				}
			};
			exportGroup.Enabled = false;
			exportGroup.Items.AddRange(new RadItem[] { exportNamesButton, extractPhonesFromNamesButton, extractPhonesButton });
			exportGroup.Name = ResourceStrings.Get(1605905239);
			exportGroup.Text = ResourceStrings.Get(1605905333);
			exportNamesButton.AutoSize = false;
			exportNamesButton.Bounds = new Rectangle(0, 0, 58, 68);
			exportNamesButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605905319));
			exportNamesButton.ImageAlignment = ContentAlignment.TopCenter;
			exportNamesButton.Name = ResourceStrings.Get(1605905284);
			exportNamesButton.Text = ResourceStrings.Get(1605905407);
			exportNamesButton.TextAlignment = ContentAlignment.BottomCenter;
			exportNamesButton.TextImageRelation = TextImageRelation.ImageAboveText;
			exportNamesButton.ToolTipText = ResourceStrings.Get(1605905391);
			exportNamesButton.Click += (sender, e) =>
			{
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(ResourceStrings.Get(1605905757));
				DataTableExtensions.SetExtendedLabel(dataTable, ResourceStrings.Get(1605905757));
				for (int i = 0; i < fileList.Items.Count; i++)
				{
					dataTable.Rows.Add(new object[] { fileList.Items[i].Text });
				}
				using (dataTable)
				{
					using (DataTableViewerForm viewer = new DataTableViewerForm(dataTable, false))
					{
						viewer.ShowDialog();
					}
				}
			};
			extractPhonesFromNamesButton.AutoSize = false;
			extractPhonesFromNamesButton.Bounds = new Rectangle(0, 0, 58, 68);
			extractPhonesFromNamesButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605905348));
			extractPhonesFromNamesButton.ImageAlignment = ContentAlignment.TopCenter;
			extractPhonesFromNamesButton.Name = ResourceStrings.Get(1605904935);
			extractPhonesFromNamesButton.Text = ResourceStrings.Get(1605904896);
			extractPhonesFromNamesButton.TextAlignment = ContentAlignment.BottomCenter;
			extractPhonesFromNamesButton.TextImageRelation = TextImageRelation.ImageAboveText;
			extractPhonesFromNamesButton.ToolTipText = ResourceStrings.Get(1605905009);
			extractPhonesFromNamesButton.Click += (sender, e) =>
			{
				HashSet<string> numbers = new HashSet<string>(StringComparer.Ordinal);
				Regex regex = new Regex(ResourceStrings.Get(1605905741));
				for (int i = 0; i < fileList.Items.Count; i++)
				{
					MatchCollection matches = regex.Matches(fileList.Items[i].Text);
					for (int j = 0; j < matches.Count; j++)
					{
						if (CellParser.TryParse(matches[j].Groups[1].Value, out string number, out ParsedCell parsed, true) && parsed.Kind == 5)
						{
							numbers.Add(number);
						}
					}
				}
				if (numbers.Count == 0)
				{
					Logger.ShowWarning(ResourceStrings.Get(1605905853));
					return;
				}
				DataTable dataTable = new DataTable();
				dataTable.Columns.Add(ResourceStrings.Get(1605926598));
				DataTableExtensions.SetExtendedLabel(dataTable, ResourceStrings.Get(1605926598));
				foreach (string number in numbers)
				{
					dataTable.Rows.Add(new object[] { number });
				}
				using (dataTable)
				{
					using (DataTableViewerForm viewer = new DataTableViewerForm(dataTable, false))
					{
						viewer.ShowDialog();
					}
				}
			};
			extractPhonesButton.AutoSize = false;
			extractPhonesButton.Bounds = new Rectangle(0, 0, 87, 68);
			extractPhonesButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605904980));
			extractPhonesButton.ImageAlignment = ContentAlignment.TopCenter;
			extractPhonesButton.Name = ResourceStrings.Get(1605905075);
			extractPhonesButton.Text = ResourceStrings.Get(1605905064);
			extractPhonesButton.TextAlignment = ContentAlignment.BottomCenter;
			extractPhonesButton.TextImageRelation = TextImageRelation.ImageAboveText;
			extractPhonesButton.ToolTipText = ResourceStrings.Get(1605905025);
			extractPhonesButton.Click += OnExtractPhonesClick;
			sortGroup.Enabled = false;
			sortGroup.Items.AddRange(new RadItem[] { sortDropDown });
			sortGroup.Name = ResourceStrings.Get(1605905129);
			sortGroup.Text = ResourceStrings.Get(1605905093);
			sortDropDown.ArrowButtonMinSize = new Size(12, 12);
			sortDropDown.AutoSize = false;
			sortDropDown.Bounds = new Rectangle(0, 0, 64, 68);
			sortDropDown.DisplayStyle = DisplayStyle.Image;
			sortDropDown.DropDownDirection = RadDirection.Down;
			sortDropDown.ExpandArrowButton = false;
			sortDropDown.Image = (Image)resources.GetObject(ResourceStrings.Get(1605905102));
			sortDropDown.ImageAlignment = ContentAlignment.MiddleLeft;
			sortDropDown.Name = ResourceStrings.Get(1605904674);
			sortDropDown.Text = string.Empty;
			sortDropDown.ToolTipText = ResourceStrings.Get(1605904656);
			toolsGroup.Items.AddRange(new RadItem[] { splitGridButton });
			toolsGroup.Name = ResourceStrings.Get(1605904752);
			toolsGroup.Text = ResourceStrings.Get(1605904748);
			splitGridButton.AutoSize = false;
			splitGridButton.Bounds = new Rectangle(0, 0, 52, 68);
			splitGridButton.DisplayStyle = DisplayStyle.Image;
			splitGridButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605904729));
			splitGridButton.ImageAlignment = ContentAlignment.MiddleCenter;
			splitGridButton.Name = ResourceStrings.Get(1605904717);
			splitGridButton.Text = string.Empty;
			splitGridButton.ToolTipText = ResourceStrings.Get(1605904827);
			splitGridButton.Click += OnSplitGridClick;
			preferencesGroup.Items.AddRange(new RadItem[] { preferencesButton });
			preferencesGroup.Name = ResourceStrings.Get(1605904793);
			preferencesGroup.Text = ResourceStrings.Get(1605915856);
			preferencesButton.AutoSize = false;
			preferencesButton.Bounds = new Rectangle(0, 0, 52, 68);
			preferencesButton.DisplayStyle = DisplayStyle.Image;
			preferencesButton.Image = (Image)resources.GetObject(ResourceStrings.Get(1605904884));
			preferencesButton.ImageAlignment = ContentAlignment.MiddleCenter;
			preferencesButton.Name = ResourceStrings.Get(1605904875);
			preferencesButton.Text = string.Empty;
			preferencesButton.TextAlignment = ContentAlignment.MiddleCenter;
			preferencesButton.ToolTipText = ResourceStrings.Get(1605904856);
			preferencesButton.Click += OnPreferencesClick;
			statusStrip.Items.AddRange(new RadItem[] { folderCaptionLabel, folderLabel, statusSeparator, countCaptionLabel, countLabel });
			statusStrip.Location = new Point(0, 737);
			statusStrip.Name = ResourceStrings.Get(1605904844);
			statusStrip.Size = new Size(1016, 26);
			statusStrip.SizingGrip = false;
			statusStrip.TabIndex = 1;
			folderCaptionLabel.Name = ResourceStrings.Get(1605904419);
			statusStrip.SetSpring(folderCaptionLabel, false);
			folderCaptionLabel.Text = ResourceStrings.Get(1605904408);
			folderCaptionLabel.TextWrap = true;
			folderLabel.Name = ResourceStrings.Get(1605910863);
			statusStrip.SetSpring(folderLabel, false);
			folderLabel.Text = string.Empty;
			folderLabel.TextWrap = true;
			statusSeparator.Name = ResourceStrings.Get(1605904390);
			statusStrip.SetSpring(statusSeparator, false);
			statusSeparator.VisibleInOverflowMenu = false;
			countCaptionLabel.Name = ResourceStrings.Get(1605904483);
			statusStrip.SetSpring(countCaptionLabel, false);
			countCaptionLabel.Text = ResourceStrings.Get(1605904472);
			countCaptionLabel.TextWrap = true;
			countLabel.Name = ResourceStrings.Get(1605904461);
			statusStrip.SetSpring(countLabel, false);
			countLabel.Text = ResourceStrings.Get(1605918255);
			countLabel.TextWrap = true;
			mainPanel.Controls.Add(splitContainer);
			mainPanel.Dock = DockStyle.Fill;
			mainPanel.Location = new Point(0, 170);
			mainPanel.Name = ResourceStrings.Get(1605904570);
			mainPanel.Size = new Size(1016, 567);
			mainPanel.TabIndex = 2;
			splitContainer.Controls.Add(fileListPanel);
			splitContainer.Controls.Add(sheetPanel);
			splitContainer.Dock = DockStyle.Fill;
			splitContainer.Location = new Point(0, 0);
			splitContainer.Name = ResourceStrings.Get(1605911839);
			splitContainer.RootElement.MinSize = new Size(25, 25);
			splitContainer.Size = new Size(1016, 567);
			splitContainer.TabIndex = 0;
			splitContainer.TabStop = false;
			fileListPanel.Controls.Add(filterTextBox);
			fileListPanel.Controls.Add(fileList);
			fileListPanel.Location = new Point(0, 0);
			fileListPanel.Name = ResourceStrings.Get(1605911918);
			fileListPanel.RootElement.MinSize = new Size(25, 25);
			fileListPanel.Size = new Size(134, 567);
			fileListPanel.SizeInfo.AutoSizeScale = new SizeF(-0.3675889f, 0f);
			fileListPanel.SizeInfo.SplitterCorrection = new Size(-372, 0);
			fileListPanel.TabIndex = 0;
			fileListPanel.TabStop = false;
			fileListPanel.Text = ResourceStrings.Get(1605911918);
			filterTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			filterTextBox.Enabled = false;
			filterTextBox.Location = new Point(3, 3);
			filterTextBox.Name = ResourceStrings.Get(1605904553);
			filterTextBox.NullText = ResourceStrings.Get(1605904537);
			filterTextBox.ShowClearButton = true;
			filterTextBox.ShowNullText = true;
			filterTextBox.Size = new Size(128, 20);
			filterTextBox.TabIndex = 1;
			filterTextBox.TextChanged += OnFilterTextChanged;
			fileList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			fileList.Enabled = false;
			fileList.FormattingEnabled = false;
			fileList.Location = new Point(0, 25);
			fileList.Name = ResourceStrings.Get(1605904521);
			fileList.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			fileList.Size = new Size(134, 542);
			fileList.TabIndex = 0;
			fileList.SelectedItemsChanged += OnSelectedFilesChanged;
			fileList.ToolTipTextNeeded += OnFileToolTipNeeded;
			sheetPanel.Controls.Add(sheetPageView);
			sheetPanel.Location = new Point(138, 0);
			sheetPanel.Name = ResourceStrings.Get(1605911989);
			sheetPanel.RootElement.MinSize = new Size(25, 25);
			sheetPanel.Size = new Size(878, 567);
			sheetPanel.SizeInfo.AutoSizeScale = new SizeF(0.3675889f, 0f);
			sheetPanel.SizeInfo.SplitterCorrection = new Size(372, 0);
			sheetPanel.TabIndex = 1;
			sheetPanel.TabStop = false;
			sheetPanel.Text = ResourceStrings.Get(1605911989);
			sheetPageView.Dock = DockStyle.Fill;
			sheetPageView.Location = new Point(0, 0);
			sheetPageView.Name = ResourceStrings.Get(1605904630);
			sheetPageView.Size = new Size(878, 567);
			sheetPageView.TabIndex = 0;
			sheetPageView.SelectedPageChanged += OnSelectedPageChanged;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(1016, 763);
			Controls.Add(mainPanel);
			Controls.Add(statusStrip);
			Controls.Add(ribbonBar);
			Icon = (Icon)resources.GetObject(ResourceStrings.Get(1605904616));
			KeyPreview = true;
			MinimumSize = new Size(1024, 768);
			Name = ResourceStrings.Get(1605904603);
			StartPosition = FormStartPosition.CenterScreen;
			Text = ResourceStrings.Get(1605905942);
			WindowState = FormWindowState.Maximized;
			Load += OnFormLoad;
			((ISupportInitialize)ribbonBar).EndInit();
			((ISupportInitialize)statusStrip).EndInit();
			mainPanel.ResumeLayout(false);
			((ISupportInitialize)splitContainer).EndInit();
			splitContainer.ResumeLayout(false);
			((ISupportInitialize)fileListPanel).EndInit();
			fileListPanel.ResumeLayout(false);
			fileListPanel.PerformLayout();
			((ISupportInitialize)filterTextBox).EndInit();
			((ISupportInitialize)fileList).EndInit();
			((ISupportInitialize)sheetPanel).EndInit();
			sheetPanel.ResumeLayout(false);
			((ISupportInitialize)sheetPageView).EndInit();
			((ISupportInitialize)this).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
