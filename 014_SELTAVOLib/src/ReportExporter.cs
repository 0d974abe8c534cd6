using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

/// <summary>
/// Summary tables of a report's call rows (columns as ReportSource lays them out), most frequent
/// first. A row counts for both its caller and its callee, so the report's own number comes first.
/// </summary>
internal static class ReportExporter
{
    /// <summary>
    /// Per number: number, circle, number type, calls, name and outgoing calls ("Count"). Circle is
    /// the first one seen with the number; name and type come from the maps (empty when unknown).
    /// </summary>
    public static void CountByNumber(IEnumerable<DataRow> rows, Dictionary<string, ColumnMap>[] maps, bool bothParties, out DataTable table)
    {
        var calls = new Dictionary<string, int[]>(StringComparer.Ordinal);
        var circles = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (DataRow row in rows)
        {
            for (int party = ReportSource.Caller; party <= (bothParties ? ReportSource.Callee : ReportSource.Caller); party++)
            {
                string number = (string)row[party];
                int[] counts;
                if (!calls.TryGetValue(number, out counts))
                {
                    calls.Add(number, counts = new int[2]);
                    circles.Add(number, (string)row[ReportSource.Circle]);
                }
                counts[0]++;
                if (party == ReportSource.Caller)
                    counts[1]++;
            }
        }
        table = new DataTable();
        table.Columns.Add(StringResources.cgt(1080885148));
        table.Columns.Add();
        table.Columns.Add(StringResources.cgt(1080885183));
        table.Columns.Add(StringResources.cgt(1080885170), typeof(int));
        table.Columns.Add(StringResources.cgt(1080875797));
        table.Columns.Add("Count", typeof(int));
        foreach (var pair in calls.OrderByDescending(entry => entry.Value[0]))
        {
            ColumnMap map = Find(maps, pair.Key);
            table.Rows.Add(pair.Key, circles[pair.Key], map == null ? string.Empty : LookupTable2.NumberTypeLabels[map.NumberType], pair.Value[0], map == null ? string.Empty : map.Name, pair.Value[1]);
        }
    }

    /// <summary>Per location: location and calls.</summary>
    public static void CountByLocation(IEnumerable<DataRow> rows, Dictionary<string, ColumnMapAlt>[] maps, out DataTable table)
    {
        table = Counts(rows, ReportSource.Location, StringResources.cgt(1080885112));
    }

    /// <summary>Per number: number, name, number type and the total call duration as hh:mm:ss.</summary>
    public static void TotalDurationByNumber(IEnumerable<DataRow> rows, Dictionary<string, ColumnMap>[] maps, out DataTable table)
    {
        var totals = new Dictionary<string, TimeSpan>(StringComparer.Ordinal);
        foreach (DataRow row in rows)
        {
            TimeSpan duration = TimeSpan.Parse((string)row[ReportSource.Duration]);
            for (int party = ReportSource.Caller; party <= ReportSource.Callee; party++)
            {
                TimeSpan total;
                totals.TryGetValue((string)row[party], out total);
                totals[(string)row[party]] = total + duration;
            }
        }
        table = new DataTable();
        table.Columns.Add(StringResources.cgt(1080885148));
        table.Columns.Add(StringResources.cgt(1080875797));
        table.Columns.Add(StringResources.cgt(1080885183));
        table.Columns.Add(StringResources.cgt(1080877249));
        foreach (var pair in totals.OrderByDescending(entry => entry.Value))
        {
            ColumnMap map = Find(maps, pair.Key);
            // A day or more keeps only its time of day, as a clock time reads it.
            table.Rows.Add(pair.Key, map == null ? string.Empty : map.Name, map == null ? string.Empty : LookupTable2.NumberTypeLabels[map.NumberType], pair.Value.ToString(@"hh\:mm\:ss"));
        }
    }

    /// <summary>Per IMEI: IMEI, calls and the name of its user from the maps.</summary>
    public static void CountByImei(IEnumerable<DataRow> rows, Dictionary<string, string>[] maps, out DataTable table)
    {
        table = Counts(rows, ReportSource.Imei, StringResources.cgt(1080877069));
        table.Columns.Add(StringResources.cgt(1080875797));
        foreach (DataRow row in table.Rows)
        {
            string name = null;
            foreach (Dictionary<string, string> map in maps)
                if (name == null)
                    map.TryGetValue((string)row[0], out name);
            row[2] = name ?? string.Empty;
        }
    }

    private static DataTable Counts(IEnumerable<DataRow> rows, int column, string name)
    {
        DataTable table = new DataTable();
        table.Columns.Add(name);
        table.Columns.Add(StringResources.cgt(1080885170), typeof(int));
        foreach (var group in rows.GroupBy(row => (string)row[column], StringComparer.Ordinal).OrderByDescending(g => g.Count()))
            table.Rows.Add(group.Key, group.Count());
        return table;
    }

    private static ColumnMap Find(Dictionary<string, ColumnMap>[] maps, string number)
    {
        ColumnMap map = null;
        foreach (Dictionary<string, ColumnMap> m in maps)
            if (map == null)
                m.TryGetValue(number, out map);
        return map;
    }
}
