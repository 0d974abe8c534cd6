using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// The state the main window shares with its dialogs: the reused range dialog and the loaded file set.
/// </summary>
internal static class AppLimits {
	public static DateRangeDialog RangeDialog;
	public static PairingResult CurrentPairing;
}

/// <summary>
/// The loaded record files, their common time range and their groups.
/// </summary>
internal sealed class PairingResult {
	public readonly List<FeatureBase> Features;
	public readonly DateTime RangeStart;
	public readonly DateTime RangeEnd;
	public readonly SortCursor Cursor = new SortCursor();
	public bool HasGroups;
	public Dictionary<string, string> GroupByName;

	public PairingResult(List<FeatureBase> files) {
		Features = files;
		RangeStart = files.Min(f => f.StartTime);
		RangeEnd = files.Max(f => f.EndTime);
	}
}

/// <summary>
/// Reads the optional groups file: a configuration file with one section per group, named after the
/// group; each setting of a section whose value is a loaded file's name makes that file a member.
/// </summary>
internal sealed class SortCursor {
	public readonly List<GroupEntry> Entries = new List<GroupEntry>();

	public bool Load(string path, List<FeatureBase> files) {
		Entries.Clear();
		try {
			foreach (SharpConfig.Section section in SharpConfig.Configuration.LoadFromFile(path)) {
				GroupEntry entry = new GroupEntry(section.Name, CaseLib.GroupType.Normal);
				foreach (SharpConfig.Setting setting in section) {
					FeatureBase match = files.FirstOrDefault(f => f.Name == setting.StringValue);
					if (match != null) entry.Members.Add(match);
				}
				Entries.Add(entry);
			}
		} catch {
			Entries.Clear();
			return false;
		}
		return true;
	}
}
