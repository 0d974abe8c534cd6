using SELTAVO_Visual_Analysis_Tool.Properties;
using MaxMind.Db;

namespace SELTAVOLib
{
    /// <summary>
    /// The MaxMind.Db reader builds one of these per looked-up record and maps the record field to
    /// the marked constructor.
    /// </summary>
    internal class IspRecord // This class has properties that matches with required fields of ASN database
    {
        public string Organization; // "AutonomousSystemOrganization" or "Autonomous System Organization"
        [MaxMind.Db.Constructor] // Annotation required to tell the MaxMind DB reader which constructor to use.
        // We use this to give a string value for the Organization property
        public IspRecord([Parameter("autonomous_system_organization")] string org) { // Parameters must map to the names as specified in DB, without case-sensitivity (case-insensitive)
            Organization = org;
        }
    }
}
