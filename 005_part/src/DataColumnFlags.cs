/*
 * Keeps per-column markers and a stored integer index in each DataColumn's ExtendedProperties,
 * under keys returned by StringDecoder.byz. Markers count as set when their key is present,
 * whatever its value.
 */
using System.Data;

internal static class DataColumnFlags
{
	/// <summary>
	/// Assigning null through the indexer still adds the key, so HasFlagOne returns true
	/// afterwards; the same holds for the other two pairs.
	/// </summary>
	public static void ClearFlagOne(this DataColumn column)
	{
		column.ExtendedProperties[StringDecoder.byz(-171351323)] = null;
	}

	public static bool HasFlagOne(this DataColumn column)
	{
		return column.ExtendedProperties.ContainsKey(StringDecoder.byz(-171351323));
	}

	public static void ClearFlagTwo(this DataColumn column)
	{
		column.ExtendedProperties[StringDecoder.byz(-171351299)] = null;
	}

	public static bool HasFlagTwo(this DataColumn column)
	{
		return column.ExtendedProperties.ContainsKey(StringDecoder.byz(-171351299));
	}

	public static void ClearFlagThree(this DataColumn column)
	{
		column.ExtendedProperties[StringDecoder.byz(-171351307)] = null;
	}

	public static bool HasFlagThree(this DataColumn column)
	{
		return column.ExtendedProperties.ContainsKey(StringDecoder.byz(-171351307));
	}

	public static void SetStoredIndex(this DataColumn column, int index)
	{
		column.ExtendedProperties[StringDecoder.byz(-171351347)] = index;
	}

	/// <summary>
	/// Returns false with -1 when no index was stored. The cast throws if the entry holds anything
	/// but a boxed int.
	/// </summary>
	public static bool TryGetStoredIndex(this DataColumn column, out int index)
	{
		if (column.ExtendedProperties.ContainsKey(StringDecoder.byz(-171351347)))
		{
			index = (int)column.ExtendedProperties[StringDecoder.byz(-171351347)];
			return true;
		}
		index = -1;
		return false;
	}
}
