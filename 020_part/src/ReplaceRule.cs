/// <summary>
/// One conversion rule: a regex that finds the candidates, the exact format a candidate must have,
/// and the two formats the converted value can be written in.
/// </summary>
internal sealed class ReplaceRule
{
    public string Pattern { get; set; }

    public string InputFormat { get; set; }

    public string OutputFormat { get; set; }

    public string AlternateOutputFormat { get; set; }
}
