/*
 * Declares the Windows GetVolumeInformation call from kernel32 for this assembly.
 */
using System;
using System.Runtime.InteropServices;

internal static class NativeMethods
{
    /// <summary>
    /// Only the volume serial number comes back as an out value. The other buffers are raw
    /// pointers, which can be passed as zero to skip them.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint = "GetVolumeInformation")]
    internal static extern int GetVolumeInformation(string rootPathName, IntPtr volumeNameBuffer, int volumeNameSize,
        out int volumeSerialNumber, IntPtr maximumComponentLength, IntPtr fileSystemFlags, IntPtr fileSystemNameBuffer, int fileSystemNameSize);
}
