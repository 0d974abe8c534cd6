/*
 * Bundles a key, rows grouped by string key, and four DataColumn references.
 */
using System.Data;
using System.Linq;

sealed class LookupContext
{
    public string Key;
    public System.Linq.ILookup<string, System.Data.DataRow> RowsByKey;
    public System.Data.DataColumn KeyColumn, ValueColumn, CountColumn, TagColumn;
}
