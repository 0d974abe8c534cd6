using System.Data;

#nullable disable
internal static class LookupTableFactory
{
  public static DataTable CreateTable()
  {
    return new DataTable()
    {
      Columns = {
        jx.csz(1263249864),
        jx.csz(1263264116),
        jx.csz(1263262309)
      }
    };
  }
}
