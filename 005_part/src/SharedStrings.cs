/*
 * Process-wide mutable strings. Buffer and TextList start empty; the other three fields start
 * null.
 */
using System.Collections.Generic;

internal static class SharedStrings
{
	public static string PrimaryText;

	public static string SecondaryText;

	public static string[] TextArray;

	public static string Buffer = string.Empty;

	public static List<string> TextList = new List<string>();
}
