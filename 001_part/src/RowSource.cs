using System.Collections.Generic;
using System.Data;
using System.Linq;

static class RowSource {
	public static IEnumerable<DataRow> Rows(DataTable table) {
		return table.Rows.Cast<DataRow>();
	}
}
