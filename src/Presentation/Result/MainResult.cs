using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Presentation.Logic.WPTNetworkImages;

namespace EvnoTec.Presentation.Result
{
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
        
        public string LastRunTime;
        
        public DateTime StartTime;
        
        public DateTime EndTime;
        
        public InstallationResult InstallationDiagnostic = new InstallationResult();
        
        public ServerResult ServerDiagnostic = new ServerResult();
        
        public SystemResult SystemDiagnostic = new SystemResult();
        
        public HVACResult HVACDiagnostic = new HVACResult();

        [XmlArrayItem("Network", typeof(Networks))]
        [XmlArray("RoutingNetworks")]
        public ArrayList RoutingNetworks = new ArrayList();

        public void AddWirelessPathNetwork(Networks networks)
        {
            if (networks != null)
            {
                RoutingNetworks.Add(networks);
            }
        }

        public IList<T> GetAll<T>()
        {
            IList<T> resultCollection;

            if (typeof(T) == typeof(WPTNode))
            {
                InstallationResult installationResult = InstallationDiagnostic;
                resultCollection = installationResult.WPTTallyDiagnostic.DetailResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(RWAL))
            {
                InstallationResult installationResult = InstallationDiagnostic;
                resultCollection = installationResult.RWALTallyDiagnostic.DetailResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(WPTNodeDUP))
            {
                InstallationResult installationResult = InstallationDiagnostic;
                resultCollection = installationResult.DuplicationDiagnostic.DetailWPTResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(RWALDUP))
            {
                InstallationResult installationResult = InstallationDiagnostic;
                resultCollection = installationResult.DuplicationDiagnostic.DetailRWALResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(HopInfo))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.HighHopDiagnostic.DetailResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(WPTFailedPacketData))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.FailedPacketDiagnostic.DetailWPTResult as IList<T>;
                return resultCollection;    
            }
            else if (typeof(T) == typeof(RWALFailedPacketData))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.FailedPacketDiagnostic.DetailRWALResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(WPTCountData))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.HighWPTDiagnostic.DetailHUBResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(WPTCountDataRWAL))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.HighWPTDiagnostic.DetailRWALResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(RSSI))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.WeakRSSIDiagnostic.DetailResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(WPTVersion))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.FWVersionDiagnostic.DetailWPTResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(RWALVersion))
            {
                SystemResult systemResult = SystemDiagnostic;
                resultCollection = systemResult.FWVersionDiagnostic.DetailRWALResult as IList<T>;
                return resultCollection;
            }
            else if (typeof(T) == typeof(NonCalibratedWPT))
            {
                HVACResult hvacResult = HVACDiagnostic;
                resultCollection = hvacResult.NodeCalibrationDiagnostic.DetailResult as IList<T>;
                return resultCollection;
            }
            else
            {
                return null;
            }
        }

    }
}
