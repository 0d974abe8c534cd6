using System;
using System.Windows.Forms;

internal static class Program
{
    [STAThread]
    private static void Main()
    {
        Application.EnableVisualStyles();
        try
        {
            Application.Run(new MapForm());
        }
        catch (ObjectDisposedException)
        {
            // Under Mono a main window that closes itself in Load (the refused licence check) is
            // already disposed when Run goes on to show it.
        }
    }
}
