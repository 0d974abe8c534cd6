using System;

//*************************************************************************
//  Class: KeyValueToken
//
/// <summary>
/// A keyed value that is written and read as "key~text".
/// </summary>
//*************************************************************************

internal sealed class KeyValueToken : KeyedValueBase
{
	//*************************************************************
	//  Constructor: KeyValueToken()
	//
	/// <summary>
	/// Initializes a new instance of the KeyValueToken class.
	/// </summary>
	//*************************************************************

	private KeyValueToken()
	{
		// Every instance carries this kind value. LookupEntry sets its own kind instead.
		kind = 0;
	}

	//*************************************************************
	//  Static Field: Blank
	//
	/// <summary>
	/// Token with key 0 and empty text.
	/// </summary>
	//*************************************************************

	public static KeyValueToken Blank = new KeyValueToken
	{
		description = String.Empty
	};

	//*************************************************************
	//  Static Field: First
	//
	/// <summary>
	/// Token with key 1 and empty text.
	/// </summary>
	//*************************************************************

	public static KeyValueToken First = new KeyValueToken
	{
		key = 1,
		description = String.Empty
	};

	//*************************************************************
	//  Method: ToString()
	//
	/// <summary>
	/// Formats the key and the text.
	/// </summary>
	//*************************************************************

	public override String ToString()
	{
		// Parse splits this output on '~' and expects the key first and the text second.
		return (String.Format(StringTable.bzw(1064369802), key, description));
	}

	//*************************************************************
	//  Method: Parse()
	//
	/// <summary>
	/// Creates a token from a "key~text" string.
	/// </summary>
	///
	/// <param name="strText">
	/// String to parse.
	/// </param>
	//*************************************************************

	public static KeyValueToken Parse(String strText)
	{
		// Text containing '~' loses everything after its second part. Input with no '~' throws
		// IndexOutOfRangeException at index 1.
		String[] astrParts = strText.Split(new Char[] { '~' });

		return (new KeyValueToken
		{
			key = NumberParser2.ParseInt(astrParts[0]),
			description = astrParts[1]
		});
	}
}
