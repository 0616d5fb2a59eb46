// Stand-in for kernel32.dll's LoadLibrary/GetProcAddress/FreeLibrary: loads a native library of this machine through dlopen/dlsym/dlclose.
using System;
using System.Runtime.InteropServices;

namespace Lanviro
{
	public class Kernel32
	{
		[DllImport("libdl.so.2")]
		static extern IntPtr dlopen(string fileName, int flags);
		[DllImport("libdl.so.2")]
		static extern IntPtr dlsym(IntPtr handle, string name);
		[DllImport("libdl.so.2")]
		static extern int dlclose(IntPtr handle);

		public static IntPtr LoadLibrary(string lpFileName)
		{
			// Unlike Windows, no .dll extension is appended to a name without one.
			return dlopen(lpFileName.Replace('\\', '/'), 2);
		}

		public static IntPtr GetProcAddress(IntPtr hModule, string lpProcName)
		{
			return dlsym(hModule, lpProcName);
		}

		public static bool FreeLibrary(IntPtr hModule)
		{
			return dlclose(hModule) == 0;
		}
	}
}
