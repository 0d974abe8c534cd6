using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

internal enum FileFormat {
	Sqlite
}

/// <summary>
/// A loaded SQLite record file, and the base of the feature settings (kind and name with their flags).
/// </summary>
internal abstract class FeatureBase {
	public readonly int Kind;
	public string Name;
	public string FilePath;
	public DataTable Table { get; set; }
	public bool IsPrimary;
	public Dictionary<string, KeyedValueBase> KeyedValues = new Dictionary<string, KeyedValueBase>(StringComparer.Ordinal);
	public DateTime StartTime;
	public DateTime EndTime;

	protected bool storedFlag;
	protected bool storedVisibleFlag;
	protected bool enabled;
	protected bool CurrentValue;

	protected FeatureBase(int kind, string name) {
		Kind = kind;
		Name = name;
	}

	public virtual bool IsEnabled => enabled;
	public virtual bool IsVisible => true;
	public virtual bool IsHidden => false;
	public virtual bool IsFixed => false;
	public virtual bool AllowsNull => false;
	public virtual bool AllowsUpdates => true;
	public virtual bool AllowsDelete => true;
	public virtual bool IsOptional => true;
	public virtual bool SupportsSorting => true;
	public virtual bool SupportsFiltering => true;

	public virtual bool CanSplit() => false;

	public virtual bool CanMerge() => false;

	/// <summary>
	/// Reads a record file's format version, kept as the SQLite database's user_version; false when
	/// the file is missing or is no SQLite database.
	/// </summary>
	public static bool TryReadInfo(string path, out FileInfoRecord info) {
		info = null;
		if (!File.Exists(path)) return false;
		try {
			using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.BuildConnectionString(path))) {
				connection.Open();
				using (SQLiteCommand command = new SQLiteCommand("PRAGMA user_version", connection))
					info = new FileInfoRecord() { Version = Convert.ToInt32(command.ExecuteScalar()) };
			}
			return true;
		} catch {
			return false;
		}
	}

	/// <summary>
	/// Opens a record file whose records are in the given table, reading the first and last time of its
	/// records; false when the file or table cannot be read.
	/// </summary>
	public static bool TryOpen(string path, out FeatureBase file, FileFormat format, bool isPrimary, string table) {
		file = null;
		string timeColumn = StringTable.Get(1064355537);
		try {
			using (SQLiteConnection connection = new SQLiteConnection(SqliteHelper.BuildConnectionString(path))) {
				connection.Open();
				using (SQLiteCommand command = new SQLiteCommand(
					"SELECT MIN([" + timeColumn + "]), MAX([" + timeColumn + "]) FROM [" + table + "]", connection))
				using (SQLiteDataReader reader = command.ExecuteReader()) {
					if (!reader.Read() || reader.IsDBNull(0)) return false;
					file = new RecordFile(Path.GetFileName(path), path) {
						IsPrimary = isPrimary,
						StartTime = reader.GetDateTime(0),
						EndTime = reader.GetDateTime(1)
					};
				}
			}
			return true;
		} catch {
			return false;
		}
	}

	private sealed class RecordFile : FeatureBase {
		public RecordFile(string name, string path) : base(1, name) {
			FilePath = path;
		}
	}
}
