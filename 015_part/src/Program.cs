using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        MapForm form = new MapForm();
        try
        {
            Application.Run(form);
        }
        catch (ObjectDisposedException) when (form.IsDisposed)
        {
            // Under Mono a main window that closes itself in Load (the refused licence check) is
            // already disposed when Run goes on to show it.
        }
    }
}
