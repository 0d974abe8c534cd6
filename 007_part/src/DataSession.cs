using System.Collections.Generic;
using System.IO;
using System.Linq;
using SharpConfig;

/// <summary>
/// One source folder of databases: the stored folder, whether it is searched, and its title,
/// which names the source in the results.
/// </summary>
internal sealed class DatabaseSource {
	public string Value = string.Empty;
	public bool Checked;
	public string Title = string.Empty;

	public bool Enable => Checked;

	/// <summary>
	/// The stored folder, resolved against the program's folder; empty when none is stored.
	/// </summary>
	public string FullPath => Value == string.Empty ? string.Empty : Path.GetFullPath(Path.Combine(AppPaths.ProgramDirectory, Value));

	public string ItemName => Title;
}

/// <summary>
/// The four source folders, kept in the settings file (Paths.ConfigFilePath).
/// </summary>
internal static class DataSession {
	private const string Section = "Sources";

	/// <summary>
	/// The four entries the settings dialog edits in place.
	/// </summary>
	public static DatabaseSource[] Paths = Enumerable.Range(1, 4).Select(i => new DatabaseSource() { Title = i.ToString() }).ToArray();

	/// <summary>
	/// The entries that hold a folder.
	/// </summary>
	public static IEnumerable<DatabaseSource> Sources = new DatabaseSource[0];

	public static void InitializeOptions() {
		if (File.Exists(global::Paths.ConfigFilePath)) {
			try {
				var section = Configuration.LoadFromFile(global::Paths.ConfigFilePath)[Section];
				for (int i = 0; i < Paths.Length; i++) {
					Paths[i].Value = section["Path" + (i + 1)].StringValue ?? string.Empty;
					Paths[i].Checked = Paths[i].Value != string.Empty && section["Enabled" + (i + 1)].BoolValue;
				}
			} catch {
			}
		}
		Sources = Paths.Where(p => p.Value != string.Empty).ToArray();
	}

	/// <summary>
	/// Saves the edited entries (a failed save keeps them for this session) and rebuilds Sources.
	/// </summary>
	public static void ReloadSources() {
		string file = global::Paths.ConfigFilePath;
		try {
			var config = File.Exists(file) ? Configuration.LoadFromFile(file) : new Configuration();
			for (int i = 0; i < Paths.Length; i++) {
				config[Section]["Path" + (i + 1)].StringValue = Paths[i].Value;
				config[Section]["Enabled" + (i + 1)].BoolValue = Paths[i].Checked;
			}
			config.SaveToFile(file);
		} catch {
		}
		Sources = Paths.Where(p => p.Value != string.Empty).ToArray();
	}
}
