using System.Data;
using System.Windows.Forms;

#nullable disable
internal static class SimpleTableFactory
{
  public static DataTable CreateTable()
  {
    return new DataTable()
    {
      Columns = {
        jx.csz(1263264116),
        {
          jx.csz(1263271237),
          typeof (int)
        },
        jx.csz(1263264171)
      }
    };
  }
}
