/*
 * Plain holder that pairs a filter string and key-grouped rows with four DataColumn references.
 */
using System.Data;
using System.Linq;

internal sealed class ColumnMap
{
    public string filter;
    public ILookup<string, DataRow> rowsByKey;
    public DataColumn keyColumn;
    public DataColumn nameColumn;
    public DataColumn dateColumn;
    public DataColumn countColumn;
}
