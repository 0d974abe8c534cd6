using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that a job opens, from a timer on the test's thread, and reads the
/// forms' private members.
/// </summary>
static class Ui
{
	const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

	public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Flags).GetValue(owner);

	public static object Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Flags).Invoke(owner, args);

	static readonly System.Collections.Generic.List<Timer> timers = new System.Collections.Generic.List<Timer>();

	/// <summary>
	/// Stops the answers a test left unused, so that they do not answer the next test's dialogs.
	/// </summary>
	public static void StopAll()
	{
		timers.ForEach(t => t.Dispose());
		timers.Clear();
	}

	/// <summary>
	/// Calls answer for each dialog form that opens, in order, until each answer returned true.
	/// </summary>
	public static void Answer(params Func<Form, bool>[] answers)
	{
		var next = 0;
		var timer = new Timer() { Interval = 100 };
		timers.Add(timer);
		timer.Tick += (s, e) =>
		{
			if (next >= answers.Length) { timer.Dispose(); return; }
			var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (form != null && answers[next](form)) next++;
		};
		timer.Start();
	}

	/// <summary>
	/// A message box, closed; its text goes to seen.
	/// </summary>
	public static Func<Form, bool> MessageBox(Action<string> seen = null) => form =>
	{
		if (form.GetType().Name != "MessageBoxForm") return false;
		seen?.Invoke(form.GetType().GetField("msgbox_text", Flags)?.GetValue(form) as string);
		form.DialogResult = DialogResult.OK;
		return true;
	};

	/// <summary>
	/// A dialog of type T, handled by act.
	/// </summary>
	public static Func<Form, bool> Dialog<T>(Action<T> act) where T : Form => form =>
	{
		if (!(form is T)) return false;
		act((T)form);
		return true;
	};
}
