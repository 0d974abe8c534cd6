/*
 * Holds one shared, publicly writable MapLayerEntry list, which is null until assigned.
 */
using System.Collections.Generic;

internal static class IspRegistry
{
	public static List<MapLayerEntry> IspEntries;
}
