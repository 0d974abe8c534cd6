using System;
using System.Collections.Generic;
using System.Linq;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;

/// <summary>
/// Opens an archive (zip, rar, 7z, tar, ...) through SharpCompress and unpacks its files.
/// </summary>
sealed class ArchiveExtractor : IDisposable {
	/// <summary>
	/// The built-in passwords tried after no password; their content is not in the repository.
	/// </summary>
	static readonly string[] passwords = new string[0];

	IArchive archive;

	/// <summary>
	/// Tries no password, then each built-in one; an encrypted archive opens with the password
	/// that reads its first encrypted entry.
	/// </summary>
	public bool TryOpenWithPasswords(string path) {
		foreach (var password in new string[] { null }.Concat(passwords)) {
			IArchive opened = null;

			try {
				opened = ArchiveFactory.Open(path, new ReaderOptions() { Password = password });
				var encrypted = opened.Entries.FirstOrDefault(entry => entry.IsDirectory == false && entry.IsEncrypted);

				if (encrypted != null) {
					using (var stream = encrypted.OpenEntryStream()) {
						stream.ReadByte();
					}
				}

				archive = opened;
				return true;
			} catch (Exception) {
				opened?.Dispose();
			}
		}

		return false;
	}

	/// <summary>
	/// Writes every file into the folder itself, without the archive's subfolders; a file of the
	/// same name is overwritten.
	/// </summary>
	public void ExtractAll(string folder) {
		foreach (var entry in archive.Entries.Where(entry => entry.IsDirectory == false)) {
			entry.WriteToDirectory(folder, new ExtractionOptions() { ExtractFullPath = false, Overwrite = true });
		}
	}

	public IEnumerable<string> GetFileNames() {
		return archive.Entries.Where(entry => entry.IsDirectory == false).Select(entry => entry.Key).ToArray();
	}

	public void Dispose() {
		archive?.Dispose();
		archive = null;
	}
}
