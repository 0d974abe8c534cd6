/*
 * Returns a volume serial number from GetVolumeInformation, formatted with a resource format
 * string.
 */
using System;

internal static class VolumeSerial
{
    public static string GetVolumeSerial()
    {
        NativeMethods.GetVolumeInformation(ResourceText.csz(1263264181), IntPtr.Zero, 0, out var serial, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0);
        return serial.ToString(ResourceText.csz(1263264163));
    }
}
