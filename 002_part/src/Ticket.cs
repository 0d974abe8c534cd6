/// <summary>
/// A value type that pairs a mutable number with a kind byte fixed at construction. Equality, the
/// == and != operators, hashing and the string form all use only the number, so tickets with the
/// same number but different kinds count as equal.
/// </summary>
internal struct Ticket
{
    private int _number;
    private readonly byte _kind;
    public Ticket(int n, byte b)
    {
        SetNumber(n);
        _kind = b;
    }
    [Id]
    public int GetNumber()
    {
        return _number;
    }
    public void SetNumber(int n)
    {
        _number = n;
    }
    [Id]
    public byte GetKind()
    {
        return _kind;
    }
    public override bool Equals(object o)
    {
        // A null or a boxed value of any other type returns false.
        if (o is Ticket)
        {
            Ticket ticket = (Ticket)o;
            return HasSameNumber(ticket);
        }
        return false;
    }
    public bool HasSameNumber(Ticket o)
    {
        return o.GetNumber() == GetNumber();
    }
    public static bool operator ==(Ticket ticket1, Ticket ticket2)
    {
        return ticket1.HasSameNumber(ticket2);
    }
    public static bool operator !=(Ticket ticket1, Ticket ticket2)
    {
        return !(ticket1 == ticket2);
    }
    public override int GetHashCode()
    {
        // Hashing the number alone keeps equal tickets on equal hash codes.
        return GetNumber().GetHashCode();
    }
    public override string ToString()
    {
        return GetNumber().ToString();
    }
}
