/*
 * Collects a MainInfo snapshot: site id, site name and last upload time from the data context,
 * plus a server software version and a hub firmware version read from the local machine.
 * RetrieveData runs these steps in that order on the single MainInfo object created by the
 * constructor, so every call refreshes and returns that same instance. The machine lookups run
 * only when the instance was built with isOnSYRARO set to true; the parameterless constructor
 * leaves it false, and both versions then come back as the unknown status. The lookups
 * RetrieveData uses catch their own failures and fall back to a status string instead of throwing.
 */
using System.Management;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.Properties;
using System.IO;

using System.Configuration;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class MainInfoRetriever
    {
        #region Fields

        /// <summary>
        /// Because RetrieveData mutates and returns this one object, callers holding an earlier
        /// result see later refreshes.
        /// </summary>
        private readonly MainInfo mainInfo;
        
        //Server Version Variables
        public static string SERVER_VERSION_FILE_PATH = "C:\\inetpub\\wwwroot\\WPTWebApp\\";
        /// <summary>
        /// Both file names are looked up under SERVER_VERSION_FILE_PATH, which is public and not
        /// readonly, so other code can repoint it; the web.config file is tried first.
        /// </summary>
        public static string SERVER_VERSION_FILE_NAME_NEW = "web.config";
        private static string SERVER_VERSION_FILE_NAME_OLD = "Default.aspx";
        private static string SERVER_VERSION_KEY_NEW = "ServerSoftwareVersion";

        /// <summary>
        /// These resource strings are read once, when the class is first used.
        /// </summary>
        private static string STR_DEFAULT = Resources.STATUS_UNKNOWN;
        private static string STR_NOT_CONNECT = Resources.STATUS_NOT_CONNECTED;

        /// <summary>
        /// False unless the second constructor sets it; it gates both machine-level version
        /// lookups.
        /// </summary>
        private bool IsOnSYRARO;

        #endregion

        #region Constructors

        public MainInfoRetriever() {
            mainInfo = new MainInfo();
        }
        public MainInfoRetriever(bool isOnSYRARO) {
            mainInfo = new MainInfo();
            IsOnSYRARO = isOnSYRARO;
        }
        #endregion

        #region Public Members

        /// <summary>
        /// The database step's success flag is ignored; on failure the site fields keep whatever
        /// mainInfo held before.
        /// </summary>
        public MainInfo RetrieveData() {
            //Retrieve data from database first
            this.RetrieveDataFromDatabase();

            //Get Server software version number
            this.mainInfo.ServerVersion = GetServerVersion();

            //Get HUB Firmware version
            this.mainInfo.HubVersion = GetHUBVersion();

            return mainInfo;
        }



        /// <summary>
        /// Get current server version
        /// </summary> 
        public string GetServerVersion()
        {
            string _serverVersion = string.Empty;
            string[] _serVersions = null;
            if (!IsOnSYRARO)
            {
                _serverVersion = STR_DEFAULT;
            }
            else
            {
                //First, try to get from the new version
                try
                {
                    ExeConfigurationFileMap configMap = new ExeConfigurationFileMap();
                    configMap.ExeConfigFilename = Path.Combine(MainInfoRetriever.SERVER_VERSION_FILE_PATH, MainInfoRetriever.SERVER_VERSION_FILE_NAME_NEW);
                    Configuration config = ConfigurationManager.OpenMappedExeConfiguration(configMap, ConfigurationUserLevel.None);
                    _serVersions = config.AppSettings.Settings[MainInfoRetriever.SERVER_VERSION_KEY_NEW].Value.Split('.');
                    _serverVersion = _serVersions[0] + "." + _serVersions[1] + "." + _serVersions[2];
                }
                catch
                {
                    //If reading from web.config file fails, try to get from the old version
                    try
                    {
                        // Only the first line of Default.aspx is read; the version must follow
                        // "WPT Web Application" within the next 20 characters, after a hyphen.
                        StreamReader objSteamReader = File.OpenText(Path.Combine(MainInfoRetriever.SERVER_VERSION_FILE_PATH, MainInfoRetriever.SERVER_VERSION_FILE_NAME_OLD));
                        using (objSteamReader)
                        {
                            string strLine = objSteamReader.ReadLine();
                            string strSearch = "WPT Web Application";
                            strLine = strLine.Substring(strLine.IndexOf(strSearch) + strSearch.Length, 20).ToLower();
                            string _temp = strLine.Split('-')[1].Trim();
                            _serVersions = _temp.Split('.');
                            _serverVersion = _serVersions[0] + "." + _serVersions[1] + "." + _serVersions[2];
                        }
                    }
                    catch
                    {
                        _serverVersion = STR_DEFAULT;
                    }
                }
            }
            return _serverVersion;
        }

        /// <summary>
        /// Get current hub version
        /// </summary> 
        public string GetHUBVersion()
        {
            string _hubVersion = string.Empty;

            if (!IsOnSYRARO)
            {
                _hubVersion = STR_DEFAULT;
            }
            else
            {
                // The verbatim string keeps both backslashes, which WQL reads as one escaped
                // backslash in the LIKE pattern.
                _hubVersion = GetFirmwareVersion(@"USB\\VID_04B4");
                // A revision of "00.00" is treated as no version and reported as unknown.
                if (_hubVersion == "00.00")
                {
                    _hubVersion = STR_DEFAULT;
                }
                //add v prefix
                if(_hubVersion.Contains("."))
                    _hubVersion = "v" + _hubVersion;
            }

            return _hubVersion;
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Returns true only when the record was read and copied; a null record or any data-access
        /// error is caught, gives false and leaves mainInfo unchanged.
        /// </summary>
        private bool RetrieveDataFromDatabase() {
            bool isSuccess = false;
            try {
                MainInfo tmpMainInfo = null;
                DataAccessProviderFactory provider = new DataAccessProviderFactory();
                using (IDataContext context = provider.GetDataContext()) {
                    tmpMainInfo = context.GetData<MainInfo>();
                }
                isSuccess = true;
                this.mainInfo.SiteID = tmpMainInfo.SiteID;
                this.mainInfo.SiteName = tmpMainInfo.SiteName;
                this.mainInfo.LastUploadedTime = tmpMainInfo.LastUploadedTime;
            }
            catch {
                isSuccess = false;
            }

            return isSuccess;
        }


        /// <summary>
        /// Retrieve the firmware revision of a device
        /// </summary>
        /// <param name="filter">The filter pattern</param>
        /// <returns>The firmware revision of the device</returns>
        private string GetFirmwareVersion(string filter)
        {
            string _info = STR_DEFAULT;

            try
            {
                // Queries the root\WMI namespace for firmware-revision instances whose
                // InstanceName starts with the filter. If several match, the last one enumerated
                // wins, and no match gives the not-connected status.
                string query = "select * from MSDeviceUI_FirmwareRevision where InstanceName Like \"" + filter + "%\" ";

                //Added 1-5-2013, to support Windows 8
                ManagementObjectSearcher _searcher = new ManagementObjectSearcher("root\\WMI", query);

                bool _found = false;
                foreach (ManagementObject _queryObj in _searcher.Get())
                {
                    _info = _queryObj["FirmwareRevision"].ToString();
                    _found = true;
                }
                if (!_found)
                {
                    _info = STR_NOT_CONNECT;
                }
            }
            catch
            {
                // Any WMI failure, including a missing FirmwareRevision value, gives the unknown
                // status rather than not-connected.
                _info = STR_DEFAULT;
            }

            return _info;
        }

        /// <summary>
        /// Reads the first HardwareID of each instance of class key whose objectName starts with
        /// filter, and formats the four characters after "REV_" as two pairs: "...&amp;REV_0123"
        /// gives "REV_0123", then "0123", then "01.23". The last matching instance wins, and a
        /// missing REV marker or a short id falls back to unknown.
        /// </summary>
        private string GetSystemInfo(string key, string objectName, string filter)
        {
            string query = "select * from " + key + " where " + objectName + " Like \"" + filter + "%\" ";
            // The searcher is built outside the try and uses the default WMI namespace.
            ManagementObjectSearcher _searcher = new ManagementObjectSearcher(query);
            string _info = STR_DEFAULT;

            try
            {
                foreach (ManagementObject _queryObj in _searcher.Get())
                {
                    string[] _temp;
                    _temp = (string[])_queryObj["HardwareID"];
                    _info = _temp[0].Substring(_temp[0].LastIndexOf("REV"), 8);
                    _info = _info.Split('_')[1];
                    _info = _info.Substring(0, 2) + "." + _info.Substring(2, 2);
                }
            }
            catch
            {
                _info = STR_DEFAULT;
            }
            return _info;
        }

        /// <summary>
        /// Scans every instance of class key and returns the first non-empty value of property
        /// objectName as text; if no instance has one, the unknown status is returned.
        /// </summary>
        private string GetSystemInfo(string key, string objectName)
        {
            ManagementObjectSearcher _searcher = new ManagementObjectSearcher("select * from " + key);
            string _info = STR_DEFAULT;
            string buff1;
            ushort buff2;
            try
            {
                bool _found = false;
                foreach (ManagementObject _queryObj in _searcher.Get())
                {
                    //If the properties count is very low then no need to loop trough the properties
                    if (_queryObj.Properties.Count <= 0)
                    {
                        _info = _queryObj["Name"].ToString();
                        return _info;
                    }
                    // A null or empty value only skips to the next property, so the scan moves on
                    // to the next instance.
                    foreach (PropertyData _propObj in _queryObj.Properties)
                    {
                        //Try to find the inspected object
                        if (_propObj.Name == objectName)
                        {
                            //Make sure the value is not null
                            if (_propObj.Value == null)
                            {
                                continue;
                            }

                            if (_propObj.Value.ToString() == "")
                            {
                                continue;
                            }

                            //This code block will convert different types of property values to string
                            if (_propObj.Value != null && _propObj.Value.ToString() != "")
                            {
                                switch (_propObj.Value.GetType().ToString())
                                {
                                    // Array values get a trailing space after each item, so
                                    // {"a","b"} gives "a b " and {3,7} gives "3 7 "; other types
                                    // use ToString.
                                    case ("System.String[]"):
                                        string[] propArray = (string[])_propObj.Value;
                                        _info = "";
                                        foreach (string tmpbuff1 in propArray)
                                        {
                                            buff1 = tmpbuff1;
                                            _info = _info + buff1 + " ";
                                        }
                                        break;
                                    case ("System.UInt16[]"):
                                        ushort[] propArray1 = (ushort[])_propObj.Value;
                                        _info = "";
                                        foreach (ushort tmpbuff2 in propArray1)
                                        {
                                            buff2 = tmpbuff2;
                                            _info = _info + buff2 + " ";
                                        }
                                        break;
                                    default:
                                        _info = _propObj.Value.ToString();
                                        break;
                                }
                            }

                            _found = true;
                            // Stops at the first usable value; the outer check below then leaves
                            // the instance loop as well.
                            break;
                        }
                    }
                    if (_found)
                    {
                        break;
                    }
                }
            }
            catch
            {
                _info = STR_DEFAULT;
            }
            return _info;
        }

 

        /// <summary>
        /// Works like the two-argument GetSystemInfo, but accepts a value only when its trimmed
        /// text contains matchKey, so it returns the first instance whose objectName value matches.
        /// </summary>
        private string GetSystemInfoMatchingKey(string key, string objectName, string matchKey)
        {
            ManagementObjectSearcher _searcher = new ManagementObjectSearcher("select * from " + key);
            string _info = STR_DEFAULT;
            string buff1;
            ushort buff2;
            try
            {
                bool _found = false;
                foreach (ManagementObject _queryObj in _searcher.Get())
                {
                    //If the properties count is very low then no need to loop trough the properties
                    if (_queryObj.Properties.Count <= 0)
                    {
                        _info = _queryObj["Name"].ToString();
                        return _info;
                    }
                    foreach (PropertyData _propObj in _queryObj.Properties)
                    {
                        //Try to find the inspected object
                        if (_propObj.Name == objectName)
                        {
                            //Make sure the value is not null
                            if (_propObj.Value == null)
                            {
                                continue;
                            }

                            if (_propObj.Value.ToString() == "")
                            {
                                continue;
                            }

                            //This code block will convert different types of property values to string
                            if (_propObj.Value != null && _propObj.Value.ToString() != "")
                            {
                                switch (_propObj.Value.GetType().ToString())
                                {
                                    case ("System.String[]"):
                                        string[] propArray = (string[])_propObj.Value;
                                        _info = "";
                                        foreach (string tmpbuff1 in propArray)
                                        {
                                            buff1 = tmpbuff1;
                                            _info = _info + buff1 + " ";
                                        }
                                        break;
                                    case ("System.UInt16[]"):
                                        ushort[] propArray1 = (ushort[])_propObj.Value;
                                        _info = "";
                                        foreach (ushort tmpbuff2 in propArray1)
                                        {
                                            buff2 = tmpbuff2;
                                            _info = _info + buff2 + " ";
                                        }
                                        break;
                                    default:
                                        _info = _propObj.Value.ToString();
                                        break;
                                }
                            }

                            // Non-matching values still overwrite _info while scanning, which is
                            // why the not-found case below resets it to the unknown status.
                            if (_info.Trim().Contains(matchKey))
                            {
                                _found = true;
                                break;
                            }
                        }
                    }
                    if (_found)
                    {
                        break;
                    }
                }
                if (!_found)
                {
                    _info = STR_DEFAULT;
                }
            }
            catch
            {
                _info = STR_DEFAULT;
            }
            return _info;
        }
        #endregion
    }
}
