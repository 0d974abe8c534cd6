/// <summary>
/// The Tag of a file node: where its copy lies, its name at load time and the name given by a
/// rename command.
/// </summary>
sealed class NodeTag {
	public NodeTag(string filePath, string originalName, string newName) {
		FilePath = filePath;
		OriginalName = originalName;
		NewName = newName;
	}

	public string FilePath { get; }

	public string OriginalName { get; }

	public string NewName { get; set; }
}
