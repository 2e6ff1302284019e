/*
 * Stand-in for the DesktopBridge.Helpers package, which no package registry here serves. Only the
 * member SDSettings calls: IsRunningAsUwp asks Windows for the current process's store package
 * name (GetCurrentPackageFullName) and answers no wherever that call does not exist, as under Mono
 * on Linux. It feeds SDSettings.sdPro, so nothing but a real store package identity says yes.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace DesktopBridge
{
    public class Helpers
    {
        // a packaged process answers that the empty buffer is too small for its package name
        private const int ERROR_INSUFFICIENT_BUFFER = 122;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetCurrentPackageFullName(ref int packageFullNameLength, StringBuilder packageFullName);

        public bool IsRunningAsUwp()
        {
            try
            {
                int length = 0;
                return GetCurrentPackageFullName(ref length, new StringBuilder(0)) == ERROR_INSUFFICIENT_BUFFER;
            }
            catch (Exception)
            {
                // no such Windows call on this platform: no store package
                return false;
            }
        }
    }
}
