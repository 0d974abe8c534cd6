using System;

//*************************************************************************
//  Static Class: TextTruncation
//
/// <summary>
/// Shortens text to at most fourteen characters.
/// </summary>
//*************************************************************************

internal static class TextTruncation
{
	//*************************************************************
	//  Method: Truncate()
	//
	/// <summary>
	/// Returns the first fourteen characters of the text.
	/// </summary>
	///
	/// <param name="strText">
	/// Text to shorten.
	/// </param>
	//*************************************************************

	public static String Truncate(String strText)
	{
		// Text of fourteen characters or fewer is returned unchanged. A null argument throws.
		if (strText.Length <= 14)
		{
			return (strText);
		}

		// For example, a 20-character value keeps characters 0 to 13.
		return (strText.Substring(0, 14));
	}
}
