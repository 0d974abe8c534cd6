/*
 * Loads a spreadsheet lazily in stages and caches each result in public fields. LoadFirstTable
 * calls OpenWorkbook, which calls ResolveFileKind, and each stage is skipped once its field is
 * set. A detected PDF is rejected and Kind is set to Unknown, with an optional logged warning.
 */
using System.Data;
using GemBox.Spreadsheet;

internal sealed class SpreadsheetSource
{
	public string SourcePath;
	public LoadOptions Options;
	public FileFormat Kind;
	public ExcelFile Workbook;
	public int SheetCount;
	public bool IsSpecialFormat;
	public DataTable[] Tables;

	public SpreadsheetSource(string sourcePath)
	{
		SourcePath = sourcePath;
	}

	public static bool ShowPdfWarning = true;
	public static bool ReportErrors = true;

	public bool ResolveFileKind()
	{
		// A Kind already set by the caller skips detection.
		if (Kind == default(FileFormat))
		{
			if (!FileFormats.TryDetectKind(SourcePath, out Kind))
			{
				return false;
			}
			if (Kind == FileFormat.PDF)
			{
				if (SpreadsheetSource.ShowPdfWarning)
				{
					Logger.Log(ResourceStrings.Get(1605915742));
				}
				Kind = FileFormat.Unknown;
				return false;
			}
		}
		return true;
	}

	public bool OpenWorkbook()
	{
		if (Workbook == null)
		{
			if (!ResolveFileKind())
			{
				return false;
			}
			if (!FileFormats.TryOpen(SourcePath, Kind, out Workbook))
			{
				return false;
			}
			IsSpecialFormat = FileFormats.DetectSpecialFormat(Workbook);
			SheetCount = Workbook.Worksheets.Count;
			// There is one slot per worksheet, filled on demand; only LoadFirstTable fills index
			// 0.
			Tables = new DataTable[SheetCount];
		}
		return true;
	}

	public bool LoadFirstTable()
	{
		if (!OpenWorkbook())
		{
			return false;
		}
		if (Tables[0] == null)
		{
			// Sheet 0 is read only while its slot is empty, so repeated calls reuse the cached
			// table.
			FileFormats.ReadWorksheet(Workbook.Worksheets[0], IsSpecialFormat, 0, false, false, out Tables[0]);
		}
		return true;
	}
}
