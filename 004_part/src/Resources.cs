/// <summary>
/// The tool's resource strings, kept in Resources.resx and embedded under the base name that
/// LocalizedResources reads.
/// </summary>
internal static class Resources
{
    public static string ProgramTitle => Get(nameof(ProgramTitle));
    public static string DoYouWantToConfirm => Get(nameof(DoYouWantToConfirm));
    public static string Noitice => Get(nameof(Noitice));
    public static string No => Get(nameof(No));
    public static string TitleVersion => Get(nameof(TitleVersion));
    public static string ResultDirFormat => Get(nameof(ResultDirFormat));
    public static string ExportOK => Get(nameof(ExportOK));
    public static string OpenDirectory => Get(nameof(OpenDirectory));

    private static string Get(string name)
    {
        return LocalizedResources.GetResourceManager().GetString(name, LocalizedResources.GetResourceCulture());
    }
}
