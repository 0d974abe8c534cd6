using System;
using System.Windows.Forms;

static class Program {
	[STAThread]
	static void Main() {
		// First, before any control exists (see ExceptionHandlers).
		ExceptionHandlers.RegisterExceptionHandlers();
		Application.EnableVisualStyles();
		Application.SetCompatibleTextRenderingDefault(false);
		Application.Run(new MainForm());
	}
}
