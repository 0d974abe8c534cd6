/*
 * Reads a volume serial number through the Win32 GetVolumeInformation call and returns it
 * formatted as a string.
 */
using System;

static class DiskSerialProvider
{
    public static string GetVolumeSerial()
    {
        NativeMethods.GetVolumeInformation(StringDecryptor.cky(-291173066), IntPtr.Zero, 0, out int serial, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, 0);

        return serial.ToString(StringDecryptor.cky(-291173044));
    }
}
