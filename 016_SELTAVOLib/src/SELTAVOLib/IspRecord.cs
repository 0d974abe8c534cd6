/*
 * Organization value that MaxMind.Db fills through the [Constructor]-marked constructor.
 */
using MaxMind.Db;

namespace SELTAVOLib
{
   internal class IspRecord
   {
      public string Organization;

      [Constructor]
      public IspRecord(string org) {
         Organization = org;
      }
   }
}
