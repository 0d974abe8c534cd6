/*
 * Two group kinds, with Normal as the zero default and Tower.
 */
namespace CaseLib;

internal enum GroupType
{
	Normal,
	Tower
}
