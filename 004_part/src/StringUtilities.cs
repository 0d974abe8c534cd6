internal static class StringUtilities
{
    /// <summary>
    /// Keeps at most the first 14 characters; shorter strings come back unchanged, and null throws.
    /// </summary>
    public static string Truncate(string uValue)
    {
        if (uValue.Length <= 14)
        {
            return uValue;
        }
        return uValue.Substring(0, 14);
    }
}
