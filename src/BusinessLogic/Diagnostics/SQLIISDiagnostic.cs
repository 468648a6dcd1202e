/*
 * Checks two Windows services, SQL Server and IIS, along with the memory and CPU of their
 * processes, and turns the findings into a verdict. The constructor seeds a list of two
 * ServiceStatus entries. Run passes each entry to CheckServiceStatus, which writes running state,
 * memory, CPU and overall status into that entry. MakeVerdict then folds the entries' overall
 * strings into diagnosticResult and a summary, and the result is passed to the parent when there
 * is one. The limits come from one "memory;cpu" warning-criteria string. A check may rename the
 * SQL Express entry to the standard SQL name, and later runs keep that name.
 */
using EvnoTec.Properties;
using EvnoTec.BusinessLogic.DataModel;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Diagnostics;
using System.Threading;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class SQLIISDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// CheckServiceStatus updates these entries in place. GetDetailData casts and returns this
        /// same list, so callers see the latest values.
        /// </summary>
        private IList<ServiceStatus> detailItems = new List<ServiceStatus>();

        public SQLIISDiagnostic()
        {
            InitializeSQLIISList();
        }

        public SQLIISDiagnostic(BaseDiagnostic parent)
            : base(parent)
        {
            InitializeSQLIISList();
        }

        protected override void BuildDiagnosticCriteria()
        {
            // CheckServiceStatus splits this value on ';'. The first part is the memory limit in
            // MB, compared with the working set. The second part is an integer CPU limit in
            // percent.
            warningCriteria[Resources.STATUS_SQLIIS_CRITERIA] = Settings.Default.SQLIIS_MemoryMB_CPUPercentage_WarningCriteia;
            errorCriteria[Resources.STATUS_SQLIIS_CRITERIA] = Resources.STATUS_NOTRUNNING;
        }

        public List<ServiceStatus> GetDetailData()
        {
            return (List<ServiceStatus>)detailItems;
        }

        private void InitializeSQLIISList()
        {
            // Both entries start with empty text fields and OK status. The SQL Express entry may
            // be renamed to the standard SQL service during a check.
            detailItems.Add(ServiceStatus.CreateNewServiceStatus(Resources.SERVICE_SQL_EXPRESS, "", "", "", "", false, false, SQLIIS_Status_Overall.OK));
            detailItems.Add(ServiceStatus.CreateNewServiceStatus(Resources.SERVICE_IIS, "", "", "", "", false, false, SQLIIS_Status_Overall.OK));
        }

        /// <summary>
        /// MakeVerdict compares OverallStatus against the STATUS_NOTRUNNING and
        /// STATUS_NEEDATTENTION strings produced here. This mapping and the verdict must therefore
        /// use the same resources.
        /// </summary>
        private string GetServiceOverallStatusString(SQLIIS_Status_Overall status)
        {
            string result = string.Empty;

            switch (status)
            {
                case SQLIIS_Status_Overall.OK:
                    result = Resources.STATUS_OK;
                    break;
                case SQLIIS_Status_Overall.NeedAttention:
                    result = Resources.STATUS_NEEDATTENTION;
                    break;
                case SQLIIS_Status_Overall.NotRunning:
                    result = Resources.STATUS_NOTRUNNING;
                    break;
                default:
                    result = Resources.STATUS_UNKNOWN;
                    break;
            }
            return result;
        }

        private string GetServiceStatusString(SQLIIS_Status_Service status)
        {
            string result = string.Empty;

            switch (status)
            {
                case SQLIIS_Status_Service.Running:
                    result = Resources.STATUS_RUNNING;
                    break;
                case SQLIIS_Status_Service.NotRunning:
                    result = Resources.STATUS_NOTRUNNING;
                    break;
                default:
                    result = Resources.STATUS_UNKNOWN;
                    break;
            }
            return result;
        }

        /// <summary>
        /// Reads the Working Set counter of sqlservr for either SQL name, or of aspnet_wp for IIS.
        /// A name matching neither branch returns true with a value of 0. If creating or reading
        /// the counter throws, it returns false with a value of 0.
        /// </summary>
        private bool GetMemoryUsageInMB(string serviceName, out float value)
        {
            value = 0f;
            PerformanceCounter process;
            string processName = string.Empty;
            bool hasData = false;

            try
            {
                if (serviceName == Resources.SERVICE_SQL_EXPRESS
                    || serviceName == Resources.SERVICE_SQL)
                {
                    processName = "sqlservr";
                    process = new PerformanceCounter("Process", "Working Set", processName);
                    // The counter reports bytes; for example, 268435456 / 1024 / 1024 gives 256
                    // MB.
                    value = process.NextValue() / 1024f / 1024f;    // MB
                    process.Dispose();
                }
                else if (serviceName == Resources.SERVICE_IIS)
                {
                    processName = "aspnet_wp";
                    process = new PerformanceCounter("Process", "Working Set", processName);
                    value = process.NextValue() / 1024f / 1024f;    // MB
                    process.Dispose();
                }
                hasData = true;
            }
            catch
            {
                hasData = false;
                value = 0;
            }
            return hasData;
        }

        /// <summary>
        /// Samples % Processor Time for the same processes as the memory check and follows the same
        /// true/false contract. Each successful call blocks the thread for about one second.
        /// </summary>
        private bool GetCPUUsageinPercentage(string serviceName, out float value)
        {
            value = 0f;
            PerformanceCounter process;
            string processName = string.Empty;
            bool hasData = false;
            try
            {
                if (serviceName == Resources.SERVICE_SQL_EXPRESS
                    || serviceName == Resources.SERVICE_SQL)
                {
                    processName = "sqlservr";
                    process = new PerformanceCounter("Process", "% Processor Time", processName);
                    value = process.NextValue();
                    // The first NextValue on a new rate counter returns 0, so the sleep gives the
                    // second sample a one-second interval. The sum is effectively that second
                    // reading.
                    Thread.Sleep(1000);
                    value += process.NextValue();
                    process.Dispose();
                }
                else if (serviceName == Resources.SERVICE_IIS)
                {
                    processName = "aspnet_wp";
                    process = new PerformanceCounter("Process", "% Processor Time", processName);
                    value = process.NextValue();
                    Thread.Sleep(1000);                    
                    value += process.NextValue();
                    process.Dispose();
                }
                hasData = true;
            }
            catch
            {
                hasData = false;
                value = 0;
            }
            return hasData;
        }

        /// <summary>
        /// Works in two phases. First it decides whether the service runs, falling back from SQL
        /// Express to the standard SQL service. Then, only for a running service, it reads memory
        /// and CPU and compares them to the limits. Every outcome is written into the passed entry,
        /// and nothing is returned.
        /// </summary>
        private void CheckServiceStatus(ServiceStatus service)
        {
            // get service status
            SQLIIS_Status_Overall overall = SQLIIS_Status_Overall.OK;
            // The service is assumed to be running unless a branch below finds it stopped or
            // unreachable.
            SQLIIS_Status_Service running = SQLIIS_Status_Service.Running;

            try
            {
                // Only Stopped counts as not running; paused or pending states count as running.
                using (ServiceController ctrl = new ServiceController(service.Name))
                if (ctrl.Status == ServiceControllerStatus.Stopped)
                {
                    if (service.Name == Resources.SERVICE_SQL_EXPRESS)
                    {
                        // If the standard SQL service is up, the entry is renamed. The metric
                        // lookups below and every later run then use that service.
                        using (ServiceController standardSQLService = new ServiceController(Resources.SERVICE_SQL))
                        if (standardSQLService.Status == ServiceControllerStatus.Stopped)
                        {
                            running = SQLIIS_Status_Service.NotRunning;
                        }
                        else
                        {
                            running = SQLIIS_Status_Service.Running;
                            service.Name = Resources.SERVICE_SQL;
                        }
                    }
                    else
                    {
                        running = SQLIIS_Status_Service.NotRunning;
                    }
                }
                else
                {
                    running = SQLIIS_Status_Service.Running;
                }
            }
            catch
            {
                // Reaching this block means reading the service failed, for example because it is
                // not installed. SQL Express still gets the same fallback to the standard SQL
                // service.
                if (service.Name == Resources.SERVICE_SQL_EXPRESS)
                {
                    try
                    {
                        using (ServiceController standardSQLService = new ServiceController(Resources.SERVICE_SQL))
                        if (standardSQLService.Status == ServiceControllerStatus.Stopped)
                        {
                            running = SQLIIS_Status_Service.NotRunning;
                        }
                        else
                        {
                            running = SQLIIS_Status_Service.Running;
                            service.Name = Resources.SERVICE_SQL;
                        }
                    }
                    catch
                    {
                        running = SQLIIS_Status_Service.NotRunning;
                    }
                }
                else
                {
                    running = SQLIIS_Status_Service.NotRunning;
                }
            }

            // if service is running
            try
            {
                if (running != SQLIIS_Status_Service.NotRunning)
                {
                    // get memory usage
                    string[] criteria = warningCriteria[Resources.STATUS_SQLIIS_CRITERIA].Split(new char[] { ';' });
                    float memWarningMB = 0f;
                    int cpuWarningPercentage = 0;
                    // TryParse leaves 0 for an unparsable part, so any positive reading then
                    // exceeds that limit. With fewer than two parts, criteria[1] throws, and the
                    // outer catch marks the entry unknown.
                    float.TryParse(criteria[0], out memWarningMB);
                    int.TryParse(criteria[1], out cpuWarningPercentage);
                    float memoryMB = 0f;
                    float cpu = 0f;
                    bool hasData = GetMemoryUsageInMB(service.Name, out memoryMB);
                    if (hasData)
                    {
                        // For example, with criteria "500;80" a reading of 612.5 MB sets
                        // NeedAttention and MemoryWarning.
                        if (memoryMB > memWarningMB)
                        {
                            overall = SQLIIS_Status_Overall.NeedAttention;
                            service.MemoryWarning = true;
                        }
                        // Shows up to two decimals: 256.0 becomes "256" and 612.5 stays "612.5".
                        service.Memory = string.Format("{0:0.##}", memoryMB);
                    }
                    else
                    {
                        // A failed read does not change the overall status; only the text records
                        // that no data was found for the process.
                        if (service.Name == Resources.SERVICE_IIS)
                        {
                            service.Memory = Resources.STATUS_NOT_AVAILABLE 
                                    + " - No data for process \"aspnet_wp\"";
                        }
                        else
                        {
                            service.Memory = Resources.STATUS_NOT_AVAILABLE
                                    + " - No data for process \"sqlservr\"";
                        }
                    }

                    // The CPU check can only raise the status to NeedAttention, never lower it, so
                    // a memory warning survives a CPU reading that is within the limit.
                    hasData = GetCPUUsageinPercentage(service.Name, out cpu);
                    if (hasData)
                    {
                        if (cpu > cpuWarningPercentage)
                        {
                            overall = SQLIIS_Status_Overall.NeedAttention;
                            service.CPUWarning = true;
                        }
                        // Rounds to a whole number, so 37.6 shows as "38".
                        service.CPU = string.Format("{0:0}", cpu);
                    }
                    else 
                    {
                        if (service.Name == Resources.SERVICE_IIS)
                        {
                            service.CPU = Resources.STATUS_NOT_AVAILABLE
                                    + " - No data for process \"aspnet_wp\"";
                        }
                        else
                        {
                            service.CPU = Resources.STATUS_NOT_AVAILABLE
                                    + " - No data for process \"sqlservr\"";
                        }
                    }
                }
                
                // A stopped service overrides any earlier status and gets not-available text for
                // both metrics.
                if (running == SQLIIS_Status_Service.NotRunning)
                {
                    overall = SQLIIS_Status_Overall.NotRunning;
                    service.Memory = Resources.STATUS_NOT_AVAILABLE;
                    service.CPU = Resources.STATUS_NOT_AVAILABLE;
                }

                // The enum and both strings are written together, so the strings MakeVerdict reads
                // match StatusEnum.
                service.OverallStatus = GetServiceOverallStatusString(overall);
                service.RunningStatus = GetServiceStatusString(running);
                service.StatusEnum = overall;
            }
            catch
            {
                // An unknown status is neither the not-running nor the need-attention string.
                // MakeVerdict therefore leaves the verdict unchanged for this entry.
                service.OverallStatus = Resources.STATUS_UNKNOWN;
                service.RunningStatus = Resources.STATUS_UNKNOWN;
                service.StatusEnum = SQLIIS_Status_Overall.UNKNOWN;
                service.CPU = Resources.STATUS_NOT_AVAILABLE;
                service.Memory = Resources.STATUS_NOT_AVAILABLE;
            }
            return;
        }

        /// <summary>
        /// Applies the same SQL Express to standard SQL fallback as CheckServiceStatus, but renames
        /// nothing and reads no metrics.
        /// </summary>
        public static bool IsSQLRunning()
        {
            bool isRunning = false;
            try
            {
                using (ServiceController ctrl = new ServiceController(Resources.SERVICE_SQL_EXPRESS))
                if (ctrl.Status == ServiceControllerStatus.Stopped)
                {
                    // the standard SQL service may run instead, as CheckServiceStatus allows
                    using (ServiceController standardSQLService = new ServiceController(Resources.SERVICE_SQL))
                        isRunning = standardSQLService.Status != ServiceControllerStatus.Stopped;
                }
                else
                {
                    isRunning = true;
                }
                
            }
            catch
            {
                // Reading SQL Express failed, so the standard SQL service decides the result. If
                // that read fails too, the result is false.
                try
                {
                    using (ServiceController standardSQLService = new ServiceController(Resources.SERVICE_SQL))
                    if (standardSQLService.Status == ServiceControllerStatus.Stopped)
                    {
                        isRunning = false;
                    }
                    else
                    {
                        isRunning = true;   
                    }
                }
                catch
                {
                    isRunning = false;
                }
            }
            return isRunning;
        }
        /// <summary>
        /// Each call re-checks both entries, which overwrites their previous values.
        /// </summary>
        public override Diagnostic_Result Run()
        {
            foreach (ServiceStatus service in detailItems)
            {
                CheckServiceStatus(service);
            }
            // The verdict reads the strings the checks just wrote, so it must run after them.
            MakeVerdict();
            if (parentDiagnostic != null)
            {
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            }
            return diagnosticResult;
        }

        /// <summary>
        /// Error takes precedence over Warning. For entries [NeedAttention, NotRunning] the result
        /// goes Warning, then Error. For [NotRunning, NeedAttention] it stays Error, because the
        /// warning test is skipped once Error is set.
        /// </summary>
        private void MakeVerdict()
        {
            diagnosticResult = Diagnostic_Result.OK;

            foreach (ServiceStatus service in detailItems)
            {
                if (service.OverallStatus == Resources.STATUS_NOTRUNNING)
                {
                    diagnosticResult = Diagnostic_Result.Error;
                }

                if (diagnosticResult != Diagnostic_Result.Error)
                {
                    if(service.OverallStatus == Resources.STATUS_NEEDATTENTION)
                    {
                        diagnosticResult = Diagnostic_Result.Warning;
                    }
                }
            }
            // The summary reuses the status strings, so OK, Warning and Error read as OK, need
            // attention and not running.
            if(diagnosticResult == Diagnostic_Result.OK)
                diagnosticSummary = Resources.STATUS_OK;
            else if (diagnosticResult == Diagnostic_Result.Warning)
                diagnosticSummary = Resources.STATUS_NEEDATTENTION;
            else if (diagnosticResult == Diagnostic_Result.Error)
                diagnosticSummary = Resources.STATUS_NOTRUNNING;
            else
                diagnosticSummary = Resources.STATUS_UNKNOWN;
        }
    }
}
