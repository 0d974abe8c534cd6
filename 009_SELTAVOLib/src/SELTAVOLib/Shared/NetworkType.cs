/*
 * Three network kinds, with UNKNOWN as the zero default.
 */
namespace SELTAVOLib.Shared;

public enum NetworkType
{
	UNKNOWN,
	CDMA,
	GSM
}
