using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        CallReportForm form = new CallReportForm();
        try
        {
            Application.Run(form);
        }
        catch (ObjectDisposedException) when (form.IsDisposed)
        {
            // Mono throws here when the window closes itself while it loads (the refused licence
            // check); the program then ends as it does on Windows.
        }
    }
}
