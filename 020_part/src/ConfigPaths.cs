/// <summary>
/// The rules file: one section per rule, read by DateConverterForm.LoadRules.
/// </summary>
internal static class ConfigPaths
{
    public static readonly string RulesFile = AppPaths.DataFolder + "rules.ini";
}
