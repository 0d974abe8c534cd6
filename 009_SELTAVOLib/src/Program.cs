using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        MapReportForm form = new MapReportForm();
        try
        {
            Application.Run(form);
        }
        catch (ObjectDisposedException) when (form.IsDisposed)
        {
            // The refused licence check closes the window in its Load handler; Mono has disposed
            // it by the time Run shows it, so the program ends here, as on Windows.
        }
    }
}
