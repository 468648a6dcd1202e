// Stand-in for Windows' System.ServiceProcess.ServiceController and ServiceControllerStatus: the state of a Windows
// service as WptServiceDiagnostic.cs and SQLIISDiagnostic.cs read it, taken from the state file services.txt
// (lines "ServiceName=Status", Status one of the ServiceControllerStatus names; '#' starts a comment line).
using System.IO;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    /// <summary>
    /// A Windows service of the local computer, by its service name.
    /// </summary>
    public class ServiceController : System.ComponentModel.Component
    {
        private const string StateFile = "services.txt";

        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        /// <summary>
        /// The service's state as services.txt gives it; InvalidOperationException for a service not listed there.
        /// </summary>
        public ServiceControllerStatus Status
        {
            // Rereads services.txt on every get; System.ServiceProcess caches Status until Refresh
            // is called.
            get
            {
                foreach (string line in File.ReadAllLines(StateFolder.File(StateFile)))
                {
                    int separator = line.IndexOf('=');
                    if (line.TrimStart().StartsWith("#") || separator < 0)
                    {
                        continue;
                    }
                    if (string.Equals(line.Substring(0, separator).Trim(), serviceName, StringComparison.OrdinalIgnoreCase))
                    {
                        return (ServiceControllerStatus)Enum.Parse(
                            typeof(ServiceControllerStatus), line.Substring(separator + 1).Trim(), true);
                    }
                }
                throw new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
            }
        }
    }
}
