using System.Globalization;

/// <summary>
/// Stand-in for this tool's hidden-string accessor: the real texts are not in the repository, so
/// each id comes back as its own digits, and each named string as its own member name (the two
/// column names the editor also reads by id give those ids' digits). It decodes nothing.
/// </summary>
internal static class StringTable {
	public static string Get(int id) => id.ToString(CultureInfo.InvariantCulture);

	public static readonly string ColumnFirst = Get(622036679);
	public static readonly string ColumnLast = Get(622036238);
	public static readonly string ColumnMiddle = nameof(ColumnMiddle);
	public static readonly string ColumnSpouse = nameof(ColumnSpouse);
	public static readonly string MessageEditMultipleUpdated = nameof(MessageEditMultipleUpdated);
	public static readonly string NameTextBoxNewFirst = nameof(NameTextBoxNewFirst);
	public static readonly string NameTextBoxNewMiddle = nameof(NameTextBoxNewMiddle);
	public static readonly string NameTextBoxNewLast = nameof(NameTextBoxNewLast);
	public static readonly string NameTextBoxNewSpouse = nameof(NameTextBoxNewSpouse);
	public static readonly string NameButtonCancel = nameof(NameButtonCancel);
	public static readonly string TextCancel = nameof(TextCancel);
	public static readonly string NameButtonOK = nameof(NameButtonOK);
	public static readonly string TextOK = nameof(TextOK);
	public static readonly string NameLabelSpouse = nameof(NameLabelSpouse);
	public static readonly string NameLabelLast = nameof(NameLabelLast);
	public static readonly string NameLabelMiddle = nameof(NameLabelMiddle);
	public static readonly string NameLabelFirst = nameof(NameLabelFirst);
	public static readonly string TextGroupBoxRows = nameof(TextGroupBoxRows);
	public static readonly string NameGroupBoxRows = nameof(NameGroupBoxRows);
	public static readonly string NameRadioButton1 = nameof(NameRadioButton1);
	public static readonly string NameRadioButton2 = nameof(NameRadioButton2);
	public static readonly string NameRadioButton3 = nameof(NameRadioButton3);
	public static readonly string TextRadioButton1 = nameof(TextRadioButton1);
	public static readonly string TextRadioButton2 = nameof(TextRadioButton2);
	public static readonly string TextRadioButton3 = nameof(TextRadioButton3);
	public static readonly string NameFilterDialog = nameof(NameFilterDialog);
	public static readonly string TitleFilterDialog = nameof(TitleFilterDialog);
	public static readonly string NoFilterValue = nameof(NoFilterValue);
	public static readonly string Acute = nameof(Acute);
	public static readonly string CodeTableSql = nameof(CodeTableSql);
	public static readonly string Comma = nameof(Comma);
	public static readonly string IniDigitRootPath = nameof(IniDigitRootPath);
	public static readonly string SQLite = nameof(SQLite);
	public static readonly string IndexID = nameof(IndexID);
	public static readonly string MessageClearRecentFolders = nameof(MessageClearRecentFolders);
	public static readonly string LabelNonExistantFolderA = nameof(LabelNonExistantFolderA);
	public static readonly string LabelNonExistantFolderB = nameof(LabelNonExistantFolderB);
	public static readonly string FileFilterCSVorINI = nameof(FileFilterCSVorINI);
}
