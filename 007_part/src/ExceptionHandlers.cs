/*
 * Sends unhandled exceptions from the UI thread and from other threads of the app domain to one
 * handler. The handler writes the message and stack trace to a log file, shows an error box and
 * exits. Registration must come before any window exists, since SetUnhandledExceptionMode throws
 * once a control has been created.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

internal static class ExceptionHandlers
{
    public static void RegisterExceptionHandlers()
    {
        Application.ThreadException += new ThreadExceptionEventHandler(OnThreadException);
        Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
        AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(OnUnhandledException);
    }

    private static void OnThreadException(object sender, ThreadExceptionEventArgs e)
    {
        HandleException(e.Exception);
    }

    private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        HandleException((Exception)e.ExceptionObject);
    }

    private static void HandleException(Exception exception)
    {
        // WriteAllText overwrites the log, so only the latest exception is kept.
        File.WriteAllText(AppPaths.DataFolder + Notifier.GetAppTitle() + ".log", exception.Message + " " + exception.StackTrace);
        MessageBox.Show("Error: " + exception.Message, Notifier.GetAppTitle(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        Application.Exit();
    }
}
