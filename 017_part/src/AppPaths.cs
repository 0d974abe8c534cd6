using System.IO;
using System.Windows.Forms;

/// <summary>
/// Direct pointers to common paths within the application.
/// </summary>
internal static class AppPaths
{
    /// <summary>
    /// Both paths are fixed once, at type initialization, relative to Application.StartupPath.
    /// </summary>
    public static readonly string DatabaseFilePath = Path.Combine(Application.StartupPath, oo.dav(-2043359209));

    public static readonly string ResourceFilePath = Path.Combine(Application.StartupPath, oo.dav(-2043359187));
}
