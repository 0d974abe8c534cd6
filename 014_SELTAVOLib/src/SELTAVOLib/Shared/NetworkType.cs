/*
 * Labels a network as CDMA or GSM, with UNKNOWN as the zero default.
 */
namespace SELTAVOLib.Shared
{
    internal enum NetworkType
    {
        UNKNOWN = 0,
        CDMA,
        GSM
    }
}
