/// <summary>
/// What the settings dialog shows and returns: its caption, title and description, the root of
/// the browser, and the chosen path (the start path going in, the choice coming back on OK).
/// </summary>
internal sealed class SettingsModel {
	public readonly string caption;
	public string selectedPath;
	public bool isFolderBrowser;
	public string rootFolder;
	public string title;
	public string description;

	public SettingsModel(string caption) {
		this.caption = caption;
	}
}
