using System;
using System.Collections.Generic;
using System.Data;
using Telerik.WinControls.Data;

/// <summary>
/// The settings a report is made with; the two presets the rules pass.
/// </summary>
internal sealed class ReportSettings
{
	public static readonly ReportSettings Default = new ReportSettings();
	public static readonly ReportSettings dlb = new ReportSettings();
}

/// <summary>
/// One report: its name, kind, settings, table and date range, and the flags its rules read.
/// </summary>
internal abstract class ReportContext
{
	public readonly int Kind;
	public readonly ReportSettings Settings;
	public string Name;
	public DataTable Table;
	public DateTime Start;
	public DateTime End;
	public bool Value;
	public bool cnw;

	protected ReportContext(int kind, ReportSettings settings) {
		Kind = kind;
		Settings = settings;
	}

	public virtual bool IsNegated => false;

	public virtual bool cny => false;

	public virtual bool IsEnabled() => true;

	public virtual bool IsInverted() => IsNegated;
}

/// <summary>
/// A named group of reports: its name, type and member reports.
/// </summary>
internal sealed class ReportGroup
{
	public string Name;
	public CaseLib.GroupType Type;
	public List<ReportContext> Reports = new List<ReportContext>();

	public ReportGroup(string name, CaseLib.GroupType type) {
		Name = name;
		Type = type;
	}
}

/// <summary>
/// A grid filter on one property (set by SetPropertyName); GetDescriptor gives its descriptor, or null for
/// none.
/// </summary>
internal abstract class FilterBase
{
	public string PropertyName;

	public abstract FilterDescriptor GetDescriptor();

	protected void SetPropertyName(string propertyName) {
		PropertyName = propertyName;
	}
}

/// <summary>
/// A filter on a column with a given descriptor, or without one.
/// </summary>
internal sealed class ColumnFilter : FilterBase
{
	readonly FilterDescriptor descriptor;

	public ColumnFilter(string column) : this(column, null) {
	}

	public ColumnFilter(string column, FilterDescriptor descriptor) {
		SetPropertyName(column);
		this.descriptor = descriptor;
	}

	public override FilterDescriptor GetDescriptor() => descriptor;
}

internal static class ColumnHelper
{
	/// <summary>
	/// Marks the column hidden; it stays in the table, so the positions of the others keep.
	/// </summary>
	public static void HideColumn(DataColumn column) {
		column.ColumnMapping = MappingType.Hidden;
	}
}

/// <summary>
/// The folder that was chosen.
/// </summary>
internal sealed class FolderChangedEventArgs : EventArgs
{
	public readonly string Folder;

	public FolderChangedEventArgs(string folder) {
		Folder = folder;
	}
}

/// <summary>
/// The report-format items: the second of the two label lists.
/// </summary>
internal static class ListItemSetsAlt
{
	public static IEnumerable<string> ReportFormatListItems => LocalizedLabels.SecondaryLabels;
}

/// <summary>
/// The block mode a cipher is set up with (its values are not in the repository).
/// </summary>
internal enum BlockMode
{
}

namespace Generic_Tools
{
	/// <summary>
	/// The namespace three files import; nothing from it is used.
	/// </summary>
	internal static class Namespace
	{
	}
}
