/*
 * Names two kinds of group, normal or tower, for internal use.
 */
namespace CaseLib
{
    internal enum GroupType
    {
        Normal,
        Tower
    }
}
