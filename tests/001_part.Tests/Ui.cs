using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs test bodies on one UI thread and answers the modal dialogs they open, in order, from a
/// timer; each dialog seen is recorded as "Type: text" in Seen.
/// </summary>
static class Ui {
	static readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
	static readonly Queue<Action<Form>> pending = new Queue<Action<Form>>();
	static readonly HashSet<Form> handled = new HashSet<Form>();
	static readonly List<Exception> errors = new List<Exception>();
	static System.Windows.Forms.Timer timer;
	public static readonly List<string> Seen = new List<string>();

	static Ui() {
		var thread = new Thread(() => { foreach (var action in queue.GetConsumingEnumerable()) action(); }) { IsBackground = true };
		thread.SetApartmentState(ApartmentState.STA);
		thread.Start();
	}

	public static void Run(Action body) {
		ExceptionDispatchInfo error = null;
		var done = new ManualResetEventSlim();
		queue.Add(() => {
			Seen.Clear();
			try { body(); } catch (Exception x) { error = ExceptionDispatchInfo.Capture(x); }
			timer?.Dispose();
			timer = null;
			pending.Clear();
			handled.Clear();
			if (error == null && errors.Count != 0) error = ExceptionDispatchInfo.Capture(errors[0]);
			errors.Clear();
			foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
			done.Set();
		});
		if (!done.Wait(60000)) throw new TimeoutException();
		error?.Throw();
	}

	/// <summary>
	/// Hands each modal dialog that opens to the next step queued; a dialog with no step left is
	/// cancelled. A step's exception fails the test.
	/// </summary>
	public static void Answer(params Action<Form>[] steps) {
		foreach (var step in steps) pending.Enqueue(step);
		if (timer != null) return;
		timer = new System.Windows.Forms.Timer() { Interval = 30 };
		timer.Tick += (s, e) => {
			// A dialog shown again (the folder browser is kept) counts as new.
			handled.RemoveWhere(f => !f.Visible);
			var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !handled.Contains(f));
			if (form == null) return;
			handled.Add(form);
			var text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
			Seen.Add(form.GetType().Name + ": " + (text != null ? text.GetValue(form) : form.Text));
			var step = pending.Count == 0 ? Cancel : pending.Dequeue();
			// Posted, so that a dialog the step opens is answered too.
			form.BeginInvoke((Action) (() => {
				try { step(form); } catch (Exception x) { errors.Add(x); }
			}));
		};
		timer.Start();
	}

	public static void Ok(Form f) => f.DialogResult = DialogResult.OK;
	public static void Yes(Form f) => f.DialogResult = DialogResult.Yes;
	public static void Cancel(Form f) => f.DialogResult = DialogResult.Cancel;

	/// <summary>
	/// Picks the folder in the folder browser and presses OK.
	/// </summary>
	public static Action<Form> Folder(string path) => form => {
		var dialog = (FolderBrowserDialog) form.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
		typeof(FolderBrowserDialog).GetField("selectedPath", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(dialog, path);
		form.DialogResult = DialogResult.OK;
	};

	public static T Get<T>(object owner, string name) => (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);

	public static object Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);

	/// <summary>
	/// A dialog of type T, handled by act.
	/// </summary>
	public static Action<Form> Step<T>(Action<T> act) where T : Form => form => act((T) form);

	static TreeNode View(RadTreeView tree, RadTreeNode node) {
		var view = (TreeView) tree.Controls.Cast<Control>().Single(c => c is TreeView);
		return Flatten(view.Nodes).Single(n => n.Tag == node);
	}

	static IEnumerable<TreeNode> Flatten(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(Flatten(n.Nodes)));

	/// <summary>
	/// Edits the node's label as a user does (F2, type, Enter) and returns the node's text.
	/// </summary>
	public static string EditLabel(RadTreeView tree, RadTreeNode node, string text) {
		var view = View(tree, node);
		view.BeginEdit();
		((TextBox) typeof(TreeView).GetField("edit_text_box", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(view.TreeView)).Text = text;
		view.EndEdit(false);
		return node.Text;
	}

	public static void DoubleClick(RadTreeView tree, RadTreeNode node) {
		var view = View(tree, node);
		typeof(TreeView).GetMethod("OnNodeMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view.TreeView, new object[] { new TreeNodeMouseClickEventArgs(view, MouseButtons.Left, 2, 0, 0) });
	}

	/// <summary>
	/// Right-clicks a cell of the grid: it becomes the selected cell and the context menu opens.
	/// </summary>
	public static void RightClick(RadGridView grid, int row, int column) {
		var view = (DataGridView) grid.Controls.Cast<Control>().Single(c => c is DataGridView);
		var args = new DataGridViewCellMouseEventArgs(column, row, 2, 2, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
		typeof(DataGridView).GetMethod("OnCellMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { args });
		typeof(DataGridView).GetMethod("OnCellMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { args });
	}
}
