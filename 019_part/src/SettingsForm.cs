using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

/// <summary>
/// Browses the folders under the model's root (the one caller sets isFolderBrowser, so no files
/// are listed), opened at its selected path. OK is enabled while an entry is selected and writes its full path
/// back into the model's selectedPath.
/// </summary>
internal sealed class SettingsForm : RadForm {
	readonly SettingsModel model;
	readonly TreeView tree = new TreeView() { HideSelection = false };
	readonly RadButton okButton = new RadButton() { Text = "OK", Enabled = false };
	readonly RadButton cancelButton = new RadButton() { Text = "Cancel", DialogResult = DialogResult.Cancel };

	public SettingsForm(SettingsModel model) {
		this.model = model;
		Text = model.caption;
		FormBorderStyle = FormBorderStyle.FixedDialog;
		StartPosition = FormStartPosition.CenterParent;
		MaximizeBox = MinimizeBox = false;
		ClientSize = new Size(420, 400);
		Controls.Add(new Label() { Text = model.title, Location = new Point(12, 12), AutoSize = true, Font = new Font(Font, FontStyle.Bold) });
		Controls.Add(new Label() { Text = model.description, Location = new Point(12, 34), Size = new Size(396, 30) });
		tree.SetBounds(12, 68, 396, 282);
		okButton.SetBounds(252, 362, 75, 26);
		cancelButton.SetBounds(333, 362, 75, 26);
		tree.BeforeExpand += (s, e) => fill(e.Node);
		tree.AfterSelect += (s, e) => okButton.Enabled = e.Node != null;
		okButton.Click += OkClick;
		Controls.AddRange(new Control[] { tree, okButton, cancelButton });
		AcceptButton = okButton;
		CancelButton = cancelButton;
		string root = Path.GetFullPath(string.IsNullOrEmpty(model.rootFolder) ? Path.GetPathRoot(Environment.CurrentDirectory) : model.rootFolder);
		TreeNode rootNode = node(root, root);
		tree.Nodes.Add(rootNode);
		tree.SelectedNode = find(rootNode, model.selectedPath) ?? rootNode;
	}

	TreeNode node(string path, string text) {
		TreeNode result = new TreeNode(text) { Tag = path };
		if (Directory.Exists(path)) result.Nodes.Add(new TreeNode());
		return result;
	}

	/// <summary>
	/// Lists a folder's subfolders, sorted by name, the first time it is expanded; an unreadable folder
	/// stays empty.
	/// </summary>
	void fill(TreeNode parent) {
		if (parent.Nodes.Count != 1 || parent.Nodes[0].Tag != null) return;
		parent.Nodes.Clear();
		string path = (string)parent.Tag;
		try {
			foreach (string dir in Directory.GetDirectories(path).OrderBy(d => d, StringComparer.OrdinalIgnoreCase)) parent.Nodes.Add(node(dir, Path.GetFileName(dir)));
		} catch (Exception x) when (x is IOException || x is UnauthorizedAccessException) {
		}
	}

	/// <summary>
	/// Expands the tree down to path when it lies under the root; null otherwise.
	/// </summary>
	TreeNode find(TreeNode rootNode, string path) {
		if (string.IsNullOrEmpty(path)) return null;
		string target = Path.GetFullPath(path);
		TreeNode current = rootNode;
		while (true) {
			string here = (string)current.Tag;
			if (TextNormalizer.FileNameIsEqual(here, target)) return current;
			if (!under(target, here)) return null;
			fill(current);
			current.Expand();
			TreeNode next = null;
			foreach (TreeNode child in current.Nodes)
				if (TextNormalizer.FileNameIsEqual((string)child.Tag, target) || under(target, (string)child.Tag)) next = child;
			if (next == null) return null;
			current = next;
		}
	}

	static bool under(string path, string folder) {
		string prefix = folder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? folder : folder + Path.DirectorySeparatorChar;
		return path.StartsWith(prefix, StringComparison.OrdinalIgnoreCase);
	}

	void OkClick(object sender, EventArgs e) {
		if (tree.SelectedNode == null) return;
		model.selectedPath = (string)tree.SelectedNode.Tag;
		DialogResult = DialogResult.OK;
	}
}
