/*
 * Five default tags: two looked up from StringTable, three empty.
 */
using System;




static class DefaultLabels
{
    public static readonly String[] DefaultTags =
    {
        StringTable.bzw(1064356272),
        StringTable.bzw(1064356290),
        String.Empty,
        String.Empty,
        String.Empty
    };
}
