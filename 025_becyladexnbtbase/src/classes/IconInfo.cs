/*
 * Sequential-layout struct matching the fields of the Win32 ICONINFO structure, for native icon
 * calls: the icon-or-cursor flag, the hotspot coordinates and the mask and color bitmap handles.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using Microsoft.Win32.SafeHandles;

namespace be.cyladex.nbtbase.classes
{
    // *************************************************************
    // A p p  I c o n
    // *************************************************************

    [StructLayout(LayoutKind.Sequential)]
    public struct IconInfo
    {
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }
}
