/*
 * Loads a table once, before first use of the class, into ByCode, which maps each row's WaId,
 * passed through LookupIndex, to the Slot named by its LatitudeIdx and LongitudeIdx columns. If
 * DataLoader.TryLoad reports failure, ByCode is set to an empty dictionary.
 */
using System.Collections.Generic;

static class LookupTable
{
    static LookupTable()
    {
        if (!DataLoader.TryLoad(AppConstants.DatabasePath, "Acc_QIDO loc", LoadTable))
            ByCode = new System.Collections.Generic.Dictionary<int, Slot>(0);
    }

    public static int LookupNumber(int value)
    {
        return (int)ResourceLoader.GetInvoker().Invoke(ResourceLoader.GetTarget(), "", value);
    }

    public static int LookupIndex(int value)
    {
        return (int)ResourceLoader.GetInvoker().Invoke(ResourceLoader.GetTarget(), "", value);
    }

    internal static void LoadTable(System.Data.DataTable table)
    {
        System.Data.DataColumn idColumn = table.Columns["WaId"],
            latitudeColumn = table.Columns["LatitudeIdx"],
            longitudeColumn = table.Columns["LongitudeIdx"];
        var rows = table.Rows;
        ByCode = new System.Collections.Generic.Dictionary<int, Slot>(rows.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            var row = rows[i];
            // Dictionary.Add throws if two rows map to the same index.
            ByCode.Add(LookupIndex((int)row[idColumn]), Slot.Get((int)row[latitudeColumn], (int)row[longitudeColumn]));
        }
    }

    public static System.Collections.Generic.Dictionary<int, Slot> ByCode;
}
