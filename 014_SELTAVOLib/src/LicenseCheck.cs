/// <summary>
/// The licence check run at start-up. No licence key or licence data is in the repository, so no
/// machine holds a licence and the check refuses: the main window closes at once.
/// </summary>
internal static class LicenseCheck
{
    public static bool dfu()
    {
        return false;
    }
}
