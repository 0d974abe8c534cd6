using System.Data;
using System.Linq;

/// <summary>
/// One loaded data set: its file name, its rows grouped by the key column and four of its columns.
/// </summary>
internal sealed class ImportRecord
{
    public string FileName;
    public ILookup<string, DataRow> RowsByKey;
    public DataColumn cpr;
    public DataColumn cps;
    public DataColumn cpt;
    public DataColumn cpu;
}
