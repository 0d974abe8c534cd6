/*
 * Keeps one shared GridCell for every pair of 24 rows and 17 columns, built in row-major order by
 * the static constructor. At therefore returns the same instance for the same coordinates, so
 * equality compares references and the hash is the cell's index. Each cell's text joins
 * FIPS.FIPSToState[row] and PhoneNumberType.Values[column] with a comma.
 */
using System;

#pragma warning disable CA1812
internal sealed class GridCell : IEquatable<GridCell>
{
	private static readonly GridCell[] cells;
	public readonly static GridCell Origin;
	#pragma warning disable CA1051
	public readonly int row;
	public readonly int column;
	#pragma warning restore CA1051

	private readonly string text;
	private readonly int cachedCode;

	static GridCell()
	{
		const int rows = 24; const int columns = 17;
		cells = new GridCell[rows * columns];
		int code = 0;
		for (int i = 0; i < rows; i++)
		{
			for (int j = 0; j < columns; j++)
			{
				cells[code] = new GridCell(i, j, code);
				code++;
			}
		}
		Origin = cells[0];
	}
	private GridCell(int row, int column, int code)
	{
		this.row = row;
		this.column = column;
		cachedCode = code;
		text = FIPS.FIPSToState[row] + StringTable.Comma + PhoneNumberType.Values[column];
	}
	public static GridCell At(int row, int column)
	{
		const int offset = 17;
		// Uses a row-major index: At(2, 3) gives 2 * 17 + 3 = 37. The column must stay below 17
		// and the index below 408.
		return cells[row * offset + column];
	}
	#region GridCell Members
	public bool Equals(GridCell other)
	{
		return this == other;
	}
	#endregion
	#region object Members
	public override bool Equals(object obj)
	{
		return this == obj;
	}
	public override string ToString()
	{
		return text;
	}
	public override int GetHashCode()
	{
		return cachedCode;
	}
	#endregion
}
#pragma warning restore CA1812
