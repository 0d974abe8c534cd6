using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

/// <summary>
/// Answers the modal dialogs that a job opens, from a timer on the test's thread, and reads the
/// forms' private members (pieces of the 008 tests' helper, plus the folder browser), and types and
/// clicks where the window shows a control.
/// </summary>
static class Ui {
	const BindingFlags Flags = BindingFlags.NonPublic | BindingFlags.Instance;

	public static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Flags).GetValue(owner);

	public static void SetField(object owner, string name, object value) => owner.GetType().GetField(name, Flags).SetValue(owner, value);

	public static object Call(object owner, string name, params object[] args) {
		try {
			return owner.GetType().GetMethod(name, Flags).Invoke(owner, args);
		} catch (TargetInvocationException ex) {
			throw ex.InnerException;
		}
	}

	/// <summary>
	/// The innermost control that the window shows at the middle of the given control, found from
	/// its form down through the controls on top at that point.
	/// </summary>
	public static Control At(Control shown) {
		var point = shown.PointToScreen(new System.Drawing.Point(shown.Width / 2, shown.Height / 2));
		Control at = shown.FindForm();
		for (Control inner; (inner = at.GetChildAtPoint(at.PointToClient(point), GetChildAtPointSkip.Invisible)) != null; )
			at = inner;
		return at;
	}

	/// <summary>
	/// Types the text into the control the window shows where the box is: it takes the focus and
	/// gets each character as a key press's character message.
	/// </summary>
	public static void Type(Control box, string text) {
		var at = At(box);
		at.Focus();
		foreach (var c in text)
			typeof(Control).GetMethod("WndProc", Flags).Invoke(at, new object[] { Message.Create(at.Handle, 0x0102, (IntPtr)c, IntPtr.Zero) });
	}

	/// <summary>
	/// Presses the key in the control the window shows where the box is, as the message loop hands
	/// a key-down message on before the control gets it.
	/// </summary>
	public static void Key(Control box, Keys key) {
		var at = At(box);
		var message = Message.Create(at.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
		at.PreProcessMessage(ref message);
	}

	/// <summary>
	/// Clicks the button the window shows where the given button is.
	/// </summary>
	public static void Press(Control button) => ((IButtonControl)At(button)).PerformClick();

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
	/// A message box (WinForms' or the ribbon library's), answered with the given result; its text
	/// goes to seen.
	/// </summary>
	public static Func<Form, bool> MessageBox(DialogResult result, Action<string> seen = null) => form => {
		var name = form.GetType().Name;
		if (name == "MessageBoxForm") seen?.Invoke(form.GetType().GetField("msgbox_text", Flags)?.GetValue(form) as string);
		else if (name == "RadMessageBoxForm") seen?.Invoke(form.Controls.OfType<Label>().First().Text);
		else return false;
		form.DialogResult = result;
		return true;
	};

	/// <summary>
	/// An open or save file dialog, answered with the given path.
	/// </summary>
	public static Func<Form, bool> FileDialog(string path) => form => {
		var owner = form.GetType().GetField("owner", Flags)?.GetValue(form) as FileDialog;
		if (owner == null) return false;
		((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Flags).GetValue(owner)).Text = path;
		typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Flags).Invoke(owner, new object[] { null, EventArgs.Empty });
		return true;
	};

	/// <summary>
	/// The folder browser, answered with OK on the folder it starts at.
	/// </summary>
	public static Func<Form, bool> FolderDialog() => form => {
		var owner = form.GetType().GetField("owner", Flags)?.GetValue(form) as FolderBrowserDialog;
		if (owner == null) return false;
		typeof(FolderBrowserDialog).GetMethod("OnClickOKButton", Flags).Invoke(owner, new object[] { null, EventArgs.Empty });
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
