using System.Data;

/// <summary>
/// Where the recent-folder menu of the import button keeps its history: the file and its section.
/// </summary>
internal static class MenuDefaults {
	public static readonly string ImportCaption = AppPaths.DataStateFile;
	public static readonly string ImportDescription = "Recent";
}

/// <summary>
/// The call types the pair analyses compare; the first eight count.
/// </summary>
internal static class ColumnNames {
	public static readonly string[] All = ColumnNameLists.PrimaryColumnNames;
}

/// <summary>
/// The date and time columns that grid and export format specially.
/// </summary>
internal static class GridViewData {
	public static readonly string DataTableColumnName_Phone1 = StringTable.Get(1064355537);
	public static readonly string DataTableColumnName_Timestamp = StringTable.Get(1064355556);
}

internal static class TableValidator {
	/// <summary>
	/// A lookup table is usable when it holds the key and name columns that the mapper reads.
	/// </summary>
	public static bool HasLookupColumns(DataTable table) {
		return table.Columns.Contains(StringTable.bzw(1064357233)) && table.Columns.Contains(StringTable.bzw(1064364528));
	}
}

/// <summary>
/// Stand-in for the strongly typed string resources, whose .resx is not in the repository: each
/// property returns its own name.
/// </summary>
internal static class Res {
	public static string HistoryOpen => nameof(HistoryOpen);
	public static string HistoryOpenPrompt => nameof(HistoryOpenPrompt);
	public static string HistoryOpenPromptRemove => nameof(HistoryOpenPromptRemove);
	public static string DirectiveText => nameof(DirectiveText);
	public static string ApCantParse => nameof(ApCantParse);
	public static string PcDashPrefix => nameof(PcDashPrefix);
}
