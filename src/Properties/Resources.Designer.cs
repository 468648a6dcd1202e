namespace EvnoTec.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EvnoTec.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ACTION_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("ACTION_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string ANTIVIRUS_INSTALLED {
            get {
                return ResourceManager.GetString("ANTIVIRUS_INSTALLED", resourceCulture);
            }
        }
        
        public static string ANTIVIRUS_IS_MCAFEE {
            get {
                return ResourceManager.GetString("ANTIVIRUS_IS_MCAFEE", resourceCulture);
            }
        }
        
        public static string ANTIVIRUS_RUNNING {
            get {
                return ResourceManager.GetString("ANTIVIRUS_RUNNING", resourceCulture);
            }
        }
        
        public static string ANTIVIRUS_UP_TO_DATE {
            get {
                return ResourceManager.GetString("ANTIVIRUS_UP_TO_DATE", resourceCulture);
            }
        }
        
        public static string BACKUP_DB_FAILED {
            get {
                return ResourceManager.GetString("BACKUP_DB_FAILED", resourceCulture);
            }
        }
        
        public static string BACKUP_FILE_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("BACKUP_FILE_DIALOG_TITLE", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap Base {
            get {
                object obj = ResourceManager.GetObject("Base", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string CENTRAL_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("CENTRAL_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string CENTRAL_SYSTEM_DATA_UPLOAD_FAILED {
            get {
                return ResourceManager.GetString("CENTRAL_SYSTEM_DATA_UPLOAD_FAILED", resourceCulture);
            }
        }
        
        public static string CENTRAL_SYSTEM_DATA_UPLOAD_FINISHED {
            get {
                return ResourceManager.GetString("CENTRAL_SYSTEM_DATA_UPLOAD_FINISHED", resourceCulture);
            }
        }
        
        public static string CUSTOMIZE_TIME_PERIOD {
            get {
                return ResourceManager.GetString("CUSTOMIZE_TIME_PERIOD", resourceCulture);
            }
        }
        
        public static string DATA_XML_PREFIX {
            get {
                return ResourceManager.GetString("DATA_XML_PREFIX", resourceCulture);
            }
        }
        
        public static string DBSIZE_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("DBSIZE_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string DEFAULT_DB_BACKUP_FILEPATH {
            get {
                return ResourceManager.GetString("DEFAULT_DB_BACKUP_FILEPATH", resourceCulture);
            }
        }
        
        public static string DEFAULT_DB_RESTORE_FILEPATH {
            get {
                return ResourceManager.GetString("DEFAULT_DB_RESTORE_FILEPATH", resourceCulture);
            }
        }
        
        public static string DEFAULT_REPORT_FILEPATH {
            get {
                return ResourceManager.GetString("DEFAULT_REPORT_FILEPATH", resourceCulture);
            }
        }
        
        public static string DEFAULT_SITENAME {
            get {
                return ResourceManager.GetString("DEFAULT_SITENAME", resourceCulture);
            }
        }
        
        public static string DUP_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("DUP_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string DUPLICATE_NODE_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("DUPLICATE_NODE_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string DUPLICATE_RWAL_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("DUPLICATE_RWAL_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string EMPTY_FILEPATH_WARNING {
            get {
                return ResourceManager.GetString("EMPTY_FILEPATH_WARNING", resourceCulture);
            }
        }
        
        public static string FAILED_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("FAILED_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string FAILED_ERROR_RATE_COUNT {
            get {
                return ResourceManager.GetString("FAILED_ERROR_RATE_COUNT", resourceCulture);
            }
        }
        
        public static string FAILED_HEALTH_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("FAILED_HEALTH_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string FAILED_OK_RATE_COUNT {
            get {
                return ResourceManager.GetString("FAILED_OK_RATE_COUNT", resourceCulture);
            }
        }
        
        public static string FAILED_PKT_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("FAILED_PKT_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string FAILED_WARNING_RATE_COUNT {
            get {
                return ResourceManager.GetString("FAILED_WARNING_RATE_COUNT", resourceCulture);
            }
        }
        
        public static string FWVERSION_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("FWVERSION_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string FWVERSION_RWAL_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("FWVERSION_RWAL_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string FWVERSION_WPT_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("FWVERSION_WPT_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string SYRARO_SQL_NOT_RUNNING {
            get {
                return ResourceManager.GetString("SYRARO_SQL_NOT_RUNNING", resourceCulture);
            }
        }
        
        public static string HELP_ACTION {
            get {
                return ResourceManager.GetString("HELP_ACTION", resourceCulture);
            }
        }
        
        public static string HELP_BOTTOM {
            get {
                return ResourceManager.GetString("HELP_BOTTOM", resourceCulture);
            }
        }
        
        public static string HELP_HVAC_CALIBRATION {
            get {
                return ResourceManager.GetString("HELP_HVAC_CALIBRATION", resourceCulture);
            }
        }
        
        public static string HELP_HVAC_CALIBRATION_WARNING {
            get {
                return ResourceManager.GetString("HELP_HVAC_CALIBRATION_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_DB {
            get {
                return ResourceManager.GetString("HELP_INSTALL_DB", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_DB_ERROR {
            get {
                return ResourceManager.GetString("HELP_INSTALL_DB_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_DB_WARNING {
            get {
                return ResourceManager.GetString("HELP_INSTALL_DB_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_DUP {
            get {
                return ResourceManager.GetString("HELP_INSTALL_DUP", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_DUP_RWAL_ERROR {
            get {
                return ResourceManager.GetString("HELP_INSTALL_DUP_RWAL_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_DUP_WPT_ERROR {
            get {
                return ResourceManager.GetString("HELP_INSTALL_DUP_WPT_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_RWAL {
            get {
                return ResourceManager.GetString("HELP_INSTALL_RWAL", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_RWAL_NONCOMMISSIONED {
            get {
                return ResourceManager.GetString("HELP_INSTALL_RWAL_NONCOMMISSIONED", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_RWAL_OFFLINE {
            get {
                return ResourceManager.GetString("HELP_INSTALL_RWAL_OFFLINE", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_RWAL_OK {
            get {
                return ResourceManager.GetString("HELP_INSTALL_RWAL_OK", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_RWAL_STRANDED {
            get {
                return ResourceManager.GetString("HELP_INSTALL_RWAL_STRANDED", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_RWAL_TOTAL_ERROR {
            get {
                return ResourceManager.GetString("HELP_INSTALL_RWAL_TOTAL_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_WPT {
            get {
                return ResourceManager.GetString("HELP_INSTALL_WPT", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_WPT_NONCOMMISSIONED {
            get {
                return ResourceManager.GetString("HELP_INSTALL_WPT_NONCOMMISSIONED", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_WPT_OFFLINE {
            get {
                return ResourceManager.GetString("HELP_INSTALL_WPT_OFFLINE", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_WPT_OK {
            get {
                return ResourceManager.GetString("HELP_INSTALL_WPT_OK", resourceCulture);
            }
        }
        
        public static string HELP_INSTALL_WPT_STRANDED {
            get {
                return ResourceManager.GetString("HELP_INSTALL_WPT_STRANDED", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_CENTRAL {
            get {
                return ResourceManager.GetString("HELP_SERVER_CENTRAL", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_CENTRAL_WARNING {
            get {
                return ResourceManager.GetString("HELP_SERVER_CENTRAL_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_SERVICE {
            get {
                return ResourceManager.GetString("HELP_SERVER_SERVICE", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_SERVICE_ERROR {
            get {
                return ResourceManager.GetString("HELP_SERVER_SERVICE_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_SERVICE_WARNING {
            get {
                return ResourceManager.GetString("HELP_SERVER_SERVICE_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_SQLIIS {
            get {
                return ResourceManager.GetString("HELP_SERVER_SQLIIS", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_SQLIIS_ERROR {
            get {
                return ResourceManager.GetString("HELP_SERVER_SQLIIS_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_SQLIIS_WARNING {
            get {
                return ResourceManager.GetString("HELP_SERVER_SQLIIS_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_TASK {
            get {
                return ResourceManager.GetString("HELP_SERVER_TASK", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_TASK_ERROR {
            get {
                return ResourceManager.GetString("HELP_SERVER_TASK_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SERVER_TASK_WARNING {
            get {
                return ResourceManager.GetString("HELP_SERVER_TASK_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_FW {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_FW", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHFAILURE {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHFAILURE", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHFAILURE_ERROR {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHFAILURE_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHFAILURE_WARNING {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHFAILURE_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHHOP {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHHOP", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHHOP_ERROR {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHHOP_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHHOP_WARNING {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHHOP_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHWPT {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHWPT", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHWPT_SYRARO_ERROR {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHWPT_SYRARO_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHWPT_HUSB_ERROR {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHWPT_HUSB_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHWPT_HUSB_WARNING {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHWPT_HUSB_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHWPT_RWAL_ERROR {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHWPT_RWAL_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_HIGHWPT_RWAL_WARNING {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_HIGHWPT_RWAL_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_RSSI {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_RSSI", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_RSSI_ERROR {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_RSSI_ERROR", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_RSSI_WARNING {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_RSSI_WARNING", resourceCulture);
            }
        }
        
        public static string HELP_SYSTEM_SW {
            get {
                return ResourceManager.GetString("HELP_SYSTEM_SW", resourceCulture);
            }
        }
        
        public static string HELP_WIRELESS {
            get {
                return ResourceManager.GetString("HELP_WIRELESS", resourceCulture);
            }
        }
        
        public static string HIGHHOP_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("HIGHHOP_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string HIGHHOP_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("HIGHHOP_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string HIGHWPT_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("HIGHWPT_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap HUSB {
            get {
                object obj = ResourceManager.GetObject("HUSB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap HUSB30 {
            get {
                object obj = ResourceManager.GetObject("HUSB30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap LSBase {
            get {
                object obj = ResourceManager.GetObject("LSBase", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string MAIN_LABEL_MESSAGE_ERROR_ONLY {
            get {
                return ResourceManager.GetString("MAIN_LABEL_MESSAGE_ERROR_ONLY", resourceCulture);
            }
        }
        
        public static string MAIN_LABEL_MESSAGE_ERROR_WARNING {
            get {
                return ResourceManager.GetString("MAIN_LABEL_MESSAGE_ERROR_WARNING", resourceCulture);
            }
        }
        
        public static string MAIN_LABEL_MESSAGE_INIT {
            get {
                return ResourceManager.GetString("MAIN_LABEL_MESSAGE_INIT", resourceCulture);
            }
        }
        
        public static string MAIN_LABEL_MESSAGE_OK {
            get {
                return ResourceManager.GetString("MAIN_LABEL_MESSAGE_OK", resourceCulture);
            }
        }
        
        public static string MAIN_LABEL_MESSAGE_RUNNING {
            get {
                return ResourceManager.GetString("MAIN_LABEL_MESSAGE_RUNNING", resourceCulture);
            }
        }
        
        public static string MAIN_LABEL_MESSAGE_WARNING_ONLY {
            get {
                return ResourceManager.GetString("MAIN_LABEL_MESSAGE_WARNING_ONLY", resourceCulture);
            }
        }

        public static string MAIN_LABEL_MESSAGE_WARNING_REVIEW {
            get {
                return ResourceManager.GetString("MAIN_LABEL_MESSAGE_WARNING_REVIEW", resourceCulture);
            }
        }
        
        public static string NO_FILENAME_WARNING {
            get {
                return ResourceManager.GetString("NO_FILENAME_WARNING", resourceCulture);
            }
        }
        
        public static string NO_FOLDERNAME_WARNING {
            get {
                return ResourceManager.GetString("NO_FOLDERNAME_WARNING", resourceCulture);
            }
        }
        
        public static string NODECAL_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("NODECAL_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string NONCALBRATED_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("NONCALBRATED_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string REMOTE_DESKTOP_WARNING {
            get {
                return ResourceManager.GetString("REMOTE_DESKTOP_WARNING", resourceCulture);
            }
        }
        
        public static string REPORT_FILE_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("REPORT_FILE_DIALOG_TITLE", resourceCulture);
            }
        }
        
        public static string REPORT_GENERATION_FAILED {
            get {
                return ResourceManager.GetString("REPORT_GENERATION_FAILED", resourceCulture);
            }
        }
        
        public static string REPORT_PUNCHLIST_XSL_NAME {
            get {
                return ResourceManager.GetString("REPORT_PUNCHLIST_XSL_NAME", resourceCulture);
            }
        }
        
        public static string REPORT_XSL_NAME {
            get {
                return ResourceManager.GetString("REPORT_XSL_NAME", resourceCulture);
            }
        }
        
        public static string RESTORE_DB_FAILED {
            get {
                return ResourceManager.GetString("RESTORE_DB_FAILED", resourceCulture);
            }
        }
        
        public static string RESTORE_DB_WARNING {
            get {
                return ResourceManager.GetString("RESTORE_DB_WARNING", resourceCulture);
            }
        }
        
        public static string RESTORE_FILE_DIALOG_TITLE {
            get {
                return ResourceManager.GetString("RESTORE_FILE_DIALOG_TITLE", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap RWAL {
            get {
                object obj = ResourceManager.GetObject("RWAL", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RWAL_DUP_ID {
            get {
                return ResourceManager.GetString("RWAL_DUP_ID", resourceCulture);
            }
        }
        
        public static string RWAL_DUP_LSB {
            get {
                return ResourceManager.GetString("RWAL_DUP_LSB", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap RWAL30 {
            get {
                object obj = ResourceManager.GetObject("RWAL30", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string RWALTally_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("RWALTally_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string RWALTALLY_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("RWALTALLY_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string SERVICE_ALARM {
            get {
                return ResourceManager.GetString("SERVICE_ALARM", resourceCulture);
            }
        }
        
        public static string SERVICE_BACNET {
            get {
                return ResourceManager.GetString("SERVICE_BACNET", resourceCulture);
            }
        }
        
        public static string SERVICE_BCD {
            get {
                return ResourceManager.GetString("SERVICE_BCD", resourceCulture);
            }
        }
        
        public static string SERVICE_CENTRAL {
            get {
                return ResourceManager.GetString("SERVICE_CENTRAL", resourceCulture);
            }
        }
        
        public static string SERVICE_DATA_COLLECTOR {
            get {
                return ResourceManager.GetString("SERVICE_DATA_COLLECTOR", resourceCulture);
            }
        }
        
        public static string SERVICE_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("SERVICE_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string SERVICE_DIAGNOSTIC {
            get {
                return ResourceManager.GetString("SERVICE_DIAGNOSTIC", resourceCulture);
            }
        }
        
        public static string SERVICE_ERROR {
            get {
                return ResourceManager.GetString("SERVICE_ERROR", resourceCulture);
            }
        }
        
        public static string SERVICE_IIS {
            get {
                return ResourceManager.GetString("SERVICE_IIS", resourceCulture);
            }
        }
        
        public static string SERVICE_PGnE {
            get {
                return ResourceManager.GetString("SERVICE_PGnE", resourceCulture);
            }
        }
        
        public static string SERVICE_SQL {
            get {
                return ResourceManager.GetString("SERVICE_SQL", resourceCulture);
            }
        }
        
        public static string SERVICE_SQL_EXPRESS {
            get {
                return ResourceManager.GetString("SERVICE_SQL_EXPRESS", resourceCulture);
            }
        }
        
        public static string SERVICE_WARNING {
            get {
                return ResourceManager.GetString("SERVICE_WARNING", resourceCulture);
            }
        }
        
        public static string SITENAME_WARNING {
            get {
                return ResourceManager.GetString("SITENAME_WARNING", resourceCulture);
            }
        }
        
        public static string SOFTWARE_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("SOFTWARE_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string SQL_CONNECTION_ERROR {
            get {
                return ResourceManager.GetString("SQL_CONNECTION_ERROR", resourceCulture);
            }
        }
        
        public static string SQL_NO_WPT_DATABASE_ERROR {
            get {
                return ResourceManager.GetString("SQL_NO_WPT_DATABASE_ERROR", resourceCulture);
            }
        }
        
        public static string SQLIIS_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("SQLIIS_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string STAT_MAX {
            get {
                return ResourceManager.GetString("STAT_MAX", resourceCulture);
            }
        }
        
        public static string STAT_MIN {
            get {
                return ResourceManager.GetString("STAT_MIN", resourceCulture);
            }
        }
        
        public static string STATUS_CENTRAL_UPLOAD_FAILURE {
            get {
                return ResourceManager.GetString("STATUS_CENTRAL_UPLOAD_FAILURE", resourceCulture);
            }
        }
        
        public static string STATUS_COMMISSIONED {
            get {
                return ResourceManager.GetString("STATUS_COMMISSIONED", resourceCulture);
            }
        }
        
        public static string STATUS_DB_PERCENTAGE {
            get {
                return ResourceManager.GetString("STATUS_DB_PERCENTAGE", resourceCulture);
            }
        }
        
        public static string STATUS_ERROR {
            get {
                return ResourceManager.GetString("STATUS_ERROR", resourceCulture);
            }
        }
        
        public static string STATUS_FAILED {
            get {
                return ResourceManager.GetString("STATUS_FAILED", resourceCulture);
            }
        }
        
        public static string STATUS_FAILED_PACKET_PERCENTAGE {
            get {
                return ResourceManager.GetString("STATUS_FAILED_PACKET_PERCENTAGE", resourceCulture);
            }
        }
        
        public static string STATUS_HIGHHOP {
            get {
                return ResourceManager.GetString("STATUS_HIGHHOP", resourceCulture);
            }
        }
        
        public static string STATUS_INCORRECT_AUTHORITY {
            get {
                return ResourceManager.GetString("STATUS_INCORRECT_AUTHORITY", resourceCulture);
            }
        }
        
        public static string STATUS_INCORRECT_CONFIG_UPLOAD {
            get {
                return ResourceManager.GetString("STATUS_INCORRECT_CONFIG_UPLOAD", resourceCulture);
            }
        }
        
        public static string STATUS_MISSED_UPLOAD {
            get {
                return ResourceManager.GetString("STATUS_MISSED_UPLOAD", resourceCulture);
            }
        }
        
        public static string STATUS_NEEDATTENTION {
            get {
                return ResourceManager.GetString("STATUS_NEEDATTENTION", resourceCulture);
            }
        }
        
        public static string STATUS_NEVER_UPLOADED {
            get {
                return ResourceManager.GetString("STATUS_NEVER_UPLOADED", resourceCulture);
            }
        }
        
        public static string STATUS_NEVERRUN {
            get {
                return ResourceManager.GetString("STATUS_NEVERRUN", resourceCulture);
            }
        }
        
        public static string STATUS_NO_HOP {
            get {
                return ResourceManager.GetString("STATUS_NO_HOP", resourceCulture);
            }
        }
        
        public static string STATUS_NO_SERVICE {
            get {
                return ResourceManager.GetString("STATUS_NO_SERVICE", resourceCulture);
            }
        }
        
        public static string STATUS_NON_COMMISSIONED {
            get {
                return ResourceManager.GetString("STATUS_NON_COMMISSIONED", resourceCulture);
            }
        }
        
        public static string STATUS_NONE {
            get {
                return ResourceManager.GetString("STATUS_NONE", resourceCulture);
            }
        }
        
        public static string STATUS_NORMAL {
            get {
                return ResourceManager.GetString("STATUS_NORMAL", resourceCulture);
            }
        }
        
        public static string STATUS_NOT_AVAILABLE {
            get {
                return ResourceManager.GetString("STATUS_NOT_AVAILABLE", resourceCulture);
            }
        }
        
        public static string STATUS_NOT_CONNECTED {
            get {
                return ResourceManager.GetString("STATUS_NOT_CONNECTED", resourceCulture);
            }
        }
        
        public static string STATUS_NOTRUNNING {
            get {
                return ResourceManager.GetString("STATUS_NOTRUNNING", resourceCulture);
            }
        }
        
        public static string STATUS_NOTUPLOADED_YET {
            get {
                return ResourceManager.GetString("STATUS_NOTUPLOADED_YET", resourceCulture);
            }
        }
        
        public static string STATUS_OFFLINE {
            get {
                return ResourceManager.GetString("STATUS_OFFLINE", resourceCulture);
            }
        }
        
        public static string STATUS_OK {
            get {
                return ResourceManager.GetString("STATUS_OK", resourceCulture);
            }
        }
        
        public static string STATUS_ONE_SERVICE_RUNNING {
            get {
                return ResourceManager.GetString("STATUS_ONE_SERVICE_RUNNING", resourceCulture);
            }
        }
        
        public static string STATUS_POSSIBLE_DUPLICATE {
            get {
                return ResourceManager.GetString("STATUS_POSSIBLE_DUPLICATE", resourceCulture);
            }
        }
        
        public static string STATUS_REPORTING_INTERVAL {
            get {
                return ResourceManager.GetString("STATUS_REPORTING_INTERVAL", resourceCulture);
            }
        }
        
        public static string STATUS_RUNNING {
            get {
                return ResourceManager.GetString("STATUS_RUNNING", resourceCulture);
            }
        }
        
        public static string STATUS_SERVICES_RUNNING {
            get {
                return ResourceManager.GetString("STATUS_SERVICES_RUNNING", resourceCulture);
            }
        }
        
        public static string STATUS_SQLIIS_CRITERIA {
            get {
                return ResourceManager.GetString("STATUS_SQLIIS_CRITERIA", resourceCulture);
            }
        }
        
        public static string STATUS_STRANDED {
            get {
                return ResourceManager.GetString("STATUS_STRANDED", resourceCulture);
            }
        }
        
        public static string STATUS_SUCCESS {
            get {
                return ResourceManager.GetString("STATUS_SUCCESS", resourceCulture);
            }
        }
        
        public static string STATUS_TASK_CRITRIA {
            get {
                return ResourceManager.GetString("STATUS_TASK_CRITRIA", resourceCulture);
            }
        }
        
        public static string STATUS_TASK_NOTRUN {
            get {
                return ResourceManager.GetString("STATUS_TASK_NOTRUN", resourceCulture);
            }
        }
        
        public static string STATUS_TASK_NOTRUNYET {
            get {
                return ResourceManager.GetString("STATUS_TASK_NOTRUNYET", resourceCulture);
            }
        }
        
        public static string STATUS_TOTAL {
            get {
                return ResourceManager.GetString("STATUS_TOTAL", resourceCulture);
            }
        }
        
        public static string STATUS_UNKNOWN {
            get {
                return ResourceManager.GetString("STATUS_UNKNOWN", resourceCulture);
            }
        }
        
        public static string STATUS_UPLOADED_INTERVAL {
            get {
                return ResourceManager.GetString("STATUS_UPLOADED_INTERVAL", resourceCulture);
            }
        }
        
        public static string STATUS_WARNING {
            get {
                return ResourceManager.GetString("STATUS_WARNING", resourceCulture);
            }
        }
        
        public static string STATUS_WEAK_RSSI_AVG {
            get {
                return ResourceManager.GetString("STATUS_WEAK_RSSI_AVG", resourceCulture);
            }
        }
        
        public static string STATUS_WEAK_RSSI_STD {
            get {
                return ResourceManager.GetString("STATUS_WEAK_RSSI_STD", resourceCulture);
            }
        }
        
        public static string STATUS_WPT_PER_SYRARO {
            get {
                return ResourceManager.GetString("STATUS_WPT_PER_SYRARO", resourceCulture);
            }
        }
        
        public static string STATUS_WPT_PER_HUSB {
            get {
                return ResourceManager.GetString("STATUS_WPT_PER_HUSB", resourceCulture);
            }
        }
        
        public static string STATUS_WPT_PER_RWAL {
            get {
                return ResourceManager.GetString("STATUS_WPT_PER_RWAL", resourceCulture);
            }
        }
        
        public static string STR_DATAXML_LOADING_FAILED {
            get {
                return ResourceManager.GetString("STR_DATAXML_LOADING_FAILED", resourceCulture);
            }
        }
        
        public static string STR_ERRORS {
            get {
                return ResourceManager.GetString("STR_ERRORS", resourceCulture);
            }
        }
        
        public static string STR_SYRARO {
            get {
                return ResourceManager.GetString("STR_SYRARO", resourceCulture);
            }
        }
        
        public static string STR_HUSB {
            get {
                return ResourceManager.GetString("STR_HUSB", resourceCulture);
            }
        }
        
        public static string STR_INVALID_INPUT {
            get {
                return ResourceManager.GetString("STR_INVALID_INPUT", resourceCulture);
            }
        }
        
        public static string STR_INVALID_TIME {
            get {
                return ResourceManager.GetString("STR_INVALID_TIME", resourceCulture);
            }
        }
        
        public static string STR_NO_ERROR_WARNING {
            get {
                return ResourceManager.GetString("STR_NO_ERROR_WARNING", resourceCulture);
            }
        }
        
        public static string STR_NOT_DATAXML {
            get {
                return ResourceManager.GetString("STR_NOT_DATAXML", resourceCulture);
            }
        }
        
        public static string STR_REPORT_GENERATED {
            get {
                return ResourceManager.GetString("STR_REPORT_GENERATED", resourceCulture);
            }
        }
        
        public static string STR_REPORT_GENERATION_FAILED {
            get {
                return ResourceManager.GetString("STR_REPORT_GENERATION_FAILED", resourceCulture);
            }
        }
        
        public static string STR_REVIEW_AFTER {
            get {
                return ResourceManager.GetString("STR_REVIEW_AFTER", resourceCulture);
            }
        }
        
        public static string STR_REVIEW_BEFORE {
            get {
                return ResourceManager.GetString("STR_REVIEW_BEFORE", resourceCulture);
            }
        }
        
        public static string STR_RWAL {
            get {
                return ResourceManager.GetString("STR_RWAL", resourceCulture);
            }
        }
        
        public static string STR_TIME_PERIOD {
            get {
                return ResourceManager.GetString("STR_TIME_PERIOD", resourceCulture);
            }
        }
        
        public static string STR_WAIT_ONCLOSE_MESSAGE {
            get {
                return ResourceManager.GetString("STR_WAIT_ONCLOSE_MESSAGE", resourceCulture);
            }
        }
        
        public static string STR_WARNINGS {
            get {
                return ResourceManager.GetString("STR_WARNINGS", resourceCulture);
            }
        }
        
        public static string STR_WPT {
            get {
                return ResourceManager.GetString("STR_WPT", resourceCulture);
            }
        }
        
        public static string SW_VERSION_WARNING {
            get {
                return ResourceManager.GetString("SW_VERSION_WARNING", resourceCulture);
            }
        }
        
        public static string TASK_CLEANUP {
            get {
                return ResourceManager.GetString("TASK_CLEANUP", resourceCulture);
            }
        }
        
        public static string TASK_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("TASK_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string TASK_RESTART {
            get {
                return ResourceManager.GetString("TASK_RESTART", resourceCulture);
            }
        }
        
        public static string TOOLTIP_DATE_FORMAT {
            get {
                return ResourceManager.GetString("TOOLTIP_DATE_FORMAT", resourceCulture);
            }
        }
        
        public static string TOOLTIP_DB_BACKUP {
            get {
                return ResourceManager.GetString("TOOLTIP_DB_BACKUP", resourceCulture);
            }
        }
        
        public static string TOOLTIP_END_FIELD {
            get {
                return ResourceManager.GetString("TOOLTIP_END_FIELD", resourceCulture);
            }
        }
        
        public static string TOOLTIP_ENDTIME {
            get {
                return ResourceManager.GetString("TOOLTIP_ENDTIME", resourceCulture);
            }
        }
        
        public static string TOOLTIP_ENDTIME_GREATER {
            get {
                return ResourceManager.GetString("TOOLTIP_ENDTIME_GREATER", resourceCulture);
            }
        }
        
        public static string TOOLTIP_NO_MORE_DATA {
            get {
                return ResourceManager.GetString("TOOLTIP_NO_MORE_DATA", resourceCulture);
            }
        }
        
        public static string TOOLTIP_NUMERIC_WARNING {
            get {
                return ResourceManager.GetString("TOOLTIP_NUMERIC_WARNING", resourceCulture);
            }
        }
        
        public static string TOOLTIP_START_TIME {
            get {
                return ResourceManager.GetString("TOOLTIP_START_TIME", resourceCulture);
            }
        }
        
        public static string TOOLTIP_STARTTIME_SMALLER {
            get {
                return ResourceManager.GetString("TOOLTIP_STARTTIME_SMALLER", resourceCulture);
            }
        }
        
        public static string TOTAL_POSSIBLE_PACKET_COUNT {
            get {
                return ResourceManager.GetString("TOTAL_POSSIBLE_PACKET_COUNT", resourceCulture);
            }
        }
        
        public static string WEAKRSSI_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("WEAKRSSI_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string WEAKRSSI_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("WEAKRSSI_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string WIRELESS_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("WIRELESS_DETAIL_TITLE", resourceCulture);
            }
        }
        
        public static string WPT_RESTART_SERVICE_LOG_FILEPATH {
            get {
                return ResourceManager.GetString("WPT_RESTART_SERVICE_LOG_FILEPATH", resourceCulture);
            }
        }
        
        public static string WPT_TASK_RUN_AS {
            get {
                return ResourceManager.GetString("WPT_TASK_RUN_AS", resourceCulture);
            }
        }
        
        public static string WPTTALLY_DETAIL_TABLE_TITLE {
            get {
                return ResourceManager.GetString("WPTTALLY_DETAIL_TABLE_TITLE", resourceCulture);
            }
        }
        
        public static string WPTTALLY_DETAIL_TITLE {
            get {
                return ResourceManager.GetString("WPTTALLY_DETAIL_TITLE", resourceCulture);
            }
        }
    }
}
