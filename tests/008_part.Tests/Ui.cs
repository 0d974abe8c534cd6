using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that a job opens, from a timer on the test's thread, and reads the
/// forms' private fields.
/// </summary>
static class Ui {
	public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

	public static void SetField(object owner, string name, object value) => owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(owner, value);

	/// <summary>
	/// Calls answer for each dialog form that opens, in order, until each answer returned true.
	/// </summary>
	public static void Answer(params Func<Form, bool>[] answers) {
		var next = 0;
		var timer = new Timer() { Interval = 150 };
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
		seen?.Invoke(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string);
		form.DialogResult = result;
		return true;
	};

	/// <summary>
	/// An open or save file dialog, answered with the given path.
	/// </summary>
	public static Func<Form, bool> FileDialog(string path) => form => {
		var owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as FileDialog;
		if (owner == null) return false;
		var flags = BindingFlags.NonPublic | BindingFlags.Instance;
		((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(owner)).Text = path;
		typeof(FileDialog).GetMethod("OnClickOpenSaveButton", flags).Invoke(owner, new object[] { null, EventArgs.Empty });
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
