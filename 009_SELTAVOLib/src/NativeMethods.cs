/*
 * Imports the Win32 GetVolumeInformation function from kernel32. This signature passes the name
 * buffers and flags as IntPtr, and only the volume serial number comes back through an out
 * parameter.
 */
using System;
using System.Runtime.InteropServices;

internal static class NativeMethods
{
	[DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
	internal static extern int GetVolumeInformation(string rootPathName, IntPtr volumeNameBuffer, int volumeNameSize, out int volumeSerialNumber, IntPtr maximumComponentLength, IntPtr fileSystemFlags, IntPtr fileSystemNameBuffer, int fileSystemNameSize);
}
