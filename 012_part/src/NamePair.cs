/*
 * A read-only key and value string pair, set once in the constructor.
 */
using System;




sealed class NamePair
{
    public readonly String Key;

    public readonly String Value;


    public NamePair(String key, String value)
    {
        Key = key;
        Value = value;
    }
}
