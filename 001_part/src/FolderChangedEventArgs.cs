using System;

sealed class FolderChangedEventArgs : EventArgs {
	public readonly string Folder;

	public FolderChangedEventArgs(string folder) {
		Folder = folder;
	}
}
