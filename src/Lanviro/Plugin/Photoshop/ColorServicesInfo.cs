/*
 * Mirrors a native color-services record field by field; sequential layout keeps the field order
 * that unmanaged code expects when the struct is marshalled.
 */
using System;
using System.Runtime.InteropServices;

namespace Lanviro.Plugin.Photoshop
{
    [StructLayout(LayoutKind.Sequential)]
    public struct ColorServicesInfo
    {
        public int infoSize;
        public short selector;
        public short sourceSpace;
        public short resultSpace;
        public byte resultGamutInfoValid;
        public byte resultInGamut;
        public IntPtr reservedSourceSpaceInfo;
        public IntPtr reservedResultSpaceInfo;
        /// <summary>
        /// Marshalled inline as a fixed block of four 16-bit values rather than as a pointer to an
        /// array.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public short[] colorComponents;
        public IntPtr reserved;
        public IntPtr selectorParameter;
    }
}
