// Part of the stand-ins for Windows' System.ServiceProcess.dll and System.Management.dll (compiled into both): the
// folder of the plain state files that they read instead of the service manager and WMI.
using System;
using System.IO;

namespace System
{
    /// <summary>
    /// The folder of services.txt and wmi.txt: $SYRARO_WINDOWS_STATE, or else the folder of the stand-in assembly.
    /// </summary>
    internal static class StateFolder
    {
        public static string File(string name)
        {
            string folder = Environment.GetEnvironmentVariable("SYRARO_WINDOWS_STATE");
            if (string.IsNullOrEmpty(folder))
            {
                folder = Path.GetDirectoryName(typeof(StateFolder).Assembly.Location);
            }
            return Path.Combine(folder, name);
        }
    }
}
