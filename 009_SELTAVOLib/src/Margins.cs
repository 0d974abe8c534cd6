/*
 * Four int edges kept in declared order Left, Top, Right, Bottom by sequential layout.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal struct Margins
{
	public int Left;

	public int Top;

	public int Right;

	public int Bottom;
}
