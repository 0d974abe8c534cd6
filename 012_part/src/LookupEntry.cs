using System;

//*************************************************************************
//  Class: LookupEntry
//
/// <summary>
/// A keyed value that carries location details and is written and read
/// as "key~text~a~b".
/// </summary>
//*************************************************************************

internal sealed class LookupEntry : KeyedValueBase
{
	//*************************************************************
	//  Field: Details
	//
	/// <summary>
	/// The location details of the entry.
	/// </summary>
	//*************************************************************

	public LocationKind Details;

	//*************************************************************
	//  Constructor: LookupEntry()
	//
	/// <summary>
	/// Initializes a new instance of the LookupEntry class.
	/// </summary>
	//*************************************************************

	private LookupEntry()
	{
		// Every entry has this kind value, unlike KeyValueToken, which uses 0.
		kind = 10;
	}

	//*************************************************************
	//  Method: TryParse()
	//
	/// <summary>
	/// Creates an entry from the leading key of a string.
	/// </summary>
	///
	/// <param name="strText">
	/// String to parse.
	/// </param>
	///
	/// <param name="oEntry">
	/// Where the entry gets stored, or null.
	/// </param>
	///
	/// <returns>
	/// True if the key is a registered one.
	/// </returns>
	//*************************************************************

	public static Boolean TryParse(String strText, out KeyedValueBase oEntry)
	{
		// Only the first eight characters are read as the key.
		Int32 iKey = NumberParser2.ParseInt(strText, 0, 8);
		LocationKind oKind;

		// Unregistered keys give a null entry and false, without throwing.
		if (!KeyRegistry.Locations.TryGetValue(iKey, out oKind))
		{
			oEntry = null;
			return (false);
		}

		oEntry = new LookupEntry
		{
			key = iKey,
			description = oKind.ToString(),
			Details = oKind
		};

		return (true);
	}

	//*************************************************************
	//  Method: ToString()
	//
	/// <summary>
	/// Formats the key, the text and the location details.
	/// </summary>
	//*************************************************************

	public override String ToString()
	{
		return (String.Format(StringTable.bzw(1064367220),
			new Object[] { key, description, Details.seltavoVersion, Details.subProfile }));
	}

	//*************************************************************
	//  Method: Parse()
	//
	/// <summary>
	/// Creates an entry from a "key~text~a~b" string.
	/// </summary>
	///
	/// <param name="strText">
	/// String to parse.
	/// </param>
	//*************************************************************

	public static LookupEntry Parse(String strText)
	{
		// There must be at least four '~'-separated parts, or an IndexOutOfRangeException is
		// thrown. Extra parts are ignored.
		String[] astrParts = strText.Split(new Char[] { '~' });

		return (new LookupEntry
		{
			key = NumberParser2.ParseInt(astrParts[0]),
			description = astrParts[1],
			Details = LocationKind.Create(NumberParser2.ParseInt(astrParts[2]),
				NumberParser2.ParseInt(astrParts[3]))
		});
	}
}
