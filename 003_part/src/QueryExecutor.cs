using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

/// <summary>
/// One record type with three uses: a catalogue entry (an all-operators network and the codes of
/// its database), a chosen source (its codes) and a database's cell counts.
/// </summary>
internal sealed class QueryResult
{
	public int nAirInterface;
	public int nMCC;
	public int iMcc;
	public int iMnc;
	public int ActiveCellCount;
	public int InactiveCellCount;
}

internal static class QueryExecutor
{
	/// <summary>
	/// The all-operators catalogue: nAirInterface is the country code (404 or 405), nMCC the
	/// network, iMcc/iMnc the codes of the network's database. The catalogue's data is not in the
	/// repository, so it starts empty.
	/// </summary>
	public static List<QueryResult> airInterfaces = new List<QueryResult>();

	/// <summary>
	/// The codes of an individual database are list positions counted from 1 in the source
	/// dialog's two lists.
	/// </summary>
	public static bool FindSourceByType(int mcc, int mnc, out QueryResult source)
	{
		if (mcc < 1 || mcc > ListBinder.MccLabels.Length - 1 || mnc < 1 || mnc > ListBinder.NetworkLabels.Length - 1)
		{
			source = null;
			return false;
		}
		source = new QueryResult() { iMcc = mcc, iMnc = mnc };
		return true;
	}

	/// <summary>
	/// Finds a network of the all-operators catalogue; source is null when there is none.
	/// </summary>
	public static bool FindSourceByMccMnc(int mcc, int mnc, out QueryResult source)
	{
		source = airInterfaces.Find(r => r.nAirInterface == mcc && r.nMCC == mnc);
		return source != null;
	}

	/// <summary>
	/// Counts the active and inactive cells of the database with these codes (table Cells, column
	/// Active: non-zero for an active cell).
	/// </summary>
	public static void GetTowerStats(int cellId, int rat, out QueryResult stats)
	{
		string path = Path.Combine(AppState.strDatabasePath, ConfigValidator.GetDatabaseName(cellId, rat, AppState.strFileType));
		stats = new QueryResult();
		using (var connection = new SQLiteConnection(Database.GetConnectionString(path)))
		{
			connection.Open();
			using (var command = new SQLiteCommand("SELECT COUNT(CASE WHEN Active <> 0 THEN 1 END), COUNT(CASE WHEN Active = 0 THEN 1 END) FROM Cells", connection))
			using (var reader = command.ExecuteReader())
			{
				reader.Read();
				stats.ActiveCellCount = reader.GetInt32(0);
				stats.InactiveCellCount = reader.GetInt32(1);
			}
		}
	}
}
