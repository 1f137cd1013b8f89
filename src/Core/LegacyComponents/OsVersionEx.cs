/*
 * Calls kernel32's GetVersionEx with a managed copy of the native OSVERSIONINFOEX structure and
 * reports a server edition when the returned product type is not workstation.
 */
using System;
using System.Runtime.InteropServices;

namespace WellaVio.AppManager.Core.LegacyComponents
{
    /// <summary>
    /// Windows version details that System.Environment does not give.
    /// </summary>
    public static class OsVersionEx
    {
        /// <summary>
        /// Product type value for workstation editions; every other product type is treated as a
        /// server.
        /// </summary>
        private const byte VER_NT_WORKSTATION = 1;

        /// <summary>
        /// Field order, sizes and the Unicode character set must match the native structure. The
        /// native call fills the structure in place, so a wrong layout gives wrong fields or a
        /// failed call.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct OSVERSIONINFOEX
        {
            public int dwOSVersionInfoSize;
            public int dwMajorVersion;
            public int dwMinorVersion;
            public int dwBuildNumber;
            public int dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
            public short wServicePackMajor;
            public short wServicePackMinor;
            public short wSuiteMask;
            public byte wProductType;
            public byte wReserved;
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern bool GetVersionEx(ref OSVERSIONINFOEX osVersionInfo);

        /// <summary>
        /// True on a server edition of Windows (a product type other than workstation); false
        /// where Windows cannot be asked.
        /// </summary>
        public static bool IsServerOs
        {
            get
            {
                try
                {
                    var info = new OSVERSIONINFOEX();
                    // The size must be set before the call, because GetVersionEx reads it to learn
                    // which structure it was given.
                    info.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFOEX));
                    // Both conditions are needed: a failed call leaves the product type at zero,
                    // which is not workstation and would otherwise read as a server.
                    return GetVersionEx(ref info) && info.wProductType != VER_NT_WORKSTATION;
                }
                catch (Exception)
                {
                    // Any failure to make the call, such as a missing kernel32 library, reports
                    // false instead of throwing.
                    return false;
                }
            }
        }
    }
}
