/*
 * Holds several independent UI and data helpers for a Telerik WinForms program. FilterExpressions
 * turns optional date and time bounds into per-column grid filters, and joins any list of
 * FilterBase objects into one expression string. DataTableViewForm shows a DataTable in a
 * sortable, filterable grid with a live row count. Its OK button passes either the table or the
 * grid's current view to ExportOptionsForm. WaitingForm runs an action on a BackgroundWorker
 * behind a modal progress bar. The other static classes are small lookups and extensions for
 * labels, date pickers, split buttons, data columns and network reachability.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;

/// <summary>
/// Stateless helpers; the only shared value is the read-only end-of-day offset that lets an
/// inclusive "to" date cover its whole day.
/// </summary>
internal static class FilterExpressions
{
	/// <summary>
	/// 23:59:59
	/// </summary>
	private static TimeSpan iTwentyThreeFiftyNineFiftyNine = new TimeSpan(23, 59, 59);

	/// <summary>
	/// Returns all the filters' expressions as a single filter expression string. If there are no filter expressions it returns the empty string.
	/// </summary>
	/// <param name="sRadGridViews"></param>
	/// <returns></returns>
	public static string BuildFilterExpression(List<FilterBase> sRadGridViews)
	{
		// Only non-null descriptors are collected, so a filter whose GetFilterExpression returns
		// null adds nothing.
		FilterDescriptorCollection sFilterDescriptors = new FilterDescriptorCollection();

		foreach (FilterBase sRadGridView in sRadGridViews)
		{
			FilterDescriptor sFilterDescriptor = sRadGridView.GetFilterExpression();

			if (sFilterDescriptor != null)
			{
				sFilterDescriptors.Add(sFilterDescriptor);
			}
		}

		// An empty input list, or one where every filter returned null, yields string.Empty rather
		// than the collection's own expression.
		return sFilterDescriptors.Count == 0 ? string.Empty : sFilterDescriptors.Expression;
	}

	/// <summary>
	/// Builds the date and time filters for the given range.
	/// </summary>
	/// <param name="sDateStartFrom"></param>
	/// <param name="sDateStartTo"></param>
	/// <param name="sTimeStartFrom"></param>
	/// <param name="sTimeStartTo"></param>
	/// <param name="combineDateAndTime"></param>
	/// <param name="notDateCondition"></param>
	/// <param name="notTimeCondition"></param>
	/// <param name="DateFilterExpression"></param>
	/// <param name="TimeFilterExpression"></param>
	public static void CreateDateRangeFilters(DateTime? sDateStartFrom, DateTime? sDateStartTo,
		DateTime? sTimeStartFrom, DateTime? sTimeStartTo, bool combineDateAndTime, bool notDateCondition, bool notTimeCondition,
		out FilterBase DateFilterExpression, out FilterBase TimeFilterExpression)
	{
		string sDateColumn = StringTable.bzw(1064355537);
		string sTimeColumn = StringTable.bzw(1064355556);

		// Both outputs start as FilterEntry objects holding only a column name, and they stay that
		// way unless a branch below replaces them.
		DateFilterExpression = new FilterEntry(sDateColumn);
		TimeFilterExpression = new FilterEntry(sTimeColumn);

		// Each supplied bound sets one flag, so the switch sees one of sixteen combinations. None
		// matches no case and reaches default, which returns with both entries unfiltered.
		DateFilterParts sFilterState = DateFilterParts.None;

		if (sDateStartFrom.HasValue == true)
		{
			// Date bounds are cut to midnight so that adding 23:59:59 to the upper date reaches
			// the last whole second of that day. For example, a "to" value at 14:30 becomes
			// 00:00:00 and then 23:59:59 of the same day.
			sDateStartFrom = new DateTime?(sDateStartFrom.Value.Date);

			sFilterState |= DateFilterParts.DateFrom;
		}

		if (sDateStartTo.HasValue == true)
		{
			sDateStartTo = new DateTime?(sDateStartTo.Value.Date);

			sFilterState |= DateFilterParts.DateTo;
		}

		// Time bounds are not truncated and are compared as full DateTime values against the time
		// column; only the combining branches use their TimeOfDay.
		if (sTimeStartFrom.HasValue == true)
		{
			sFilterState |= DateFilterParts.TimeFrom;
		}

		if (sTimeStartTo.HasValue == true)
		{
			sFilterState |= DateFilterParts.TimeTo;
		}

		// notDateCondition is read only where both date bounds exist, and notTimeCondition only
		// where both time bounds exist. combineDateAndTime is read only in the DateFrom+TimeFrom,
		// DateTo+TimeTo and all-four cases.
		switch (sFilterState)
		{
			default:
				return;

			case DateFilterParts.DateFrom:
				DateFilterExpression = new FilterEntry(sDateColumn,
					new FilterDescriptor(sDateColumn,
					FilterOperator.IsGreaterThanOrEqualTo, sDateStartFrom.Value));
				break;

			case DateFilterParts.DateTo:
				DateFilterExpression = new FilterEntry(sDateColumn,
					new FilterDescriptor(sDateColumn,
					FilterOperator.IsLessThanOrEqualTo, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine)));
				break;

			case DateFilterParts.DateFrom | DateFilterParts.DateTo:
				DateFilterExpression = new FilterEntry(sDateColumn,
					GetCompositeFilterDescriptor(sDateColumn,
						sDateStartFrom.Value, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine), notDateCondition));
				break;

			case DateFilterParts.TimeFrom:
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					new FilterDescriptor(sTimeColumn,
					FilterOperator.IsGreaterThanOrEqualTo, sTimeStartFrom.Value));
				break;

			// When combining, the time of day is folded into the date bound and
			// TimeFilterExpression stays unfiltered. For example, date 00:00 plus time 08:15 gives
			// a lower bound of 08:15 on that day. Without combining, each column is filtered
			// separately.
			case DateFilterParts.DateFrom | DateFilterParts.TimeFrom:
				if (combineDateAndTime == true)
				{
					DateFilterExpression = new FilterEntry(sDateColumn,
						new FilterDescriptor(sDateColumn,
						FilterOperator.IsGreaterThanOrEqualTo, sDateStartFrom.Value.Add(sTimeStartFrom.Value.TimeOfDay)));
				}
				else
				{
					DateFilterExpression = new FilterEntry(sDateColumn,
						new FilterDescriptor(sDateColumn,
						FilterOperator.IsGreaterThanOrEqualTo, sDateStartFrom.Value));
					TimeFilterExpression = new FilterEntry(sTimeColumn,
						new FilterDescriptor(sTimeColumn,
						FilterOperator.IsGreaterThanOrEqualTo, sTimeStartFrom.Value));
				}

				break;

			// A DateTo+TimeFrom pair is never combined; each column gets its own one-sided filter.
			case DateFilterParts.DateTo | DateFilterParts.TimeFrom:
				DateFilterExpression = new FilterEntry(sDateColumn,
					new FilterDescriptor(sDateColumn,
					FilterOperator.IsLessThanOrEqualTo, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine)));
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					new FilterDescriptor(sTimeColumn,
					FilterOperator.IsGreaterThanOrEqualTo, sTimeStartFrom.Value));
				break;

			case DateFilterParts.DateFrom | DateFilterParts.DateTo | DateFilterParts.TimeFrom:
				DateFilterExpression = new FilterEntry(sDateColumn,
					GetCompositeFilterDescriptor(sDateColumn,
					sDateStartFrom.Value, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine), notDateCondition));
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					new FilterDescriptor(sTimeColumn,
					FilterOperator.IsGreaterThanOrEqualTo, sTimeStartFrom.Value));
				break;

			case DateFilterParts.TimeTo:
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					new FilterDescriptor(sTimeColumn,
					FilterOperator.IsLessThanOrEqualTo, sTimeStartTo.Value));
				break;

			case DateFilterParts.DateFrom | DateFilterParts.TimeTo:
				DateFilterExpression = new FilterEntry(sDateColumn,
					new FilterDescriptor(sDateColumn,
					FilterOperator.IsGreaterThanOrEqualTo, sDateStartFrom.Value));
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					new FilterDescriptor(sTimeColumn,
					FilterOperator.IsLessThanOrEqualTo, sTimeStartTo.Value));
				break;

			// When combining, the upper bound is the "to" date at the picker's time of day instead
			// of 23:59:59.
			case DateFilterParts.DateTo | DateFilterParts.TimeTo:
				if (combineDateAndTime == true)
				{
					DateFilterExpression = new FilterEntry(sDateColumn,
						new FilterDescriptor(sDateColumn,
						FilterOperator.IsLessThanOrEqualTo, sDateStartTo.Value.Add(sTimeStartTo.Value.TimeOfDay)));
				}
				else
				{
					DateFilterExpression = new FilterEntry(sDateColumn,
						new FilterDescriptor(sDateColumn,
						FilterOperator.IsLessThanOrEqualTo, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine)));
					TimeFilterExpression = new FilterEntry(sTimeColumn,
						new FilterDescriptor(sTimeColumn,
						FilterOperator.IsLessThanOrEqualTo, sTimeStartTo.Value));
				}

				break;

			case DateFilterParts.DateFrom | DateFilterParts.DateTo | DateFilterParts.TimeTo:
				DateFilterExpression = new FilterEntry(sDateColumn,
					GetCompositeFilterDescriptor(sDateColumn,
					sDateStartFrom.Value, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine), notDateCondition));
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					new FilterDescriptor(sTimeColumn,
					FilterOperator.IsLessThanOrEqualTo, sTimeStartTo.Value));
				break;

			case DateFilterParts.TimeFrom | DateFilterParts.TimeTo:
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					GetCompositeFilterDescriptor(sTimeColumn,
					sTimeStartFrom.Value, sTimeStartTo.Value, notTimeCondition));
				break;

			case DateFilterParts.DateFrom | DateFilterParts.TimeFrom | DateFilterParts.TimeTo:
				DateFilterExpression = new FilterEntry(sDateColumn,
					new FilterDescriptor(sDateColumn,
					FilterOperator.IsGreaterThanOrEqualTo, sDateStartFrom.Value));
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					GetCompositeFilterDescriptor(sTimeColumn,
					sTimeStartFrom.Value, sTimeStartTo.Value, notTimeCondition));
				break;

			case DateFilterParts.DateTo | DateFilterParts.TimeFrom | DateFilterParts.TimeTo:
				DateFilterExpression = new FilterEntry(sDateColumn,
					new FilterDescriptor(sDateColumn,
					FilterOperator.IsLessThanOrEqualTo, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine)));
				TimeFilterExpression = new FilterEntry(sTimeColumn,
					GetCompositeFilterDescriptor(sTimeColumn,
					sTimeStartFrom.Value, sTimeStartTo.Value, notTimeCondition));
				break;

			// When combining, both bounds carry their time of day and form one range on the date
			// column under notDateCondition; notTimeCondition is not used on this path.
			case DateFilterParts.DateFrom | DateFilterParts.DateTo | DateFilterParts.TimeFrom | DateFilterParts.TimeTo:
				if (combineDateAndTime == true)
				{
					DateFilterExpression = new FilterEntry(sDateColumn,
						GetCompositeFilterDescriptor(sDateColumn,
						sDateStartFrom.Value.Add(sTimeStartFrom.Value.TimeOfDay), sDateStartTo.Value.Add(sTimeStartTo.Value.TimeOfDay), notDateCondition));
				}
				else
				{
					DateFilterExpression = new FilterEntry(sDateColumn,
						GetCompositeFilterDescriptor(sDateColumn,
						sDateStartFrom.Value, sDateStartTo.Value.Add(iTwentyThreeFiftyNineFiftyNine), notDateCondition));
					TimeFilterExpression = new FilterEntry(sTimeColumn,
						GetCompositeFilterDescriptor(sTimeColumn,
						sTimeStartFrom.Value, sTimeStartTo.Value, notTimeCondition));
				}
				break;
		}
	}

	/// <summary>
	/// Builds an inclusive range on one column, from &lt;= value &lt;= to. With notCondition set,
	/// NotOperator negates the pair, so the filter keeps values outside the range.
	/// </summary>
	private static CompositeFilterDescriptor GetCompositeFilterDescriptor(string columnName, DateTime dateStartFrom,
		DateTime dateStartTo, bool notCondition)
	{
		CompositeFilterDescriptor filterDescriptor = new CompositeFilterDescriptor { NotOperator = notCondition };
		filterDescriptor.FilterDescriptors.Add(columnName, FilterOperator.IsGreaterThanOrEqualTo, dateStartFrom);
		filterDescriptor.FilterDescriptors.Add(columnName, FilterOperator.IsLessThanOrEqualTo, dateStartTo);

		return filterDescriptor;
	}
}
/// <summary>
/// Modal grid viewer for one DataTable; its title and total-row handling come from the table's
/// ExtendedProperties.
/// </summary>
internal sealed class DataTableViewForm : RadForm
{
	#region Private members

	private DataTable mDataTable;
	private bool mIsHistory;
	/// <summary>
	/// Number of data rows, excluding the trailing total row when there is one; it is the "of N"
	/// part of the count label.
	/// </summary>
	private int mDataRowsCount;
	/// <summary>
	/// Set only for the "Top 100 Stages" table. Null otherwise, which makes the filter handler
	/// count every visible row.
	/// </summary>
	private GridViewRowInfo mTotalRow;

	#endregion
	
	#region Form members

	private IContainer components;
	private RadButton btOK, btCancel;
	private RadGridView radGridView;
	private RadLabel rlCountLabel;

	#endregion
	
	#region Public interface

	/// <summary>
	/// Only stores the arguments; grid setup waits for Load, which reads the table's
	/// ExtendedProperties.
	/// </summary>
	public DataTableViewForm(DataTable dataTable, bool isHistory = false)
	{
		this.InitializeComponent();

		this.mDataTable = dataTable;
		this.mIsHistory = isHistory;
	}

	#endregion

	private void DataTableViewForm_Load(object sender, EventArgs e)
	{
		var sPropertyCollection = this.mDataTable.ExtendedProperties;

		// The title is "Name (Description)" when a Description property exists, otherwise just the
		// Name.
		this.Text = sPropertyCollection.ContainsKey("Description") == true ?
			string.Format("{1} ({0})", sPropertyCollection["Description"], sPropertyCollection["Name"]) :
			string.Format("{0}", sPropertyCollection["Name"]);

		GridExtensions.ApplyGridOptions(this.radGridView, new GridOptions { ShowFilter = true, AllowSort = true });

		if (this.mIsHistory == true)
		{
			this.radGridView.EnableAlternatingRowColor = false;
			// In history mode rows are shaded in pairs. Index % 4 of 0 or 1 is aqua and 2 or 3 is
			// default, so rows 0-1 and 4-5 are shaded while 2-3 are not.
			this.radGridView.RowFormatting += (RowFormattingEventHandler)((sender1, e1) =>
			{
				if (e1.RowElement.RowInfo.Index % 4 == 0 || e1.RowElement.RowInfo.Index % 4 == 1)
				{
					e1.RowElement.DrawFill = true;
					e1.RowElement.GradientStyle = GradientStyles.Solid;
					e1.RowElement.BackColor = Color.Aqua;
				}
				else
				{
					// Row elements are reused as the grid scrolls, so a shaded row's local fill
					// settings must be cleared when the element later shows an unshaded row.
					e1.RowElement.ResetValue(VisualElement.BackColorProperty, ValueResetFlags.Local);
					e1.RowElement.ResetValue(LightVisualElement.GradientStyleProperty, ValueResetFlags.Local);
					e1.RowElement.ResetValue(LightVisualElement.DrawFillProperty, ValueResetFlags.Local);
				}
			});
		}

		// Binding happens after the formatting handler is attached and before ConfigureColumns and
		// best-fit, which act on the generated columns.
		this.radGridView.DataSource = this.mDataTable;

		GridExtensions.ConfigureColumns(this.radGridView);

		this.radGridView.BestFitColumns(BestFitColumnMode.AllCells);

		// For this table the last row is a total: it is remembered and left out of the count. For
		// example, 101 table rows give 100 counted rows.
		if ((string)sPropertyCollection["Name"] == "Top 100 Stages")
		{
			this.mDataRowsCount = (this.mDataTable.Rows.Count - 1);
			this.mTotalRow = this.radGridView.Rows[this.mDataRowsCount];
		}
		else
		{
			this.mDataRowsCount = this.mDataTable.Rows.Count;
		}

		this.rlCountLabel.Text = string.Format("Rows Count: {0} of {1} shown", this.mDataRowsCount, this.mDataRowsCount);
	}

	private void radGridView_FilterChanged(object sender, GridViewCollectionChangedEventArgs e)
	{
		this.radGridView.BestFitColumns(BestFitColumnMode.AllCells);

		// The total row is subtracted only while filtering leaves it visible. For example, 40
		// visible rows including the total show "39 of 100".
		int sChildRowsCount = this.mTotalRow != null && this.radGridView.ChildRows.Contains(this.mTotalRow) == true ?
			this.radGridView.ChildRows.Count - 1 : this.radGridView.ChildRows.Count;

		this.rlCountLabel.Text = string.Format("Rows Count: {0} of {1} shown", sChildRowsCount, this.mDataRowsCount);
	}

	private void btOK_Click(object sender, EventArgs e)
	{
		// Each flag records one way the grid's view differs from the table: sorting, rows hidden
		// by filtering, or columns moved to the column chooser.
		bool sSortTypes = this.radGridView.SortDescriptors.Count != 0;
		bool sFilterTypes = this.radGridView.RowCount != this.radGridView.ChildRows.Count;
		bool sColumnChooserTypes = this.radGridView.ColumnChooser.Columns.Count != 0;
		bool sReorderColumnNames = false;

		// Column order is compared position by position only when no other difference was found,
		// since any one difference already selects the export path.
		if (sSortTypes == false && sFilterTypes == false && sColumnChooserTypes == false)
		{
			for (int i = 0; i < this.mDataTable.Columns.Count; i++)
			{
				if (this.mDataTable.Columns[i].ColumnName != this.radGridView.Columns[i].Name)
				{
					sReorderColumnNames = true; break;
				}
			}
		}

		if (sSortTypes == true || sFilterTypes == true || sColumnChooserTypes == true || sReorderColumnNames == true)
		{
			DataTable sDataTable;
			// The exported table is created here and disposed once the preview closes. The
			// original table in the else branch is not disposed here.
			GridExtensions.ExportToDataTable(this.radGridView, out sDataTable, true);

			using (sDataTable)
			{
				using (var sPreviewForm = new ExportOptionsForm(this.Text, new DataTable[] { sDataTable }))
				{
					sPreviewForm.ShowDialog();
				}
			}
		}
		else
		{
			using (var sPreviewForm = new ExportOptionsForm(this.Text, new DataTable[] { this.mDataTable }))
			{
				sPreviewForm.ShowDialog();
			}
		}
	}

	private void btCancel_Click(object sender, EventArgs e)
	{
		// The handler is detached first so that clearing the filters below cannot reach
		// radGridView_FilterChanged while the grid is being torn down.
		this.radGridView.FilterChanged -= this.radGridView_FilterChanged;
		this.radGridView.SortDescriptors.Clear();
		this.radGridView.FilterDescriptors.Clear();

		// Unbinding before Dispose detaches the grid from mDataTable and leaves the table itself
		// intact. The button's DialogResult of Cancel then closes the form.
		this.radGridView.DataSource = null;
		this.radGridView.Dispose();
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
	/// btOK has no DialogResult, so OK and the Enter key open the export preview while this form
	/// stays open; Cancel or Escape closes it.
	/// </summary>
	private void InitializeComponent()
	{
		this.btCancel = new RadButton();
		this.btOK = new RadButton();
		this.radGridView = new RadGridView();
		this.rlCountLabel = new RadLabel();
		((ISupportInitialize)(this.btCancel)).BeginInit();
		((ISupportInitialize)(this.btOK)).BeginInit();
		((ISupportInitialize)(this.radGridView)).BeginInit();
		((ISupportInitialize)(this.radGridView.MasterTemplate)).BeginInit();
		((ISupportInitialize)(this.rlCountLabel)).BeginInit();
		((ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		// 
		// btCancel
		// 
		this.btCancel.Anchor = AnchorStyles.Bottom;
		this.btCancel.DialogResult = DialogResult.Cancel;
		this.btCancel.Location = new Point(480, 574);
		this.btCancel.Name = StringTable.bzw(1064366187);
		this.btCancel.Size = new Size(60, 24);
		this.btCancel.TabIndex = 1;
		this.btCancel.Text = StringTable.bzw(1064366202);
		this.btCancel.Click += new EventHandler(this.btCancel_Click);
		// 
		// btOK
		// 
		this.btOK.Anchor = AnchorStyles.Bottom;
		this.btOK.Location = new Point(412, 574);
		this.btOK.Name = StringTable.bzw(1064366153);
		this.btOK.Size = new Size(60, 24);
		this.btOK.TabIndex = 0;
		this.btOK.Text = StringTable.bzw(1064366169);
		this.btOK.Click += new EventHandler(this.btOK_Click);
		// 
		// radGridView
		// 
		this.radGridView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.radGridView.Location = new Point(12, 15);
		this.radGridView.Name = StringTable.bzw(1064365078);
		this.radGridView.Size = new Size(928, 545);
		this.radGridView.TabIndex = 2;
		this.radGridView.FilterChanged += new GridViewCollectionChangedEventHandler(this.radGridView_FilterChanged);
		// 
		// rlCountLabel
		// 
		this.rlCountLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
		this.rlCountLabel.Location = new Point(12, 577);
		this.rlCountLabel.Name = StringTable.bzw(1064365085);
		this.rlCountLabel.Size = new Size(14, 18);
		this.rlCountLabel.TabIndex = 3;
		this.rlCountLabel.Text = StringTable.bzw(1064365098);
		// 
		// DataTableViewForm
		// 
		this.AcceptButton = this.btOK;
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.CancelButton = this.btCancel;
		this.ClientSize = new Size(952, 610);
		this.Controls.Add(this.rlCountLabel);
		this.Controls.Add(this.radGridView);
		this.Controls.Add(this.btCancel);
		this.Controls.Add(this.btOK);
		this.MinimizeBox = false;
		this.MinimumSize = new Size(800, 600);
		this.Name = StringTable.bzw(1064365104);
		this.RootElement.ApplyShapeToControl = true;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = string.Empty;
		this.ThemeName = StringTable.bzw(1064366516);
		this.Load += new EventHandler(this.DataTableViewForm_Load);
		((ISupportInitialize)(this.btCancel)).EndInit();
		((ISupportInitialize)(this.btOK)).EndInit();
		((ISupportInitialize)(this.radGridView.MasterTemplate)).EndInit();
		((ISupportInitialize)(this.radGridView)).EndInit();
		((ISupportInitialize)(this.rlCountLabel)).EndInit();
		((ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
/// <summary>
/// Fixed label arrays filled from StringTable when the type initializes; Operators is simply
/// another name for PrimaryLabels.
/// </summary>
internal static class LabelTable
{
	public static string[] Operators => PrimaryLabels;

	public static readonly string[] PrimaryLabels = new string[]
	{
		StringTable.bzw(1064357410), StringTable.bzw(1064363405), StringTable.bzw(1064363422),
		StringTable.bzw(1064363427), StringTable.bzw(1064363446), StringTable.bzw(1064363453),
		StringTable.bzw(1064363456), StringTable.bzw(1064363479), StringTable.bzw(1064363485),
		StringTable.bzw(1064363499), StringTable.bzw(1064363514), StringTable.bzw(1064363272),
		StringTable.bzw(1064363293), StringTable.bzw(1064363308), StringTable.bzw(1064363327),
		StringTable.bzw(1064363342), StringTable.bzw(1064363349)
	};

	/// <summary>
	/// Same length as PrimaryLabels (17 entries); GetLabel never reads this array.
	/// </summary>
	public static readonly string[] SecondaryLabels = new string[]
	{
		StringTable.bzw(1064357531), StringTable.bzw(1064363355), StringTable.bzw(1064363372),
		StringTable.bzw(1064363427), StringTable.bzw(1064363377), StringTable.bzw(1064363652),
		StringTable.bzw(1064363456), StringTable.bzw(1064363479), StringTable.bzw(1064363659),
		StringTable.bzw(1064363672), StringTable.bzw(1064363691), StringTable.bzw(1064363704),
		StringTable.bzw(1064363725), StringTable.bzw(1064363740), StringTable.bzw(1064363759),
		StringTable.bzw(1064363774), StringTable.bzw(1064363525)
	};

	/// <summary>
	/// -1 is the only special value and gives "N/A". Any other index is read from PrimaryLabels, so
	/// values below -1 or above 16 throw IndexOutOfRangeException.
	/// </summary>
	public static string GetLabel(int n)
	{
		if (n == -1)
		{
			return "N/A";
		}
		return PrimaryLabels[n];
	}

}
internal static class DateTimePickerExtensions
{
	#region Public interface

	#region RadDateTimePicker members

	/// <summary>
	/// Switches the picker to a centered, time-only display of 24-hour hours, minutes and seconds;
	/// the underlying value is still a full DateTime.
	/// </summary>
	public static void SetCustomFormat(this RadDateTimePicker sRadDateTimePicker)
	{
		sRadDateTimePicker.DateTimePickerElement.TextBoxElement.TextAlign = HorizontalAlignment.Center;

		sRadDateTimePicker.CustomFormat = "HH:mm:ss";
		sRadDateTimePicker.Format = DateTimePickerFormat.Custom;
	}

	public static void SetDateRange(this RadDateTimePicker sRadDateTimePicker, DateTime MinDate, DateTime MaxDate)
	{
		// MaxDate is first raised to the largest allowed value so the new MinDate is never checked
		// against an older, smaller MaxDate. The real upper limit is applied afterwards, and the
		// calendar is focused on it.
		sRadDateTimePicker.MaxDate = RadDateTimePickerElement.MaximumDateTime;
		sRadDateTimePicker.MinDate = MinDate;
		sRadDateTimePicker.MaxDate = MaxDate;

		((RadDateTimePickerCalendar)sRadDateTimePicker.DateTimePickerElement.GetCurrentBehavior()).Calendar.FocusedDate = MaxDate;
	}

	#endregion

	#endregion
}
/// <summary>
/// Feature built with fixed base arguments that turns off both sorting and filtering.
/// </summary>
internal sealed class FlaggedFeature : FeatureBase
{
	public FlaggedFeature() : base(7, Constants.cmi) { }
	public override bool SupportsSorting => false;
	public override bool SupportsFiltering => false;
}
internal static class SplitButtonExtensions
{
	/// <summary>
	/// Only the action part's border is zeroed on all four sides; the arrow part is left untouched.
	/// </summary>
	public static void RemoveActionButtonBorder(this RadSplitButtonElement sRadSplitButtonElement)
	{
		sRadSplitButtonElement.ActionButton.BorderThickness = new Padding(0, 0, 0, 0);
	}
}
internal static class NetworkUtils
{
	/// <summary>
	/// Imported from the Windows Internet API; the flags it returns are ignored and only the
	/// boolean result is used.
	/// </summary>
	[DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
	private static extern bool InternetGetConnectedState(out int lpdwFlags, int dwReserved);

	#region Public interface

	/// <summary>
	/// Reports the local connection state without sending any request. When isMessage is true, a
	/// failure also shows an error dialog before false is returned.
	/// </summary>
	public static bool IsInternetConnected(bool isMessage)
	{
		if (InternetGetConnectedState(out int lpdwFlags, 0))
		{
			return true;
		}
		else
		{
			if (isMessage == true)
			{
				ApplicationUi.ShowError("Please enable network connections.");
			}
			return false;
		}
	}

	/// <summary>
	/// Sends a HEAD request with a 5-second timeout and no redirect following, so both 200 and a
	/// 302 answer count as reachable. Any other status, a timeout or a network error ends in false.
	/// WebRequest.Create runs before the try, so errors it raises reach the caller.
	/// </summary>
	public static bool IsUrlReachable(string sUrl)
	{
		HttpWebRequest sRequest = (HttpWebRequest)WebRequest.Create(sUrl);
		sRequest.Method = "HEAD";
		sRequest.Timeout = 5000;
		sRequest.AllowAutoRedirect = false;
		try
		{
			using (HttpWebResponse sResponse = (HttpWebResponse)sRequest.GetResponse())
			{
				return sResponse.StatusCode == HttpStatusCode.OK ||
					sResponse.StatusCode == HttpStatusCode.Found;
			}
		}
		catch
		{
			return false;
		}
	}

	#endregion
}
internal static class DataColumnCollectionExtensions
{
	/// <summary>
	/// Marks a run of consecutive columns starting at the given ordinal.
	/// </summary>
	/// <param name="thisColumn"></param>
	/// <param name="from"></param>
	/// <param name="columnsCount"></param>
	public static void MarkColumnRangeCentered(this DataColumnCollection thisColumn, int from, int columnsCount)
	{
		// Marks columnsCount consecutive ordinals starting at from; for example, from 2 with count
		// 3 marks 2, 3 and 4. A count of zero marks nothing, and an ordinal past the end throws
		// from the indexer.
		for (int i = 0; i < columnsCount; i++)
		{
			DataColumnExtensions.MarkCentered(thisColumn[from]);
			from++;
		}
	}

	/// <summary>
	/// Marks the columns at the given ordinals.
	/// </summary>
	/// <param name="thisColumn"></param>
	/// <param name="ordinalCollection"></param>
	public static void MarkColumnsCentered(this DataColumnCollection thisColumn, int[] ordinalCollection)
	{
		// Ordinals are used in array order, and a duplicate ordinal is marked again.
		for (int i = 0; i < ordinalCollection.Length; i++)
		{
			DataColumnExtensions.MarkCentered(thisColumn[ordinalCollection[i]]);
		}
	}

	/// <summary>
	/// Copies the elements of DataColumnCollection to a new DataColumn array.
	/// </summary>
	/// <param name="thisColumn"></param>
	/// <returns></returns>
	public static DataColumn[] ToArray(this DataColumnCollection thisColumn)
	{
		// Keeps ordinal order; an empty collection yields an empty array.
		DataColumn[] sDataColumns = new DataColumn[thisColumn.Count];
		thisColumn.CopyTo(sDataColumns, 0);

		return sDataColumns;
	}

	/// <summary>
	/// Determines whether the <see cref="DataColumnCollection"/> contains a column with exactly the given name.
	/// Note: <see cref="DataColumnCollection.Contains(string)"/> is not case sensitive, this check is.
	/// </summary>
	/// <param name="thisColumn"></param>
	/// <param name="columnName"></param>
	/// <returns></returns>
	public static bool HasColumn(this DataColumnCollection thisColumn, string columnName)
	{
		// The name indexer prefers an exact-case match, so comparing its ColumnName shows whether
		// one exists. For example, a column "Name" passes Contains for "name" but fails the second
		// check.
		return thisColumn.Contains(columnName) && thisColumn[columnName].ColumnName == columnName;
	}
}
/// <summary>
/// Modal wait dialog: Load starts the action on a BackgroundWorker and the completion handler
/// closes the form, so the dialog stays up for as long as the action runs.
/// </summary>
internal sealed class WaitingForm : RadForm
{
	#region Private members

	private BackgroundWorker mBackgroundWorker;
	private Action mAction;

	#endregion

	#region Form members

	private IContainer components;
	private RadWaitingBar radWaitingBar;
	private WaitingBarIndicatorElement waitingBarIndicatorElement;

	#endregion

	#region Public interface

	public WaitingForm(string sText, Action sAction)
	{
		this.InitializeComponent();

		this.Text = sText;
		// The action runs on a worker thread, so it must not touch this form's controls.
		this.mAction = sAction;
	}

	#endregion

	private void WaitingForm_Load(object sender, EventArgs e)
	{
#pragma warning disable CS0618 // Type or member is obsolete
		// With the close button hidden, the title bar offers no way to close the form before the
		// action ends.
		this.FormElement.TitleBar.CloseButton.Visibility = ElementVisibility.Hidden;
#pragma warning restore CS0618 // Type or member is obsolete
		this.radWaitingBar.StartWaiting();

		this.mBackgroundWorker = new BackgroundWorker();
		this.mBackgroundWorker.DoWork += (sender1, e1) =>
		{
			this.mAction();
		};

		this.mBackgroundWorker.RunWorkerCompleted += this.BackgroundWorker_RunWorkerCompleted;
		// Work starts from Load, so the action begins only when the form is shown; a form that is
		// never shown never runs it.
		this.mBackgroundWorker.RunWorkerAsync();
	}

	private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// Runs on the UI thread once the action ends, whether it succeeded or threw. An error in
		// e.Error is shown and reported to the caller through DialogResult.Abort.
		if (e.Error != null)
		{
			ApplicationUi.ShowError(e.Error.Message);
			this.DialogResult = DialogResult.Abort;
		}
		this.Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.radWaitingBar = new RadWaitingBar();
		this.waitingBarIndicatorElement = new WaitingBarIndicatorElement();
		((ISupportInitialize)(this.radWaitingBar)).BeginInit();
		((ISupportInitialize)(this)).BeginInit();
		this.SuspendLayout();
		// 
		// radWaitingBar
		// 
		this.radWaitingBar.Location = new Point(20, 19);
		this.radWaitingBar.Name = StringTable.bzw(1064365539);
		this.radWaitingBar.Size = new Size(200, 24);
		this.radWaitingBar.TabIndex = 1;
		this.radWaitingBar.WaitingIndicators.Add(this.waitingBarIndicatorElement);
		// 
		// waitingBarIndicatorElement
		// 
		this.waitingBarIndicatorElement.Name = StringTable.bzw(1064365567);
		this.waitingBarIndicatorElement.StretchHorizontally = false;
		// 
		// WaitingForm
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(240, 62);
		this.Controls.Add(this.radWaitingBar);
		this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
		this.MaximizeBox = false;
		this.Name = StringTable.bzw(1064365340);
		this.RootElement.ApplyShapeToControl = true;
		this.ShowIcon = false;
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterScreen;
		this.Text = string.Empty;
		this.Load += new EventHandler(this.WaitingForm_Load);
		((ISupportInitialize)(this.radWaitingBar)).EndInit();
		((ISupportInitialize)(this)).EndInit();
		this.ResumeLayout(false);
	}
}
