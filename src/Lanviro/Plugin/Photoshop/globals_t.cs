/*
 * Groups three flags with an embedded PARM_T, laid out in order for marshalling.
 */
using System.Runtime.InteropServices;

namespace Lanviro.Plugin.Photoshop
{
    [StructLayout(LayoutKind.Sequential)]
    public struct globals_t
    {
        /// <summary>
        /// With default marshalling, each bool becomes a four-byte value in the native layout.
        /// </summary>
        public bool standalone;
        public bool parmloaded;
        public bool obfusc;
        public PARM_T parm;
    }
}
