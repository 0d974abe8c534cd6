internal struct Token
{
	private int id;

	private readonly byte kind;

	public Token(int id, byte kind)
	{
		SetId(id);
		this.kind = kind;
	}

	[Id]
	public int GetId()
	{
		return id;
	}

	public void SetId(int value)
	{
		id = value;
	}

	[Id]
	public byte GetKind()
	{
		return kind;
	}

	public override bool Equals(object obj)
	{
		if (obj is Token)
		{
			Token other = (Token)obj;
			return IsSameAs(other);
		}
		return false;
	}

	/// <summary>
	/// Compares identifiers only, so tokens with different kinds still count as equal.
	/// </summary>
	public bool IsSameAs(Token other)
	{
		return other.GetId() == GetId();
	}

	public static bool operator ==(Token left, Token right)
	{
		return left.IsSameAs(right);
	}

	public static bool operator !=(Token left, Token right)
	{
		return !(left == right);
	}

	/// <summary>
	/// Hashes only the identifier, so equal tokens always share a hash code.
	/// </summary>
	public override int GetHashCode()
	{
		return GetId().GetHashCode();
	}

	public override string ToString()
	{
		return GetId().ToString();
	}
}
