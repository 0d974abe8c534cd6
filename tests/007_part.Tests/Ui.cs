using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that a job opens, from a timer on the test's thread, and reads the
/// forms' private fields (from the lead's helper in 008_part.Tests, with Mono's folder dialog).
/// </summary>
static class Ui {
	const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Private).GetValue(owner);

	public static object Call(object owner, string method, params object[] args) => owner.GetType().GetMethod(method, Private).Invoke(owner, args);

	/// <summary>
	/// Calls answer for each dialog form that opens, in order, until each answer returned true.
	/// </summary>
	public static void Answer(params Func<Form, bool>[] answers) {
		var next = 0;
		var timer = new Timer() { Interval = 100 };
		timer.Tick += (s, e) => {
			if (next >= answers.Length) { timer.Dispose(); return; }
			var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (form != null && answers[next](form)) next++;
		};
		timer.Start();
	}

	/// <summary>
	/// A message box, answered with the given result; its text goes to seen.
	/// </summary>
	public static Func<Form, bool> MessageBox(DialogResult result, Action<string> seen = null) => form => {
		if (form.GetType().Name != "MessageBoxForm") return false;
		seen?.Invoke(form.GetType().GetField("msgbox_text", Private)?.GetValue(form) as string);
		form.DialogResult = result;
		return true;
	};

	/// <summary>
	/// An open or save file dialog, answered with the given path.
	/// </summary>
	public static Func<Form, bool> FileDialog(string path) => form => {
		var owner = form.GetType().GetField("owner", Private)?.GetValue(form) as FileDialog;
		if (owner == null) return false;
		((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(owner)).Text = path;
		typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Private).Invoke(owner, new object[] { null, EventArgs.Empty });
		return true;
	};

	/// <summary>
	/// A folder dialog, answered with the given folder.
	/// </summary>
	public static Func<Form, bool> FolderDialog(string path) => form => {
		var owner = form.GetType().GetField("owner", Private)?.GetValue(form) as FolderBrowserDialog;
		if (owner == null) return false;
		typeof(FolderBrowserDialog).GetField("selectedPath", Private).SetValue(owner, path);
		typeof(FolderBrowserDialog).GetMethod("OnClickOKButton", Private).Invoke(owner, new object[] { null, EventArgs.Empty });
		return true;
	};

	/// <summary>
	/// A dialog of type T, handled by act.
	/// </summary>
	public static Func<Form, bool> Dialog<T>(Action<T> act) where T : Form => form => {
		if (!(form is T)) return false;
		act((T)form);
		return true;
	};
}
