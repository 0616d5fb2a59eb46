/*
 * Lays out scalars and native pointers in a fixed order for exchange with unmanaged code.
 */
using System;
using System.Runtime.InteropServices;

namespace Lanviro.Plugin.Photoshop
{
    [StructLayout(LayoutKind.Sequential)]
    public struct PARM_T
    {
        /// <summary>
        /// C# long is always 64-bit, so each of these scalar fields takes eight bytes in the
        /// marshalled layout on every platform.
        /// </summary>
        long cbSize;
        long nVersion;
        IntPtr val;
        long popDialog;
        long unknown1;
        long unknown2;
        long unknown3;
        IntPtr map_used;
        IntPtr ctl_used;
        IntPtr category;
        long iProtected;
        IntPtr title;
        IntPtr copyright;
        IntPtr author;
        IntPtr map;
        IntPtr ctl;
        IntPtr formula;
    }
}
