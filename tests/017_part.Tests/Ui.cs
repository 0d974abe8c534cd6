using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that a job opens, from a timer on the test's thread, and reads the
/// forms' private members (pieces of the 013 tests' helper).
/// </summary>
static class Ui {
	const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

	public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Flags).GetValue(owner);

	/// <summary>
	/// Calls answer for each dialog form that opens, in order, until each answer returned true;
	/// gives up after ten seconds, so that no answer is left over for a later test.
	/// </summary>
	public static void Answer(params Func<Form, bool>[] answers) {
		var next = 0;
		var ticks = 0;
		var timer = new Timer() { Interval = 100 };
		timer.Tick += (s, e) => {
			if (next >= answers.Length || ++ticks > 100) { timer.Dispose(); return; }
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
	/// A dialog of type T, handled by act.
	/// </summary>
	public static Func<Form, bool> Dialog<T>(Action<T> act) where T : Form => form => {
		if (!(form is T)) return false;
		act((T)form);
		return true;
	};
}
