using System;
using System.Net;
using System.ServiceModel.Configuration;
using System.Configuration;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using System.IO;
using EvnoTec.Properties;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// Diagnostic class to check for the connectivity with the central 
    /// server from the client machine (gateway or standalone server)
    /// </summary>
    public class CentralServerUploadChecker : BaseDiagnostic
    {
        #region private/protected properties
        /// <summary>
        /// Install folder of the uploader service. GetUploadInterval reads its config file from
        /// here.
        /// </summary>
        private static string CENTRAL_CONFIG_FILE_PATH = @"C:\Program Files\Northwind Controls\WPT_UploadWSClient\";
        private static string CENTRAL_CONFIG_FILE_NAME = @"WPT_WebServiceClient.exe.config";
        private static string UPLOAD_FREQ_KEY = @"ExecutionInterval";
        /// <summary>
        /// The install log of the service lives here. Its last write time is used as the
        /// installation time.
        /// </summary>
        private static string INSTALL_LOG_FILE_PATH = @"C:\Program Files\Northwind Controls\WPT_USBDCService\";
        private static string INSTALL_LOG_FILE_NAME = @"WPT_USBDCService.InstallLog";
        /// <summary>
        /// Default endpoint for the connectivity probe. CheckConnection replaces it with the first
        /// endpoint in this application's system.serviceModel/client section when that section
        /// exists.
        /// </summary>
        public static string CENTRAL_UPLOAD_URL = @"http://www.upload.example/WPTWebService/UploadService.asmx";
        /// <summary>
        /// Set only by Run: true after CheckConnection succeeded, false otherwise. IsConnected
        /// returns it.
        /// </summary>
        private bool bCentralConnected;


        #endregion

        #region Constructor region

        public CentralServerUploadChecker()
        {
        }

        public CentralServerUploadChecker(BaseDiagnostic parent)
            : base(parent) { }
        #endregion


        #region Functions
        /// <summary>
        /// Build the diagnostic criteria/summary data...
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
            // The criterion is registered with threshold "0", but Run and MakeVerdict set the
            // result and summary directly and never call ApplyCriteria.
            warningCriteria[Resources.STATUS_CENTRAL_UPLOAD_FAILURE] = "0";
        }

        /// <summary>
        /// returns the local connectivity flag
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            return bCentralConnected;
        }

        /// <summary>
        /// Returns the diagnostic message....
        /// </summary>
        /// <returns></returns>
        public string GetDataString()
        {
            return DiagnosticSummary;
        }

        /// <summary>
        /// Checks the connectivity for the central server
        /// </summary>
        /// <returns>true if the central sever can be reachable</returns>
        public bool CheckConnection()
        {
            bool bResult = false;
            try
            {
                // get the connection url from "system.serviceModel/client" section
                Uri uriConnect = new Uri(CENTRAL_UPLOAD_URL);
                // The section comes from this application's own config, not the uploader's. Only
                // the first endpoint's address is used, and the loop breaks after it.
                ClientSection clientSection = ConfigurationManager.GetSection("system.serviceModel/client") as ClientSection;
                // without that section, the default url
                ChannelEndpointElementCollection channelElements = clientSection == null ? new ChannelEndpointElementCollection()
                    : clientSection.ElementInformation.Properties[string.Empty].Value as ChannelEndpointElementCollection;
                foreach (ChannelEndpointElement channelElement in channelElements)
                {
                    uriConnect = channelElement.Address;
                    break;
                }

                HttpWebRequest webreq = WebRequest.Create(uriConnect) as HttpWebRequest;
                // 10000 ms = 10 s, so an unreachable server delays the check by about that long at
                // most.
                webreq.Timeout = 10000;
                HttpWebResponse webrsp = webreq.GetResponse() as HttpWebResponse;
                // Only HTTP 200 counts as connected. Error statuses make GetResponse throw, and
                // the catch below turns that into false.
                if (webrsp != null && webrsp.StatusCode == HttpStatusCode.OK)
                {
                    bResult = true;
                }
                else
                {
                    bResult = false;
                }
                // free the connection for the next check
                webrsp.Close();
            }
            catch
            {
                // no error handling, to keep the GUI app interactive
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Get the upload interval configured in the uploader service config
        /// </summary>
        /// <returns></returns>
        private int GetUploadInterval()
        {
            // The result is in seconds. 0 stands for "no usable interval": a missing file, a
            // missing key, an unparsable value or any exception all end here as 0.
            int interval = 0;

            try
            {
                ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
                configMap.ExeConfigFilename = Path.Combine(CENTRAL_CONFIG_FILE_PATH, CENTRAL_CONFIG_FILE_NAME);

                Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
                // Settings[...] yields null for a missing key, so .Value throws and the catch
                // returns 0.
                string sInterval = config.AppSettings.Settings[UPLOAD_FREQ_KEY].Value;

                // Integer division truncates, e.g. 90000 ms -> 90 s. Any value under 1000 ms
                // becomes 0 and is treated like an unset interval.
                bool bRes = int.TryParse(sInterval, out interval);
                if (bRes == true)
                {
                    // current PC wants seconds, config is in ms
                    interval = interval / 1000;
                }
                else
                {
                    interval = 0;
                }
            }
            catch
            {
                // no error handling by design
                interval = 0;
            }

            return interval;
        }

        /// <summary>
        /// Gets the installation time
        /// </summary>
        /// <returns></returns>
        public static DateTime GetInstallationTime()
        {
            // DateTime.MinValue is the "unknown install time" sentinel that MakeVerdict tests for.
            DateTime dtInstall = DateTime.MinValue;

            try
            {
                // LastWriteTime is local time. MakeVerdict compares it with DateTime.Now, so both
                // sides are local.
                FileInfo file = new FileInfo(Path.Combine(INSTALL_LOG_FILE_PATH, INSTALL_LOG_FILE_NAME));
                if (file.Exists == true)
                    dtInstall = file.LastWriteTime;
                else
                    dtInstall = DateTime.MinValue;
            }
            catch
            {
                // no error handling by design
                dtInstall = DateTime.MinValue;
            }

            return dtInstall;
        }

        /// <summary>
        /// Return the latest upload time
        /// </summary>
        /// <returns></returns>
        private DateTime GetLastUploadTime()
        {
            // DateTime.MinValue is the "never uploaded" sentinel. Any failure reading MainInfo
            // also yields it.
            DateTime dtUpload = DateTime.MinValue;

            try
            {
                MainInfo info = null;
                DataAccessProviderFactory factory = new DataAccessProviderFactory();
                using (IDataContext ctx = factory.GetDataContext())
                {
                    info = ctx.GetData<MainInfo>();
                }
                dtUpload = info.LastUploadedTime;

            }
            catch
            {
                // no error handling by design
                dtUpload = DateTime.MinValue;
            }

            return dtUpload;
        }

        public override Diagnostic_Result Run()
        {
            // Interval, install time and upload time are read only when the server answers.
            // Otherwise the result is a not-connected warning, whatever the upload history.
            if (CheckConnection() == true)
            {
                bCentralConnected = true;

                // get the upload interval
                int iUploadInterval = GetUploadInterval();

                // get the timestamp for the latest install
                DateTime dtInstallation = GetInstallationTime();

                // get the timestamp for the latest upload
                DateTime dtLatestUpload = GetLastUploadTime();

                // process the data...
                MakeVerdict(iUploadInterval, dtInstallation, dtLatestUpload);
            }
            else
            {
                diagnosticResult = Diagnostic_Result.Warning;
                diagnosticSummary = Resources.STATUS_NOT_CONNECTED;
                bCentralConnected = false;
            }

            // Notify the parent about the diagnostic results...
            if (parentDiagnostic != null)
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            return diagnosticResult;
        }

        /// <summary>
        /// Check for the latest upload times and marks the diagnostic accordingly
        /// </summary>
        /// <param name="intervalInSeconds"></param>
        /// <param name="installTime"></param>
        /// <param name="uploadTime"></param>
        private void MakeVerdict(int intervalInSeconds, DateTime installTime, DateTime uploadTime)
        {
            // Defaults are set first, so every path that leaves without its own assignment still
            // ends as warning/unknown.
            diagnosticResult = Diagnostic_Result.Warning;
            diagnosticSummary = Resources.STATUS_UNKNOWN;

            // this site probably never uploaded to central server
            if (uploadTime == DateTime.MinValue)
            {
                // and probably has no upload interval set
                if (intervalInSeconds == 0)
                {
                    // NO install detail, probably alien installation - force upgrade...
                    if (installTime == DateTime.MinValue)
                    {
                        diagnosticResult = Diagnostic_Result.Warning;
                        diagnosticSummary = Resources.STATUS_UNKNOWN;
                        return;
                    }
                    else
                    {
                        diagnosticResult = Diagnostic_Result.Warning;
                        diagnosticSummary = Resources.STATUS_INCORRECT_CONFIG_UPLOAD;
                        return;
                    }
                }
                // or will have upload interval set, but not enough time has been passed
                else
                {
                    // NO install detail, probably alien installation - force upgrade...
                    if (installTime == DateTime.MinValue)
                    {
                        diagnosticResult = Diagnostic_Result.Warning;
                        diagnosticSummary = Resources.STATUS_UNKNOWN;
                        return;
                    }
                    // Update after installation...
                    else
                    {
                        // Example: interval 3600 s and installed 20 min ago gives 1200 < 3600,
                        // "not uploaded yet". Installed 2 h ago gives 7200, "never uploaded".
                        TimeSpan tsPassedTime = DateTime.Now - installTime;
                        if (tsPassedTime.TotalSeconds < intervalInSeconds)
                        {
                            diagnosticResult = Diagnostic_Result.Warning;
                            diagnosticSummary = Resources.STATUS_NOTUPLOADED_YET;
                            return;
                        }
                        else
                        {
                            diagnosticResult = Diagnostic_Result.Warning;
                            diagnosticSummary = Resources.STATUS_NEVER_UPLOADED;
                            return;
                        }
                    }
                }
            }
            // this site already uploaded data to CS
            else
            {
                // Converts the interval for the summary, e.g. 5400 s -> 1.5 hours.
                double hourInterval = (double)intervalInSeconds / 3600;

                // this site has upload failed....
                if (intervalInSeconds == 0)
                {
                    diagnosticResult = Diagnostic_Result.Warning;
                    // "no" fills the interval slot of the format. Replace then changes every
                    // "hour" in the formatted text.
                    diagnosticSummary = string.Format(Resources.STATUS_UPLOADED_INTERVAL, uploadTime.ToString(), "no");
                    diagnosticSummary = diagnosticSummary.Replace("hour", "upload");
                    return;
                }
                // this site has missed subsequent uploads
                else
                {
                    // OK is the default here. It is downgraded only when more than one interval
                    // has passed since the last upload.
                    diagnosticResult = Diagnostic_Result.OK;
                    diagnosticSummary = string.Format(Resources.STATUS_UPLOADED_INTERVAL, uploadTime.ToString(), hourInterval);
                    // Example: interval 3600 s, last upload 90 min ago gives 5400 > 3600, so a
                    // warning with the missed-upload text appended to the summary.
                    if ((DateTime.Now - uploadTime).TotalSeconds > intervalInSeconds)
                    {
                        diagnosticResult = Diagnostic_Result.Warning;
                        diagnosticSummary += Resources.STATUS_MISSED_UPLOAD;
                    }
                    return;
                }
            }
        }

        #endregion

    }
}
