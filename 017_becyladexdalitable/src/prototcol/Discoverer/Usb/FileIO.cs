/*
 * Declares the Win32 constants and P/Invoke signatures used to open a HID device path as a file
 * and to flush its input queue. CreateFile returns a SafeFileHandle, so disposing it closes the
 * handle. SetLastError lets callers read the Win32 error code after a failed call.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace be.cyladex.dalitable.prototcol.Discoverer.Usb
{
    sealed class FileIO
    {
        internal const int FILE_SHARE_READ = 1;
        internal const int FILE_SHARE_WRITE = 2;
        /// <summary>
        /// This constant is uint because 0x80000000 does not fit in an int. ORing it with the int
        /// GENERIC_WRITE yields the uint that dwDesiredAccess expects.
        /// </summary>
        internal const uint GENERIC_READ = 0x80000000;
        internal const int GENERIC_WRITE = 0x40000000;
        internal const int INVALID_HANDLE_VALUE = -1;
        internal const int OPEN_EXISTING = 3;

        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern SafeFileHandle CreateFile(string lpFileName,
                                                       uint dwDesiredAccess,
                                                       int dwShareMode,
                                                       IntPtr lpSecurityAttributes,
                                                       int dwCreationDisposition,
                                                       int dwFlagsAndAttributes,
                                                       int hTemplateFile);

        [DllImport("hid.dll", SetLastError = true)]
        internal static extern bool HidD_FlushQueue(SafeFileHandle hidDeviceObject);
    }
}
