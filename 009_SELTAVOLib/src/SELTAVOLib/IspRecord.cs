/*
 * Holds one organization string, and the MaxMind.Db Constructor attribute marks this constructor
 * for record deserialization.
 */
using MaxMind.Db;

namespace SELTAVOLib;

internal class IspRecord
{
	public string Organization;

	[Constructor]
	public IspRecord(string org)
	{
		Organization = org;
	}
}
