using System.Data;

#nullable disable
internal static class RecordTableFactory
{
  public static DataTable CreateTable()
  {
    DataTable dataTable = new DataTable();
    DataColumnCollection columns = dataTable.Columns;
    columns.Add(jx.csz(1263249978));
    columns.Add(jx.csz(1263249961), typeof (bool));
    columns.Add(jx.csz(1263271237), typeof (int));
    columns.Add(jx.csz(1263249946), typeof (double));
    columns.Add(jx.csz(1263249920), typeof (double));
    columns.Add(jx.csz(1263269762));
    columns.Add(jx.csz(1263249935), typeof (int));
    columns.Add(jx.csz(1263249913), typeof (int));
    columns.Add(jx.csz(1263254422), typeof (System.DateTime));
    return dataTable;
  }
}
