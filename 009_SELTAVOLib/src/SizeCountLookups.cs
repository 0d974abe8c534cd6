/*
 * Builds two shared maps with the same keys when the class is first used, through TryLoadTable
 * with LoadRows as the callback; if loading fails, both are empty rather than null.
 */
using System.Collections.Generic;
using System.Data;

internal static class SizeCountLookups
{
    public static Dictionary<int, GridCell> SizeLookup;

    public static Dictionary<int, int> CountLookup;

    static SizeCountLookups()
    {
        if (!LicenseChecker.TryLoadTable(AppPaths.FooterFilePath, Strings.Get(1739841514), LoadRows))
        {
            SizeLookup = new Dictionary<int, GridCell>(0);
            CountLookup = new Dictionary<int, int>(0);
        }
    }

    internal static void LoadRows(DataTable dt)
    {
        DataRowCollection rows = dt.Rows;
        SizeLookup = new Dictionary<int, GridCell>(rows.Count);
        CountLookup = new Dictionary<int, int>(rows.Count);
        for (int i = 0; i < rows.Count; i++)
        {
            // Each row gives the int key in column 0, a GridCell from columns 1 and 2, and a count
            // from column 3; a repeated key makes Add throw.
            DataRow dataRow = rows[i];
            int num = (int)dataRow[0];
            SizeLookup.Add(num, GridCell.At((int)dataRow[1], (int)dataRow[2]));
            CountLookup.Add(num, (int)dataRow[3]);
        }
    }
}
