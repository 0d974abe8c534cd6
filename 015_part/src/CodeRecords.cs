using System.Collections.Generic;

/// <summary>A code record that serialises itself; UIElements.cs holds its two kinds.</summary>
internal abstract class CodeItemBase
{
    protected int infoType;
    protected int icon;
    protected string dataTxt;

    public abstract string Serialize();
}

/// <summary>A status code and its sub-code.</summary>
internal sealed class CodeDetail
{
    public static readonly CodeDetail Null = new CodeDetail(0, 0);

    private CodeDetail(int code, int subCode)
    {
        Code = code;
        SubCode = subCode;
    }

    public int Code { get; }

    public int SubCode { get; }

    public static CodeDetail Create(int code, int subCode) => new CodeDetail(code, subCode);

    public override string ToString() => Code + "-" + SubCode;
}

/// <summary>The known status codes; nothing in this tool registers any.</summary>
internal static class Registry
{
    public static readonly Dictionary<int, CodeDetail> CodeDetails = new Dictionary<int, CodeDetail>();
}

/// <summary>Base-32 numbers written with the digits 0-9 and the letters A-V.</summary>
internal static class Converter
{
    internal const string Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUV";

    public static int FromBase32(string text) => FromBase32(text, 0, text.Length);

    public static int FromBase32(string text, int start, int length)
    {
        var value = 0;
        for (var i = start; i < start + length; i++)
        {
            value = value * 32 + Digits.IndexOf(text[i]);
        }
        return value;
    }
}

internal static class CharChecks
{
    /// <summary>A base-32 digit (see Converter).</summary>
    public static bool IsAllowed(char c) => Converter.Digits.IndexOf(c) >= 0;
}
