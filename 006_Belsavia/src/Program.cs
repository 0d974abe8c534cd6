using System;
using System.Windows.Forms;

internal static class Program
{
	[STAThread]
	private static void Main()
	{
		Application.EnableVisualStyles();
		Belsavia.WorkbookBrowserForm form = new Belsavia.WorkbookBrowserForm();
		try
		{
			Application.Run(form);
		}
		catch (ObjectDisposedException) when (form.IsDisposed)
		{
			// Mono disposes a window that its Load handler closes (the refusing licence check)
			// and then fails to show it; the program ends there, as it does on Windows.
		}
	}
}
