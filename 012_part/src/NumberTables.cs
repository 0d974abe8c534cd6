using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;

/// <summary>
/// Names of the feature settings; the real names are not in the repository, so each is its own name.
/// </summary>
internal static class Constants {
	public static readonly string cme = nameof(cme);
	public static readonly string DefaultEntryName = nameof(DefaultEntryName);
	public static readonly string cmk = nameof(cmk);
	public static readonly string cmc = nameof(cmc);
	public static readonly string FlagOptionName = nameof(FlagOptionName);
	public static readonly string DigitsRuleName = nameof(DigitsRuleName);
	public static readonly string cmi = nameof(cmi);
	public static readonly string cmg = nameof(cmg);
}

/// <summary>
/// A location given by its version and sub-profile numbers.
/// </summary>
internal struct LocationKind {
	public int seltavoVersion;
	public int subProfile;

	public static readonly LocationKind Unknown = new LocationKind();

	public static LocationKind Create(int version, int subProfile) => new LocationKind() { seltavoVersion = version, subProfile = subProfile };

	public override string ToString() => seltavoVersion.ToString(CultureInfo.InvariantCulture) + "." + subProfile.ToString(CultureInfo.InvariantCulture);
}

/// <summary>
/// The registries of locations, names and prefixes; their data is not in the repository, so they
/// start empty.
/// </summary>
internal static class TowerRegistry {
	public static readonly Dictionary<int, LocationKind> Locations = new Dictionary<int, LocationKind>();
}

internal static class KeyRegistry {
	public static readonly Dictionary<int, LocationKind> Locations = new Dictionary<int, LocationKind>();
}

internal static class EntryRegistry {
	public static readonly Dictionary<int, LocationKind> Locations = new Dictionary<int, LocationKind>();
}

internal static class SatelliteP1Registry {
	public static readonly Dictionary<int, string> Names = new Dictionary<int, string>();
}

internal static class ExcludedPrefixTable {
	public static readonly Dictionary<int, string> Entries = new Dictionary<int, string>();
}

internal static class LocaleTagRegistry {
	private static readonly Dictionary<long, LocaleTag> tags = new Dictionary<long, LocaleTag>();

	public static bool TryGet(int major, int minor, out LocaleTag tag) => tags.TryGetValue(((long)major << 32) | (uint)minor, out tag);
}

/// <summary>
/// Country names by region code, from the framework's region data.
/// </summary>
internal static class RegionNames {
	public static readonly Dictionary<string, string> ByRegionCode = CultureInfo.GetCultures(CultureTypes.SpecificCultures)
		.Select(c => { try { return new RegionInfo(c.Name); } catch (ArgumentException) { return null; } })
		.Where(r => r != null)
		.GroupBy(r => r.TwoLetterISORegionName)
		.ToDictionary(g => g.Key, g => g.First().EnglishName, StringComparer.OrdinalIgnoreCase);
}

[Flags]
internal enum ConversionFlags {
	None = 0,
	StripHyphens = 1,
	StripControlChars = 2,
	HyphenateWhitespace = 4
}

/// <summary>
/// Column names of the option table.
/// </summary>
internal static class Fields {
	public const string FIELD_CALLID = nameof(FIELD_CALLID);
	public const string FIELD_VALUE = nameof(FIELD_VALUE);
	public const string FIELD_ADDRESS_TYPE = nameof(FIELD_ADDRESS_TYPE);
}

internal sealed class CommandTextOption {
	public string text;
	public KeyedValueBase option;

	public CommandTextOption(string text, KeyedValueBase option) {
		this.text = text;
		this.option = option;
	}
}

internal static class TrimChars {
	public static readonly char[] WhiteSpace = new char[0];
}

internal static class ConfigReader {
	/// <summary>
	/// Converts a long identifier through the conversion table, which is not in the repository; so
	/// nothing converts.
	/// </summary>
	public static bool TryConvert(string text, out string converted) {
		converted = null;
		return false;
	}
}

internal static class ConfigFile {
	public static SharpConfig.Configuration Load(string path) => SharpConfig.Configuration.LoadFromFile(path);
}

internal static class InstanceFactory<TArg> {
	private static readonly Dictionary<Type, Func<TArg, object>> constructors = new Dictionary<Type, Func<TArg, object>>();

	public static object Create(Type type, TArg arg) {
		Func<TArg, object> create;
		if (!constructors.TryGetValue(type, out create)) {
			create = (Func<TArg, object>)ReflectionFactoryExtensions.CreateConstructorDelegate(type, typeof(Func<TArg, object>));
			constructors.Add(type, create);
		}
		return create(arg);
	}
}

internal static class AppVersion {
	public static string GetCurrent() => Assembly.GetExecutingAssembly().GetName().Version.ToString();
}

internal static class DataFolder {
	/// <summary>
	/// The data folder.
	/// </summary>
	public static string GetPath() => AppPaths.DataDirectory;
}

/// <summary>
/// One imported lookup file: its name, its rows by key and four of its columns.
/// </summary>
internal sealed class ImportedFile {
	public string FileName;
	public ILookup<string, DataRow> RowsByKey;
	public DataColumn ceb, cec, ced, cee;
}
