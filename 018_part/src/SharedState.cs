/// <summary>
/// State the main window shares with its dialogs.
/// </summary>
internal static class SharedState
{
    /// <summary>
    /// Path of the current source file; the main window (not in this part) sets it.
    /// </summary>
    public static string SourcePath;
}
