/*
 * Builds an empty result table with one int column followed by two string columns.
 */
using System.Data;

internal static class ChartTableFactory
{
    /// <summary>
    /// 데이터 테이블을 생성한다.
    /// </summary>
    public static DataTable CreateResultTable()
    {
        return new DataTable { Columns = { { StringTable.bzw(1064340981), typeof(int) }, StringTable.bzw(1064357233), StringTable.bzw(1064367509) } };
    }
}
