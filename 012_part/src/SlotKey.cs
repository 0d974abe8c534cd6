/// <summary>
/// Slot key struct.
/// </summary>
internal struct SlotKey
{
	/// <summary>
	/// Number.
	/// </summary>
	private int number;

	/// <summary>
	/// Kind.
	/// </summary>
	readonly private byte kind;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="number">Number.</param>
    /// <param name="kind">Kind.</param>
	public SlotKey(
		int number,
		byte kind
	)
    {
       this.number = number;
	   this.kind = kind;
    }

	/// <summary>
	/// Get number.
	/// </summary>
	public int GetNumber()
	{
		return number;
	}

	/// <summary>
	/// Set number.
	/// </summary>
	public void SetNumber( int number )
	{
		this.number = number;
	}

	/// <summary>
	/// Get kind.
	/// </summary>
	public byte GetKind()
	{
		return kind;
	}

    /// <summary>
    /// Overrides the default equals operator.
    /// </summary>
    /// <param name="obj">Instance to be compared.</param>
    /// <returns>True if objects are equal, else False.</returns>
    public override bool Equals( object obj )
    {
        // Null or any other type returns false rather than throwing.
        if ( obj is SlotKey )
        {
            SlotKey objToBeCompared = (SlotKey)obj;
            return Matches( objToBeCompared );
        }

        return false;
    }

    /// <summary>
    /// Compares the numbers of two instances.
    /// </summary>
    /// <param name="objToBeCompared">Instance to be compared.</param>
    /// <returns>True if objects are equal, else False.</returns>
    public bool Matches( SlotKey objToBeCompared )
    {
        // Only the number is compared and the kind is ignored, so keys (5, 1) and (5, 2) count as
        // equal.
        return objToBeCompared.GetNumber() == GetNumber();
    }

    /// <summary>
    /// Overrides the default == operator.
    /// </summary>
    /// <param name="x">First instance to be compared.</param>
    /// <param name="y">Second instance to be compared.</param>
    /// <returns>True if objects are equal, else False.</returns>
    public static bool operator == ( SlotKey x, SlotKey y )
    {
        return x.Matches(y);
    }

    /// <summary>
    /// Overrides the default != operator.
    /// </summary>
    /// <param name="x">First instance to be compared.</param>
    /// <param name="y">Second instance to be compared.</param>
    /// <returns>True if objects are not equal, else False.</returns>
    public static bool operator != ( SlotKey x, SlotKey y )
    {
        // Defined through == so the two operators can never disagree.
        return !( x == y );
    }

    /// <summary>
    /// Overrides the default GetHashCode method.
    /// </summary>
    /// <returns>Hashcode value.</returns>
    public override int GetHashCode()
    {
        // The hash uses only the number so that keys equal under Matches hash alike; adding the
        // kind here would break lookups in hashed collections.
        return GetNumber().GetHashCode();
    }

    /// <summary>
    /// Overrides the default ToString method.
    /// </summary>
    /// <returns>Useful values in string form.</returns>
    public override string ToString()
    {
        // The kind is left out, so keys that differ only in kind print the same.
        return GetNumber().ToString();
    }
}
