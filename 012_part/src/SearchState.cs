/*
 * Search settings around a fixed source string: Prefix and Suffix start empty, while Matches,
 * Header and Footer start null.
 */
using System;


sealed class SearchState
{
    public readonly String Source;


    public Boolean IsActive;

    public Predicate<String> Matches;


    public String Prefix = String.Empty;


    public String Suffix = String.Empty;


    public String Header;

    public String Footer;

    public SearchState(String source)
    {
        this.Source = source;
    }
}
