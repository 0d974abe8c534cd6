// Stand-in for the Rad WinForms controls (not served by any registry): written from this repository's calls.
// The PDF viewer keeps the loaded document and draws one plain frame per page; it renders no PDF content.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
	public enum FixedDocumentViewerMode { None }

	/// <summary>The element face of the viewer; its ContextMenu opens on a right click.</summary>
	public class RadPdfViewerElement : LightVisualElement
	{
		readonly RadContextMenu contextMenu = new RadContextMenu();

		public RadContextMenu ContextMenu => contextMenu;
	}

	/// <summary>Holds a PDF document and shows its pages as blank frames, fitted to the width on request.</summary>
	public class RadPdfViewer : RadControl
	{
		const int PageWidth = 612, PageHeight = 792, Gap = 10;
		static readonly Regex PageObject = new Regex(@"/Type\s*/Page(?![A-Za-z])");
		readonly RadPdfViewerElement element = new RadPdfViewerElement();
		byte[] document;
		int pageCount;
		bool fitToWidth;

		public event EventHandler DocumentLoaded;

		public RadPdfViewer() {
			RootElement.Children.Add(element);
			AutoScroll = true;
			DoubleBuffered = true;
			BackColor = Color.Gray;
		}

		public RadPdfViewerElement PdfViewerElement => element;

		public FixedDocumentViewerMode ViewerMode { get; set; }

		public bool EnableThumbnails { get; set; }

		public float ThumbnailsScaleFactor { get; set; }

		public bool FitToWidth {
			get => fitToWidth;
			set {
				fitToWidth = value;
				UpdateLayout();
			}
		}

		/// <summary>Reads the whole stream, counts its pages and raises DocumentLoaded.</summary>
		public void LoadDocument(Stream stream) {
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));
			MemoryStream copy = new MemoryStream();
			stream.CopyTo(copy);
			byte[] bytes = copy.ToArray();
			string text = Encoding.GetEncoding("ISO-8859-1").GetString(bytes);
			if (!text.StartsWith("%PDF-", StringComparison.Ordinal))
				throw new InvalidDataException("The stream is not a PDF document.");
			document = bytes;
			pageCount = Math.Max(1, PageObject.Matches(text).Count);
			UpdateLayout();
			DocumentLoaded?.Invoke(this, EventArgs.Empty);
		}

		float Scale => fitToWidth ? Math.Max(0.1f, (ClientSize.Width - 2f * Gap) / PageWidth) : 1f;

		void UpdateLayout() {
			float scale = Scale;
			AutoScrollMinSize = new Size((int)(PageWidth * scale) + 2 * Gap, pageCount * ((int)(PageHeight * scale) + Gap) + Gap);
			Invalidate();
		}

		protected override void OnResize(EventArgs e) {
			base.OnResize(e);
			if (fitToWidth)
				UpdateLayout();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			float scale = Scale;
			int w = (int)(PageWidth * scale), h = (int)(PageHeight * scale);
			for (int i = 0; i < pageCount; i++) {
				Rectangle page = new Rectangle(AutoScrollPosition.X + Gap, AutoScrollPosition.Y + Gap + i * (h + Gap), w, h);
				e.Graphics.FillRectangle(Brushes.White, page);
				e.Graphics.DrawRectangle(Pens.Black, page);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right)
				element.ContextMenu.Show(this, e.Location);
		}

		protected override void Dispose(bool disposing) {
			if (disposing)
				element.ContextMenu.Dispose();
			base.Dispose(disposing);
		}
	}
}
