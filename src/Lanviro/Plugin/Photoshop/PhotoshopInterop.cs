/*
 * Declares managed mirrors of three host callback tables so they can be marshaled to and from
 * native memory. Each struct opens with a version and a count of procs, followed by function
 * pointers that the marshaler converts to and from the delegate types named on each field.
 */
using System.Runtime.InteropServices;

namespace Lanviro.Plugin.Photoshop
{
    /// <summary>
    /// Field order matters: structs default to sequential layout, so reordering or inserting a
    /// field shifts every pointer that follows it.
    /// </summary>
    public struct PropertyProcs
    {
        public short propertyProcsVersion;
        public short numPropertyProcs;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public property_get_proc_delegate getPropertyProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public property_set_proc_delegate setPropertyProc; 
    }


    public struct ResourceProcs
    {
        public short resourceProcsVersion;
        public short numResourceProcs;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public resource_count_proc_delegate countProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public resource_get_proc_delegate getProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public resource_delete_proc_delegate deleteProc;
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public resource_add_proc_delegate addProc;
    }

    public struct ImageServicesProcs
    {
        public short imageServicesProcsVersion;
        public short numImageServicesProcs;

        /// <summary>
        /// All six interpolation slots share one delegate type, so each native pointer placed here
        /// must match that single signature.
        /// </summary>
        [MarshalAs(UnmanagedType.FunctionPtr)]
        public image_services_interpolate_all_proc_delegate interpolate1DProc;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public image_services_interpolate_all_proc_delegate interpolate2DProc;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public image_services_interpolate_all_proc_delegate interpolate1DMultiProc;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public image_services_interpolate_all_proc_delegate interpolate2DMultiProc;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public image_services_interpolate_all_proc_delegate interpolate1DMulti32Proc;

        [MarshalAs(UnmanagedType.FunctionPtr)]
        public image_services_interpolate_all_proc_delegate interpolate2DMulti32Proc;
    }
}
