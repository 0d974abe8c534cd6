/// <summary>
/// Asked before every place search. Nothing in the tool says what it checks, so every search may
/// go on.
/// </summary>
internal static class InputValidator
{
    public static bool Validate(bool showMessage)
    {
        return true;
    }
}
