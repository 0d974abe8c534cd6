/*
 * Maps format names to indexes 0–4 and back, index 0 being empty text; unknown names give 0 and
 * out-of-range indexes give empty, so both fall back to that entry.
 */
using System;
using Telerik.WinControls.Data;

internal static class FormatNames
{
    private static string[] names = new string[5]
    {
        string.Empty, Strings.Get(1739841036), Strings.Get(1739841045), Strings.Get(1739841054), Strings.Get(1739841127)
    };

    public static int IndexOfFormat(string oper)
    {
        int num = Array.IndexOf(names, oper);
        if (num != -1)
        {
            return num;
        }
        return 0;
    }

    public static string FormatName(int oper)
    {
        if (oper < 0 || oper > 4)
        {
            return string.Empty;
        }
        return names[oper];
    }
}
