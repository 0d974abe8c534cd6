using System;

/// <summary>
/// What the folder dialog asks for and where it keeps the answer (model: 012's SearchState).
/// </summary>
internal sealed class BrowseSettings {
	public readonly string Caption;

	public string SelectedPath = string.Empty;

	/// <summary>
	/// Whether the browser offers a new-folder button.
	/// </summary>
	public bool SaveToConfig;

	/// <summary>
	/// An optional check of a picked folder; null accepts any.
	/// </summary>
	public Predicate<string> Validator;

	/// <summary>
	/// The settings file that receives the folder; empty means it is not saved.
	/// </summary>
	public string ConfigFilePath = string.Empty;

	public string SectionName;

	public string KeyName;

	public BrowseSettings(string caption) {
		Caption = caption;
	}
}
