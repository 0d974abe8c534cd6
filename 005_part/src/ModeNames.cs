/*
 * Maps between mode names and indexes 0–4, where index 0 is the empty string.
 */
using System;

internal static class ModeNames
{
	private static string[] Names = new string[5]
	{
		"",
		StringDecoder.byz(-171349398),
		StringDecoder.byz(-171349405),
		StringDecoder.byz(-171349384),
		StringDecoder.byz(-171349391)
	};

	/// <summary>
	/// Unknown names and null also yield 0, so they cannot be told apart from the empty name.
	/// </summary>
	public static int GetModeIndex(string name)
	{
		int num = Array.IndexOf(Names, name);
		if (num == -1)
		{
			return 0;
		}
		return num;
	}

	public static string GetModeName(int index)
	{
		if (index < 0 || index > 4)
		{
			return string.Empty;
		}
		return Names[index];
	}
}
