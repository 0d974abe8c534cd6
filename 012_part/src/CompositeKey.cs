using System;
using System.Linq;

//*****************************************************************************
//  Class: CompositeKey
//
/// <summary>
/// A key made of a numeric code, a name and a location.
/// </summary>
//*****************************************************************************

internal sealed class CompositeKey : KeyedValueBase
{
    public LocationKind Bounds;

    private CompositeKey()
    {
        // Every key of this type reports the same fixed value from the base class field.
        kind = 5;
    }

    //*************************************************************************
    //  Method: TryParseKey()
    //
    /// <summary>
    /// Attempts to create a key from the first five characters of a text.
    /// </summary>
    ///
    /// <param name="text">
    /// Text to parse.
    /// </param>
    ///
    /// <param name="key">
    /// Where the key gets stored, or null if none was found.
    /// </param>
    ///
    /// <param name="validate">
    /// true to require a text of ten digits.
    /// </param>
    ///
    /// <returns>
    /// true if a key was created.
    /// </returns>
    //*************************************************************************

    public static Boolean
    TryParseKey
    (
        String text,
        out KeyedValueBase key,
        Boolean validate
    )
    {
        // The out value is null on every false return, including when validation passes but the
        // code is unknown.
        key = null;

        if (validate)
        {
            // Validation checks the whole text for exactly ten digits, even though only the first
            // five are used as the code.
            if (text == null || text.Length != 10
                || !text.All(CharClassifier.IsDigit))
            {
                return (false);
            }
        }

        Int32 code = NumberParser2.ParseInt(text, 0, 5);
        LocationKind location;

        // Keys are looked up by the first five characters read as an integer, so only codes found
        // in the tower table yield a key; without validation a short or non-numeric text goes
        // straight to the parser.
        if (TowerRegistry.Locations.TryGetValue(code, out location))
        {
            CompositeKey compositeKey = new CompositeKey();
            compositeKey.key = code;
            // The name part is the location's own text form, so a key parsed here and one read
            // back by ParseKey may differ if the stored name was edited.
            compositeKey.description = location.ToString();
            compositeKey.Bounds = location;
            key = compositeKey;

            return (true);
        }

        return (false);
    }

    public override String
    FormatKey()
    {
        // The format string must list the same four values, in the same order, that ParseKey reads
        // back.
        return String.Format(StringTable.bzw(1064367220),
            key, description, Bounds.seltavoVersion, Bounds.subProfile);
    }

    //*************************************************************************
    //  Method: ParseKey()
    //
    /// <summary>
    /// Creates a key from a text whose parts are separated by '~'.
    /// </summary>
    ///
    /// <param name="text">
    /// Text to parse.
    /// </param>
    ///
    /// <returns>
    /// The new key.
    /// </returns>
    //*************************************************************************

    public static CompositeKey
    ParseKey
    (
        String text
    )
    {
        // Expects at least four '~'-separated parts: code, name, then two integers for the
        // location; fewer parts throw, and a name containing '~' shifts the later fields.
        String[] parts = text.Split('~');

        CompositeKey compositeKey = new CompositeKey();
        compositeKey.key = NumberParser2.ParseInt(parts[0]);
        compositeKey.description = parts[1];
        compositeKey.Bounds = LocationKind.Create(
            NumberParser2.ParseInt(parts[2]), NumberParser2.ParseInt(parts[3]));

        return (compositeKey);
    }
}
