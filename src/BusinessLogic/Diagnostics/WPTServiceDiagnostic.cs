/*
 * Checks a fixed set of Windows services and the antivirus state, keeping each result as a
 * name-to-bool flag in one dictionary, and derives a verdict. Run resets the flags and fills the
 * service flags through ServiceController. It fills the antivirus flags through WMI queries of the
 * AntivirusProduct class. MakeVerdict compares the flags with ';'-separated name lists from the
 * warning and error criteria, then builds a summary of running services and antivirus issues. On
 * OS major version 6 or later the antivirus checks use root\SecurityCenter2 and its property
 * names; otherwise they use root\SecurityCenter.
 */
using EvnoTec.Properties;
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using System.Management;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class WPTServiceDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Keys are resource strings. MakeVerdict counts keys containing "Antivirus" as antivirus
        /// checks and all other keys as services. GetDetailData returns this same dictionary.
        /// </summary>
        private Dictionary<string, bool> serviceCollection = new Dictionary<string, bool>();

        public WPTServiceDiagnostic()
        {
            InitializeServiceCollection();
        }

        public WPTServiceDiagnostic(BaseDiagnostic parent)
            : base(parent)
        {
            InitializeServiceCollection();
        }

        public Dictionary<string, bool> GetDetailData()
        {
            return serviceCollection;
        }

        private void InitializeServiceCollection()
        {
            // MakeVerdict indexes the dictionary with the names from the criteria lists, so each
            // of those names must be one of these keys; a missing key throws KeyNotFoundException.
            serviceCollection[Resources.SERVICE_DATA_COLLECTOR] = false;
            serviceCollection[Resources.SERVICE_PGnE] = false;
            serviceCollection[Resources.SERVICE_DIAGNOSTIC] = false;
            serviceCollection[Resources.SERVICE_CENTRAL] = false;
            serviceCollection[Resources.SERVICE_BCD] = false;
            serviceCollection[Resources.SERVICE_ALARM] = false;
            serviceCollection[Resources.SERVICE_BACNET] = false;
            serviceCollection[Resources.ANTIVIRUS_INSTALLED] = false;
            serviceCollection[Resources.ANTIVIRUS_IS_MCAFEE] = false;
            serviceCollection[Resources.ANTIVIRUS_RUNNING] = false;
            serviceCollection[Resources.ANTIVIRUS_UP_TO_DATE] = false;
        }

        protected override void BuildDiagnosticCriteria()
        {
            // Each value is a ';'-separated list of keys from the collection.
            warningCriteria[Resources.SERVICE_WARNING] = Settings.Default.WPTServices_WarningCriteia;
            errorCriteria[Resources.SERVICE_ERROR] = Settings.Default.WPTServices_ErrorCriteia;
        }

        /// <summary>
        /// Stopped gives false, and any other state gives true. If the service cannot be read, for
        /// example because it is not installed, the result is false.
        /// </summary>
        private bool CheckServiceStatus(string serviceName)
        {
            bool result = false;

            try
            {
                using (ServiceController wptService = new ServiceController(serviceName))
                if (wptService.Status == ServiceControllerStatus.Stopped)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            catch
            {
                result = false;
            }
            return result;
        }

        public override Diagnostic_Result Run()
        {
            InitializeServiceCollection();
            serviceCollection[Resources.SERVICE_DATA_COLLECTOR] = CheckServiceStatus(Resources.SERVICE_DATA_COLLECTOR);
            serviceCollection[Resources.SERVICE_PGnE] = CheckServiceStatus(Resources.SERVICE_PGnE);
            serviceCollection[Resources.SERVICE_DIAGNOSTIC] = CheckServiceStatus(Resources.SERVICE_DIAGNOSTIC);
            serviceCollection[Resources.SERVICE_CENTRAL] = CheckServiceStatus(Resources.SERVICE_CENTRAL);
            serviceCollection[Resources.SERVICE_BCD] = CheckServiceStatus(Resources.SERVICE_BCD);
            serviceCollection[Resources.SERVICE_ALARM] = CheckServiceStatus(Resources.SERVICE_ALARM);
            serviceCollection[Resources.SERVICE_BACNET] = CheckServiceStatus(Resources.SERVICE_BACNET);
            // Each antivirus flag runs its own WMI query, so one Run makes four queries.
            serviceCollection[Resources.ANTIVIRUS_INSTALLED] = AntivirusInstalled();
            serviceCollection[Resources.ANTIVIRUS_IS_MCAFEE] = AntivirusIsMcAfee();
            serviceCollection[Resources.ANTIVIRUS_RUNNING] = AntivirusRunning();
            serviceCollection[Resources.ANTIVIRUS_UP_TO_DATE] = AntivirusUpToDate();

            this.MakeVerdict();
            if (parentDiagnostic != null)
            {
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            }
            return diagnosticResult;
        }

        /// <summary>
        /// Any false warning-listed name sets Warning, and any false error-listed name then
        /// overrides it with Error. For example, with warning list "A;B" and error list "C": if B
        /// is false and C is true the result is Warning, and if C is false it is Error.
        /// </summary>
        private void MakeVerdict()
        {
            diagnosticResult = Diagnostic_Result.OK;
            string[] warningServices = warningCriteria[Resources.SERVICE_WARNING].Split(new char[] {';'});
            int i;
            for(i=0;i<warningServices.Length;i++)
            {
                if (serviceCollection[warningServices[i]] == false)
                {
                    diagnosticResult = Diagnostic_Result.Warning;
                    break;
                }
            }

            string[] errorServices = errorCriteria[Resources.SERVICE_ERROR].Split(new char[] { ';' });
            int j;
            for (j = 0; j < errorServices.Length; j++)
            {
                if (serviceCollection[errorServices[j]] == false)
                {
                    diagnosticResult = Diagnostic_Result.Error;
                    break;
                }
            }

            int numberOfServiceRunning = 0;
            int avIssue = 0;

            // Services are counted when running, while antivirus checks are counted when false.
            // For example, 3 running services and 2 failed antivirus checks give "3 <services
            // running>, 2 AV Issues".
            foreach (KeyValuePair<string, bool> kvp in this.serviceCollection)
            {
                if (kvp.Key.IndexOf("Antivirus") < 0)
                {
                    if (kvp.Value)
                    {
                        numberOfServiceRunning = numberOfServiceRunning + 1;
                    }
                }
                else
                {
                    if (kvp.Value == false)
                    {
                        avIssue = avIssue + 1;
                    }
                }
            }

            if (numberOfServiceRunning == 0) 
                diagnosticSummary = Resources.STATUS_NO_SERVICE;
            else if (numberOfServiceRunning == 1)
                diagnosticSummary = Resources.STATUS_ONE_SERVICE_RUNNING;
            else
                diagnosticSummary = numberOfServiceRunning.ToString() + " " + Resources.STATUS_SERVICES_RUNNING;
            if (avIssue > 0)
            {
                diagnosticSummary += ", " + avIssue + " AV Issue";
                // Adds the plural ending for two or more issues.
                if (avIssue > 1) diagnosticSummary += "s";
            }
        }

        /// <summary>
        /// A null collection from a failed query yields false.
        /// </summary>
        public static bool AntivirusInstalled()
        {
            try
            {
                ManagementObjectCollection objWMIColl = getWMIAntivirusInfo();
                return objWMIColl != null && objWMIColl.Count > 0;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true only when a product whose name contains "McAfee" is found and it is the
        /// only product reported. A null collection throws inside the try, which yields false.
        /// </summary>
        public static bool AntivirusIsMcAfee()
        {
            bool is_mcafee = false;
            try
            {
                ManagementObjectCollection objWMIColl = getWMIAntivirusInfo();
                foreach (ManagementObject objWMI in objWMIColl)
                {
                    // SecurityCenter2 has no companyName, so the product's displayName is searched
                    // instead.
                    string productName = (string)objWMI.Properties[IsSecurityCenter2 ? "displayName" : "companyName"].Value;
                    if (productName.IndexOf("McAfee") >= 0)
                    {
                        is_mcafee = objWMIColl.Count == 1;
                        break;
                    }
                }
            }
            catch
            {
                is_mcafee = false;
            }
            return is_mcafee;
        }

        /// <summary>
        /// True as soon as any reported product is scanning; no products, or a failed query, gives
        /// false.
        /// </summary>
        public static bool AntivirusRunning()
        {
            bool is_running = false;
            try
            {
                ManagementObjectCollection objWMIColl = getWMIAntivirusInfo();
                foreach (ManagementObject objWMI in objWMIColl)
                {
                    bool productScanning = IsScanning(objWMI);
                    if (productScanning)
                    {
                        is_running = true;
                        break;
                    }
                }
            }
            catch
            {
                is_running = false;
            }
            return is_running;
        }

        /// <summary>
        /// With one product, its own flag decides. With several, the first product that is scanning
        /// decides, and if none is scanning the result is false.
        /// </summary>
        public static bool AntivirusUpToDate()
        {
            bool is_up_to_date = false;
            try
            {
                ManagementObjectCollection objWMIColl = getWMIAntivirusInfo();
                foreach (ManagementObject objWMI in objWMIColl)
                {
                    // For example, a productState of 0x1000 is up to date, while 0x1010 is
                    // scanning but out of date.
                    bool productUpToDate = IsSecurityCenter2 ? (ProductState(objWMI) & 0x10) == 0 : (bool)objWMI.Properties["productUptoDate"].Value;
                    if (objWMIColl.Count == 1)
                    {
                        is_up_to_date = productUpToDate;
                        break;
                    }
                    else if (objWMIColl.Count > 1)
                    {
                        bool productScanning = IsScanning(objWMI);
                        if (productScanning)
                        {
                            is_up_to_date = productUpToDate;
                            break;
                        }
                    }
                }
            }
            catch
            {
                is_up_to_date = false;
            }
            return is_up_to_date;
        }

        /// <summary>
        /// Vista or later: root\SecurityCenter2, whose AntivirusProduct has no companyName, onAccessScanningEnabled or
        /// productUptoDate, but a displayName and a productState
        /// </summary>
        private static bool IsSecurityCenter2
        {
            // getWMIAntivirusInfo picks the namespace with the same version test, which keeps the
            // namespace and the property names in step.
            get { return Environment.OSVersion.Version.Major >= 6; }
        }

        /// <summary>
        /// The productState of root\SecurityCenter2: 0x1000 set while the scanner is on, 0x10 set while the signatures
        /// are out of date
        /// </summary>
        private static uint ProductState(ManagementObject objWMI)
        {
            // Convert.ToUInt32 turns a null value into 0, which reads as not scanning and up to
            // date.
            return Convert.ToUInt32(objWMI.Properties["productState"].Value);
        }

        private static bool IsScanning(ManagementObject objWMI)
        {
            return IsSecurityCenter2 ? (ProductState(objWMI) & 0x1000) != 0 : (bool)objWMI.Properties["onAccessScanningEnabled"].Value;
        }

        /// <summary>
        /// Builds a path such as \\PC01\root\SecurityCenter2 for the local machine. If building or
        /// running the search throws, the message is written to the console and null is returned,
        /// and each caller turns that into false.
        /// </summary>
        private static ManagementObjectCollection getWMIAntivirusInfo()
        {
            String scopePath = "\\\\" + Environment.MachineName;
            // Vista or windows 7 support WMI with root\SecurityCenter2
            
            if (Environment.OSVersion.Version.Major >= 6)
            {
                scopePath += "\\root\\SecurityCenter2";
            }
            else
            {
                scopePath += "\\root\\SecurityCenter";
            }
            try
            {
                ManagementObjectSearcher query = new ManagementObjectSearcher(scopePath, "SELECT * FROM AntivirusProduct");

                return query.Get();
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
            }
            return null;
        }

    }
}
