/*
 * Holds a read-only query string plus mutable matching settings: a negation flag, separator,
 * pattern, matcher predicate and two field names.
 */
using System;

sealed class SearchCriteria
{
    public readonly string Query;

    public bool isNegated;
    public string separator = string.Empty, pattern = string.Empty;

    public Predicate<string> matcher;
    public string field, secondaryField;

    public SearchCriteria(string query)
    {
        Query = query;
    }
}
