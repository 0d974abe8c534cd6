/*
 * Sends exceptions left unhandled on the UI thread or on any other thread to one handler. The
 * handler overwrites a log file in CatalogSource.Folder with the message and stack trace, shows
 * the message in an error box and exits the application.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

internal static class GlobalExceptionHandler
{
    public static void Install()
    {
        Application.ThreadException += OnThreadException;
        // This call throws once any window exists, so Install must run before the first form is
        // created.
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
    }

    private static void OnThreadException(object sender, ThreadExceptionEventArgs args)
    {
        HandleException(args.Exception);
    }

    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
    {
        HandleException((Exception)args.ExceptionObject);
    }

    private static void HandleException(Exception ex)
    {
        File.WriteAllText(CatalogSource.Folder + Notifier.ApplicationName() + ResourceText.csz(1263264401), ex.Message + ResourceText.csz(1263264390) + ex.StackTrace);
        MessageBox.Show(ResourceText.csz(1263264399) + ex.Message, Notifier.ApplicationName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        Application.Exit();
    }
}
