using System.Windows.Forms;

internal static class AppPaths
{
    public static string StartupPath => Application.StartupPath;
}
