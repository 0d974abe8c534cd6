// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.Localization
{
	/// <summary>Source of localized strings; CurrentProvider may be replaced by a subclass.</summary>
	public abstract class LocalizationProvider<T> where T : LocalizationProvider<T>
	{
		static T currentProvider;

		public static T CurrentProvider {
			get {
				if (currentProvider == null && !typeof(T).IsAbstract)
					currentProvider = (T)Activator.CreateInstance(typeof(T), true);
				return currentProvider;
			}
			set => currentProvider = value;
		}

		public abstract string GetLocalizedString(string id);
	}
}

namespace Telerik.WinControls.UI.Localization
{
	/// <summary>Marks the namespace; nothing in this repository uses a type from it.</summary>
	public static class UILocalizationNamespace
	{
	}
}

namespace Telerik.WinControls
{
	public enum RadMessageIcon { None, Info, Question, Exclamation, Error }

	/// <summary>Ids of the message box captions.</summary>
	public static class RadMessageStringID
	{
		public const string OKButton = "OKButton";
		public const string CancelButton = "CancelButton";
		public const string AbortButton = "AbortButton";
		public const string RetryButton = "RetryButton";
		public const string IgnoreButton = "IgnoreButton";
		public const string YesButton = "YesButton";
		public const string NoButton = "NoButton";
	}

	/// <summary>The message box captions; the base returns the English ones.</summary>
	public class RadMessageLocalizationProvider : LocalizationProvider<RadMessageLocalizationProvider>
	{
		public override string GetLocalizedString(string id) {
			switch (id) {
				case RadMessageStringID.OKButton: return "OK";
				case RadMessageStringID.CancelButton: return "Cancel";
				case RadMessageStringID.AbortButton: return "Abort";
				case RadMessageStringID.RetryButton: return "Retry";
				case RadMessageStringID.IgnoreButton: return "Ignore";
				case RadMessageStringID.YesButton: return "Yes";
				case RadMessageStringID.NoButton: return "No";
				default: return id;
			}
		}
	}

	/// <summary>A modal message box whose button captions come from the current message localization provider.</summary>
	public static class RadMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) {
			return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) {
			using (RadMessageBoxForm form = new RadMessageBoxForm(text, caption, buttons, icon, defaultButton)) {
				Form owner = Form.ActiveForm;
				return owner != null && !owner.IsDisposed && owner.Visible ? form.ShowDialog(owner) : form.ShowDialog();
			}
		}
	}

	/// <summary>The dialog behind RadMessageBox.</summary>
	internal class RadMessageBoxForm : Form
	{
		public RadMessageBoxForm(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) {
			Text = caption ?? "";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			MaximizeBox = false;
			ShowInTaskbar = false;
			const int pad = 12;
			int x = pad;
			Icon systemIcon = GetIcon(icon);
			if (systemIcon != null) {
				Controls.Add(new PictureBox { Image = systemIcon.ToBitmap(), SizeMode = PictureBoxSizeMode.AutoSize, Location = new Point(pad, pad) });
				x += systemIcon.Width + pad;
			}
			Label message = new Label { Text = text ?? "", AutoSize = true, MaximumSize = new Size(500, 0), UseMnemonic = false, Location = new Point(x, pad + 4) };
			Controls.Add(message);
			Size textSize = message.GetPreferredSize(new Size(500, 0));
			int top = Math.Max(pad + 4 + textSize.Height, systemIcon != null ? pad + systemIcon.Height : 0) + pad;

			List<Button> created = new List<Button>();
			int buttonsWidth = 0;
			foreach (KeyValuePair<string, DialogResult> b in ButtonsFor(buttons)) {
				Button button = new Button {
					Text = LocalizationProvider<RadMessageLocalizationProvider>.CurrentProvider?.GetLocalizedString(b.Key) ?? b.Key,
					DialogResult = b.Value,
					Name = b.Key,
					UseMnemonic = false
				};
				button.Size = new Size(Math.Max(80, TextRenderer.MeasureText(button.Text, button.Font).Width + 20), 26);
				buttonsWidth += button.Width + (created.Count == 0 ? 0 : 6);
				created.Add(button);
			}
			int width = Math.Max(x + textSize.Width, buttonsWidth + pad) + pad;
			int bx = width - pad - buttonsWidth;
			foreach (Button button in created) {
				button.Location = new Point(bx, top);
				bx += button.Width + 6;
				Controls.Add(button);
			}
			ClientSize = new Size(width, top + 26 + pad);

			int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
			if (index >= created.Count)
				index = 0;
			AcceptButton = created[index];
			ActiveControl = created[index];
			Button cancel = created.Find(b => b.DialogResult == DialogResult.Cancel);
			if (cancel == null && created.Count == 1)
				cancel = created[0];
			if (cancel != null)
				CancelButton = cancel;
			else
				ControlBox = false;
		}

		static Icon GetIcon(RadMessageIcon icon) {
			switch (icon) {
				case RadMessageIcon.Info: return SystemIcons.Information;
				case RadMessageIcon.Question: return SystemIcons.Question;
				case RadMessageIcon.Exclamation: return SystemIcons.Exclamation;
				case RadMessageIcon.Error: return SystemIcons.Error;
				default: return null;
			}
		}

		static IEnumerable<KeyValuePair<string, DialogResult>> ButtonsFor(MessageBoxButtons buttons) {
			switch (buttons) {
				case MessageBoxButtons.OKCancel:
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.OKButton, DialogResult.OK);
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.CancelButton, DialogResult.Cancel);
					break;
				case MessageBoxButtons.AbortRetryIgnore:
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.AbortButton, DialogResult.Abort);
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.RetryButton, DialogResult.Retry);
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.IgnoreButton, DialogResult.Ignore);
					break;
				case MessageBoxButtons.YesNoCancel:
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.YesButton, DialogResult.Yes);
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.NoButton, DialogResult.No);
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.CancelButton, DialogResult.Cancel);
					break;
				case MessageBoxButtons.YesNo:
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.YesButton, DialogResult.Yes);
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.NoButton, DialogResult.No);
					break;
				case MessageBoxButtons.RetryCancel:
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.RetryButton, DialogResult.Retry);
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.CancelButton, DialogResult.Cancel);
					break;
				default:
					yield return new KeyValuePair<string, DialogResult>(RadMessageStringID.OKButton, DialogResult.OK);
					break;
			}
		}
	}
}
