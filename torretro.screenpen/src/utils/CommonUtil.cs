using System;
using System.Diagnostics;

namespace torretro.screenpen.utils
{
    public class CommonUtil
    {
        /// <summary>
        /// Names the Windows version: "Windows XP" on XP, the system's version string elsewhere.
        /// </summary>
        public static string getOSInfo()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform == PlatformID.Win32NT && os.Version.Major == 5 && os.Version.Minor == 1)
            {
                return "Windows XP";
            }
            return os.VersionString;
        }

        /// <summary>
        /// Ends every process with the given name, this one included.
        /// </summary>
        public static void stopProcess(string processName)
        {
            foreach (Process process in Process.GetProcessesByName(processName))
            {
                process.Kill();
            }
        }
    }
}
