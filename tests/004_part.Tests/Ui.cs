using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that a job opens, from a timer on the test's thread, and reads the
/// forms' private fields (after tests/008_part.Tests/Ui.cs).
/// </summary>
static class Ui {
	const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

	public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Flags).GetValue(owner);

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
		seen?.Invoke(form.GetType().GetField("msgbox_text", Flags)?.GetValue(form) as string);
		form.DialogResult = result;
		return true;
	};

	/// <summary>
	/// A folder browser, answered with the given folder.
	/// </summary>
	public static Func<Form, bool> FolderDialog(string path) => form => {
		if (!(form.GetType().GetField("owner", Flags)?.GetValue(form) is FolderBrowserDialog owner)) return false;
		owner.SelectedPath = path;
		form.DialogResult = DialogResult.OK;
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

	/// <summary>
	/// Types text into one of the tool's text dialogs and clicks its OK once this answer has
	/// returned, so that a message box the click opens gets the next answer.
	/// </summary>
	public static Func<Form, bool> Enter<T>(string text, Action<string> seen = null) where T : Form => Dialog<T>(dialog => {
		var box = dialog.Controls.OfType<TextBox>().Single();
		seen?.Invoke(box.Text);
		if (!box.ReadOnly) box.Text = text;
		dialog.BeginInvoke(new Action(((Button)dialog.AcceptButton).PerformClick));
	});
}
