namespace EvnoTec.Properties {
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("24")]
        public int AnalysisTimeRange_Hours {
            get {
                return ((int)(this["AnalysisTimeRange_Hours"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool TemperatureUnit_Fahrenheit {
            get {
                return ((bool)(this["TemperatureUnit_Fahrenheit"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.1.0")]
        public string Least_Supported_SW_Version {
            get {
                return ((string)(this["Least_Supported_SW_Version"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("06/01/2013;V1.1.3")]
        public string LatestSYRARO_SW {
            get {
                return ((string)(this["LatestSYRARO_SW"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("75")]
        public string Database_WarningCriteia {
            get {
                return ((string)(this["Database_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("90")]
        public string Database_ErrorCriteia {
            get {
                return ((string)(this["Database_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string WPT_NonCommissioned_WarningCriteia {
            get {
                return ((string)(this["WPT_NonCommissioned_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string WPT_NonCommissioned_ErrorCriteia {
            get {
                return ((string)(this["WPT_NonCommissioned_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string WPT_Offline_ErrorCriteia {
            get {
                return ((string)(this["WPT_Offline_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string WPT_Stranded_ErrorCriteia {
            get {
                return ((string)(this["WPT_Stranded_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string RWAL_NonCommissioned_WarningCriteia {
            get {
                return ((string)(this["RWAL_NonCommissioned_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public string RWAL_NonCommissioned_ErrorCriteia {
            get {
                return ((string)(this["RWAL_NonCommissioned_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string RWAL_Offline_ErrorCriteia {
            get {
                return ((string)(this["RWAL_Offline_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string RWAL_Stranded_ErrorCriteia {
            get {
                return ((string)(this["RWAL_Stranded_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("16")]
        public string RWAL_Total_ErrorCriteia {
            get {
                return ((string)(this["RWAL_Total_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4")]
        public string HighHop_WarningCriteia {
            get {
                return ((string)(this["HighHop_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("6")]
        public string HighHop_ErrorCriteia {
            get {
                return ((string)(this["HighHop_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("40")]
        public string HighWPT_RWAL_WarningCriteia {
            get {
                return ((string)(this["HighWPT_RWAL_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public string HighWPT_RWAL_ErrorCriteia {
            get {
                return ((string)(this["HighWPT_RWAL_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1000")]
        public string HighWPT_SYRARO_ErrorCriteia {
            get {
                return ((string)(this["HighWPT_SYRARO_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string FailedPacket_WarningCriteia {
            get {
                return ((string)(this["FailedPacket_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("25")]
        public string FailedPacket_ErrorCriteia {
            get {
                return ((string)(this["FailedPacket_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public string WeakRSSI_STD_WarningCriteia {
            get {
                return ((string)(this["WeakRSSI_STD_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.0")]
        public string WeakRSSI_AVG_ErrorCriteia {
            get {
                return ((string)(this["WeakRSSI_AVG_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1024;80")]
        public string SQLIIS_MemoryMB_CPUPercentage_WarningCriteia {
            get {
                return ((string)(this["SQLIIS_MemoryMB_CPUPercentage_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("WPT_USBDCService;WPT_DiagnosticService;WPT_BackChannelDataService;WPT_AlarmNotificationService")]
        public string WPTServices_ErrorCriteia {
            get {
                return ((string)(this["WPTServices_ErrorCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Antivirus Installed")]
        public string WPTServices_WarningCriteia {
            get {
                return ((string)(this["WPTServices_WarningCriteia"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.0")]
        public decimal Calibration_Threshold_Inside_Deadband {
            get {
                return ((decimal)(this["Calibration_Threshold_Inside_Deadband"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3.0")]
        public decimal Calibration_Threshold_Outside_Deadband_Or_Conventional {
            get {
                return ((decimal)(this["Calibration_Threshold_Outside_Deadband_Or_Conventional"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public decimal Calibration_Neutral_Pressure {
            get {
                return ((decimal)(this["Calibration_Neutral_Pressure"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2.5")]
        public decimal Calibration_Throttle_Range {
            get {
                return ((decimal)(this["Calibration_Throttle_Range"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public decimal Calibration_Pressure_Stable_Window {
            get {
                return ((decimal)(this["Calibration_Pressure_Stable_Window"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1.0")]
        public decimal Calibration_Temperature_Stable_Window {
            get {
                return ((decimal)(this["Calibration_Temperature_Stable_Window"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("50")]
        public decimal Duplicate_Detection_Threshold {
            get {
                return ((decimal)(this["Duplicate_Detection_Threshold"]));
            }
        }
    }
}
