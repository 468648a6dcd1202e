/*
 * Root of the diagnostic report, serialized as the XML element "Diagnostic" with no namespace. It
 * holds site and version header fields, the analysed time window and four section objects created
 * eagerly, plus a list of routing networks. GetAll<T> maps an element type to the detail list that
 * holds it, so callers can fetch any list without walking the section tree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Presentation.Logic.WPTNetworkImages;

namespace EvnoTec.Presentation.Result
{
    /// <summary>
    /// The empty Namespace keeps an xmlns attribute off the root, and IsNullable = false means no
    /// xsi:nil root is written.
    /// </summary>
    [XmlRoot("Diagnostic", Namespace = "", IsNullable = false)]
    public class MainResult
    {
        public bool LocalMode;
        
        public bool UseFahrenheit;
        
        public string SiteID;
        
        public string SiteName;
        
        public string SYRAROVersion;
        
        public string HUSBVersion;
        
        public int MainDiagnosticResult;
        
        public string MainMessage;
        
        /// <summary>
        /// LastRunTime is free text, while StartTime and EndTime are real DateTime values that stay
        /// DateTime.MinValue unless set.
        /// </summary>
        public string LastRunTime;
        
        public DateTime StartTime;
        
        public DateTime EndTime;
        
        public InstallationResult InstallationDiagnostic = new InstallationResult();
        
        public ServerResult ServerDiagnostic = new ServerResult();
        
        public SystemResult SystemDiagnostic = new SystemResult();
        
        public HVACResult HVACDiagnostic = new HVACResult();

        /// <summary>
        /// ArrayList is untyped, so XmlArrayItem tells XmlSerializer to expect Networks. It writes
        /// each item as &lt;Network&gt; inside &lt;RoutingNetworks&gt;, and XmlSerializer throws
        /// InvalidOperationException if the list holds another type.
        /// </summary>
        [XmlArrayItem("Network", typeof(Networks))]
        [XmlArray("RoutingNetworks")]
        public ArrayList RoutingNetworks = new ArrayList();

        /// <summary>
        /// Ignores null and does not check for duplicates, so the same Networks instance can be
        /// added twice.
        /// </summary>
        public void AddWirelessPathNetwork(Networks networks)
        {
            if (networks != null)
            {
                RoutingNetworks.Add(networks);
            }
        }

        /// <summary>
        /// Matches the exact type only, so a subclass of a listed type falls through to null. The
        /// returned list is the report's own object, not a copy, so edits change the report. A
        /// matched type still yields null while its list is unassigned. For example,
        /// GetAll&lt;RSSI&gt;() returns SystemDiagnostic.WeakRSSIDiagnostic.DetailResult.
        /// </summary>
        public IList<T> GetAll<T>()
        {
            if (typeof(T) == typeof(WPTNode))
            {
                return InstallationDiagnostic.WPTTallyDiagnostic.DetailResult as IList<T>;
            }
            else if (typeof(T) == typeof(RWAL))
            {
                return InstallationDiagnostic.RWALTallyDiagnostic.DetailResult as IList<T>;
            }
            else if (typeof(T) == typeof(WPTNodeDUP))
            {
                return InstallationDiagnostic.DuplicationDiagnostic.DetailWPTResult as IList<T>;
            }
            else if (typeof(T) == typeof(RWALDUP))
            {
                return InstallationDiagnostic.DuplicationDiagnostic.DetailRWALResult as IList<T>;
            }
            else if (typeof(T) == typeof(HopInfo))
            {
                return SystemDiagnostic.HighHopDiagnostic.DetailResult as IList<T>;
            }
            else if (typeof(T) == typeof(WPTFailedPacketData))
            {
                return SystemDiagnostic.FailedPacketDiagnostic.DetailWPTResult as IList<T>;
            }
            else if (typeof(T) == typeof(RWALFailedPacketData))
            {
                return SystemDiagnostic.FailedPacketDiagnostic.DetailRWALResult as IList<T>;
            }
            else if (typeof(T) == typeof(WPTCountData))
            {
                // WPTCountData maps to the HUB list, and WPTCountDataRWAL to the RWAL list.
                return SystemDiagnostic.HighWPTDiagnostic.DetailHUBResult as IList<T>;
            }
            else if (typeof(T) == typeof(WPTCountDataRWAL))
            {
                return SystemDiagnostic.HighWPTDiagnostic.DetailRWALResult as IList<T>;
            }
            else if (typeof(T) == typeof(RSSI))
            {
                return SystemDiagnostic.WeakRSSIDiagnostic.DetailResult as IList<T>;
            }
            else if (typeof(T) == typeof(WPTVersion))
            {
                return SystemDiagnostic.FWVersionDiagnostic.DetailWPTResult as IList<T>;
            }
            else if (typeof(T) == typeof(RWALVersion))
            {
                return SystemDiagnostic.FWVersionDiagnostic.DetailRWALResult as IList<T>;
            }
            else if (typeof(T) == typeof(NonCalibratedWPT))
            {
                return HVACDiagnostic.NodeCalibrationDiagnostic.DetailResult as IList<T>;
            }
            else
            {
                // Reached for any type with no detail list, including string or ServiceStatus.
                return null;
            }
        }

    }
}
