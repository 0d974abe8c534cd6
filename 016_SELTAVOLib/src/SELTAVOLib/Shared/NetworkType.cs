/*
 * Network kinds with explicit values, with UNKNOWN as the zero default.
 */
namespace SELTAVOLib.Shared
{
   internal enum NetworkType
   {
      UNKNOWN = 0,
      CDMA = 1,
      GSM = 2,
   }
}
