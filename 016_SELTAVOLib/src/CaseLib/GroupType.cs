/*
 * Two group kinds with explicit values: Normal as the zero default, and Tower.
 */
namespace CaseLib
{
   internal enum GroupType
   {
      Normal = 0,
      Tower = 1,
   }
}
