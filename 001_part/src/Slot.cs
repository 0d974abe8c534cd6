/*
 * Interns every (prefix, suffix) pair, 24 by 17, as one shared Slot built in the static
 * constructor, so Get returns the same instance each time, equality can be by reference and the
 * flat index serves as hash.
 */
using System;

sealed class Slot : IEquatable<Slot>
{
    private Slot(int prefixIndex, int suffixIndex, int hash)
    {
        PrefixIndex = prefixIndex;
        SuffixIndex = suffixIndex;
        this.hash = hash;
        text = PrefixNames.Names[prefixIndex] + " " + SuffixNames.Names[suffixIndex];
    }

    /// <summary>
    /// Flat index is prefix*17+suffix, e.g. Get(2,3) is all[37]; a suffix of 17 or more lands in
    /// the next prefix's row.
    /// </summary>
    public static Slot Get(int prefixIndex, int suffixIndex)
    {
        return all[prefixIndex * 17 + suffixIndex];
    }

    public bool Equals(Slot other)
    {
        return ReferenceEquals(this, other);
    }

    public override bool Equals(object obj)
    {
        return ReferenceEquals(this, obj);
    }

    public override string ToString()
    {
        return text;
    }

    public override int GetHashCode()
    {
        return hash;
    }

    static readonly Slot[] all;
    public static readonly Slot Empty;
    public readonly int PrefixIndex, SuffixIndex;
    readonly string text;
    readonly int hash;

    static Slot()
    {
        all = new Slot[24 * 17];
        var index = 0;
        for (int prefix = 0; prefix < 24; prefix++)
            for (int suffix = 0; suffix < 17; suffix++)
            {
                all[index] = new Slot(prefix, suffix, index);
                index++;
            }
        Empty = all[0];
    }
}
