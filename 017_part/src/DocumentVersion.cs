/// <summary>
/// The version whose licence document the user accepts: this assembly's version.
/// </summary>
internal static class mb
{
    public static string csj()
    {
        return typeof(mb).Assembly.GetName().Version.ToString();
    }
}
