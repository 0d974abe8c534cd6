using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

/// <summary>
/// Replaces the texts of the name mappings (the text~id lines of AppPaths.MappingsFile) in a
/// name with their ids; an empty id strips the text.
/// </summary>
static class NameStripper {
	static KeyValuePair<string, string>[] pairs;

	/// <summary>
	/// Longer texts go first, so a mapping wins over a shorter one inside it. Case is ignored.
	/// </summary>
	public static bool TryStrip(string name, out string stripped) {
		if (pairs == null) {
			Reload();
		}

		stripped = name;

		foreach (var pair in pairs) {
			var index = stripped.IndexOf(pair.Key, StringComparison.OrdinalIgnoreCase);

			while (index != -1) {
				stripped = stripped.Substring(0, index) + pair.Value + stripped.Substring(index + pair.Key.Length);
				index = stripped.IndexOf(pair.Key, index + pair.Value.Length, StringComparison.OrdinalIgnoreCase);
			}
		}

		stripped = stripped.Trim();

		if (stripped.Length == 0 || stripped == name) {
			stripped = name;
			return false;
		}

		return true;
	}

	/// <summary>
	/// Reads the mappings again; lines without '~' or with an empty text are skipped, and a
	/// missing file gives no mappings.
	/// </summary>
	public static void Reload() {
		var list = new List<KeyValuePair<string, string>>();

		if (File.Exists(AppPaths.MappingsFile)) {
			foreach (var line in File.ReadAllLines(AppPaths.MappingsFile)) {
				var separator = line.LastIndexOf('~');

				if (separator > 0) {
					list.Add(new KeyValuePair<string, string>(line.Substring(0, separator), line.Substring(separator + 1)));
				}
			}
		}

		pairs = list.OrderByDescending(pair => pair.Key.Length).ToArray();
	}
}
