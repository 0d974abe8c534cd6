/// <summary>
/// Delegate shape for a try-parse routine that outputs a string and reports success.
/// </summary>
public delegate bool TryParseString(string value, out string result);
