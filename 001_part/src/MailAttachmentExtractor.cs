using System;
using System.IO;
using System.Linq;
using MsgReader.Outlook;

/// <summary>
/// Reads a mail file, Outlook .msg or MIME .eml, through MsgReader and saves its attachments.
/// </summary>
sealed class MailAttachmentExtractor : IDisposable {
	Storage.Message outlookMessage;
	MsgReader.Mime.Message mimeMessage;

	/// <summary>
	/// A compound file (the .msg format) is read as an Outlook message, anything else as MIME. A
	/// file that reads as neither gives false.
	/// </summary>
	public bool Load(string path) {
		try {
			var header = new byte[8];

			using (var stream = File.OpenRead(path)) {
				stream.Read(header, 0, header.Length);
			}

			if (header.SequenceEqual(new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 })) {
				outlookMessage = new Storage.Message(path);
			} else {
				mimeMessage = MsgReader.Mime.Message.Load(new FileInfo(path));
			}

			return true;
		} catch (Exception) {
			return false;
		}
	}

	public void SaveAttachments(string folder) {
		if (outlookMessage != null) {
			foreach (var attachment in outlookMessage.Attachments) {
				if (attachment is Storage.Attachment file) {
					File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(file.FileName)), file.Data);
				} else if (attachment is Storage.Message message) {
					message.Save(Path.Combine(folder, Path.GetFileName(message.FileName)));
				}
			}
		} else if (mimeMessage != null) {
			foreach (var part in mimeMessage.Attachments) {
				File.WriteAllBytes(Path.Combine(folder, Path.GetFileName(part.FileName)), part.Body);
			}
		}
	}

	/// <summary>
	/// False when the message has no attachment.
	/// </summary>
	public bool GetAttachmentNames(out string[] names) {
		if (outlookMessage != null) {
			names = outlookMessage.Attachments.Select(attachment => attachment is Storage.Attachment file ? file.FileName : ((Storage.Message) attachment).FileName).Select(Path.GetFileName).ToArray();
		} else if (mimeMessage != null) {
			names = mimeMessage.Attachments.Select(part => Path.GetFileName(part.FileName)).ToArray();
		} else {
			names = new string[0];
		}

		return names.Length != 0;
	}

	public void Dispose() {
		outlookMessage?.Dispose();
		outlookMessage = null;
		mimeMessage = null;
	}
}
