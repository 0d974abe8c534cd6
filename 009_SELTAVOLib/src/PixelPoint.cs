/*
 * Pair of int X and Y coordinates kept in declared order by sequential layout.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal struct PixelPoint
{
	public int X;

	public int Y;
}
