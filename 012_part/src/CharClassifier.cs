/*
 * Classifies single characters by ASCII ranges only, so accented and other non-ASCII letters never
 * count as letters.
 */
using System;




static class CharClassifier
{
    public static Boolean IsDigit(Char c)
    {
        return c >= '0' && c <= '9';
    }

    public static Boolean IsLetter(Char c)
    {
        // Setting bit 32 folds 'A' (65) to 'a' (97), and lowercase letters stay unchanged.
        c |= (Char) 32;

        return c >= 'a' && c <= 'z';
    }

    public static Boolean IsAlphanumeric(Char c)
    {
        if (c >= '0' && c <= '9')
        {
            return true;
        }

        c |= (Char) 32;

        return c >= 'a' && c <= 'z';
    }

    public static Boolean IsHexDigit(Char c)
    {
        if (c < '0' || c > '9')
        {
            if (c < 'A' || c > 'F')
            {
                return c >= 'a' && c <= 'f';
            }
        }

        return true;
    }
}
