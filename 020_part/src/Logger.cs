using System.Diagnostics;
using System.Windows.Forms;

/// <summary>
/// The session log. Every entry is traced; a warning is also shown to the user over the attached
/// window, under the session title.
/// </summary>
internal static class Logger
{
    private static string title = string.Empty;
    private static Form owner;

    public static void Begin(string sessionTitle)
    {
        title = sessionTitle ?? string.Empty;
        Trace.WriteLine(title);
    }

    /// <summary>The log keeps no entries of its own (they go to the trace), so there is nothing to clear.</summary>
    public static void Clear()
    {
    }

    public static void Attach(Form form)
    {
        owner = form;
        form.FormClosed += (sender, e) =>
        {
            if (owner == form)
            {
                owner = null;
            }
        };
    }

    public static void Info(string message)
    {
        Write(TraceLevel.Info, message);
    }

    public static void Warning(string message)
    {
        Write(TraceLevel.Warning, message);

        if (owner != null && !owner.IsDisposed)
        {
            MessageBox.Show(owner, message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }

    private static void Write(TraceLevel level, string message)
    {
        Trace.WriteLine(level + ": " + message);
    }
}
