// Stand-in for GemBox.Spreadsheet (not served by any registry): written from this repository's calls; .xlsx files are read and written by EPPlus 4.5.3.3.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace GemBox.Spreadsheet {
	/// <summary>The library's licence call; the stand-in needs no key.</summary>
	public static class SpreadsheetInfo {
		public static void SetLicense(string serialKey) {
		}
	}

	/// <summary>An in-memory workbook; Save and Load hand the file work to EPPlus (.xlsx) or the CSV writer/reader.</summary>
	public class ExcelFile {
		public ExcelFile() {
			Worksheets = new ExcelWorksheetCollection();
			DocumentProperties = new DocumentProperties();
		}

		public ExcelWorksheetCollection Worksheets { get; private set; }

		public DocumentProperties DocumentProperties { get; private set; }

		/// <summary>Saves in the format the extension names; an unknown or missing extension gives XLSX.</summary>
		public void Save(string path) {
			Save(path, SaveOptions.FromExtension(Path.GetExtension(path)));
		}

		public void Save(string path, SaveOptions options) {
			if (options == null)
				throw new ArgumentNullException("options");
			switch (options.Format) {
				case SaveOptions.Kind.Xlsx:
					XlsxBridge.Save(this, path);
					break;
				case SaveOptions.Kind.Csv:
					Csv.Save(this, path);
					break;
				default:
					throw new NotSupportedException("The " + options.Format.ToString().ToUpperInvariant() + " format cannot be written: only XLSX and CSV are supported.");
			}
		}

		/// <summary>Reads .xlsx (and .xlsm) through EPPlus and .csv/.txt as comma-separated text; .xls and other formats are refused.</summary>
		public static ExcelFile Load(string path) {
			string ext = (Path.GetExtension(path) ?? "").ToLowerInvariant();
			switch (ext) {
				case ".csv":
				case ".txt":
					return Csv.Load(path);
				case ".xls":
				case ".ods":
				case ".pdf":
				case ".htm":
				case ".html":
				case ".xps":
					throw new NotSupportedException("The " + ext + " format cannot be read: only XLSX and CSV are supported.");
				default:
					return XlsxBridge.Load(path);
			}
		}
	}

	public class ExcelWorksheetCollection : IEnumerable<ExcelWorksheet> {
		private readonly List<ExcelWorksheet> sheets = new List<ExcelWorksheet>();

		public int Count {
			get { return sheets.Count; }
		}

		public ExcelWorksheet this[int index] {
			get { return sheets[index]; }
		}

		/// <summary>Sheet names compare without case, as in Excel.</summary>
		public bool Contains(string name) {
			return sheets.Any(s => string.Equals(s.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public ExcelWorksheet Add(string name) {
			if (string.IsNullOrEmpty(name))
				throw new ArgumentException("A worksheet needs a name.", "name");
			if (Contains(name))
				throw new ArgumentException("A worksheet named '" + name + "' already exists.", "name");
			var sheet = new ExcelWorksheet(name);
			sheets.Add(sheet);
			return sheet;
		}

		public IEnumerator<ExcelWorksheet> GetEnumerator() {
			return sheets.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}

	public enum BuiltInDocumentProperties {
		Title,
		Author,
		LastAuthor,
		Company,
		Subject,
		Category,
		Comments,
		Manager,
		Keywords
	}

	public class DocumentProperties {
		private readonly Dictionary<BuiltInDocumentProperties, string> builtIn = new Dictionary<BuiltInDocumentProperties, string>();

		public IDictionary<BuiltInDocumentProperties, string> BuiltIn {
			get { return builtIn; }
		}
	}

	/// <summary>The target format of ExcelFile.Save; only XLSX and CSV can be written.</summary>
	public class SaveOptions {
		internal enum Kind { Xlsx, Xls, Csv, Html, Ods, Pdf, Xps }

		private SaveOptions(Kind format) {
			Format = format;
		}

		internal Kind Format { get; private set; }

		public static SaveOptions CsvDefault { get { return new SaveOptions(Kind.Csv); } }
		public static SaveOptions HtmlDefault { get { return new SaveOptions(Kind.Html); } }
		public static SaveOptions OdsDefault { get { return new SaveOptions(Kind.Ods); } }
		public static SaveOptions PdfDefault { get { return new SaveOptions(Kind.Pdf); } }
		public static SaveOptions XlsDefault { get { return new SaveOptions(Kind.Xls); } }
		public static SaveOptions XlsxDefault { get { return new SaveOptions(Kind.Xlsx); } }
		public static SaveOptions XpsDefault { get { return new SaveOptions(Kind.Xps); } }

		internal static SaveOptions FromExtension(string extension) {
			switch ((extension ?? "").ToLowerInvariant()) {
				case ".csv": return CsvDefault;
				case ".htm":
				case ".html": return HtmlDefault;
				case ".ods": return OdsDefault;
				case ".pdf": return PdfDefault;
				case ".xls": return XlsDefault;
				case ".xps": return XpsDefault;
				default: return XlsxDefault;
			}
		}
	}
}
