internal static class DefaultConfig
{
    /// <summary>
    /// The first two entries are decoded when the class is first used; the other three stay empty.
    /// </summary>
    public static readonly string[] Defaults = new string[5] { StringDecoder.Decode(-469719703), StringDecoder.Decode(-469719781), string.Empty, string.Empty, string.Empty };
}
