/*
 * Groups data tables with a title, a source and a target.
 */
using System.Collections.Generic;
using System.Data;

internal sealed class ImportBatch
{
    public List<DataTable> Tables;
    public string Title;
    public string Source;
    public string Target;
}
