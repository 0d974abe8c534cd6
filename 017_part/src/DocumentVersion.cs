/// <summary>
/// The version whose licence document the user accepts: this assembly's version.
/// </summary>
internal static class DocumentVersion
{
    public static string GetCurrent()
    {
        return typeof(DocumentVersion).Assembly.GetName().Version.ToString();
    }
}
