/*
 * Holds the system section of a diagnostic report: high hop counts, failed packets, per-hub and
 * per-server WPT counts, weak signal links, software updates and firmware versions. The parent
 * creates all six sub-results eagerly, while their detail lists start null. MainResult.GetAll maps
 * an element type to each list here. SWUpdateResult has no list and is never reached that way.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Result
{
	[Serializable]
	public class SystemResult
	{
		public int DiagnosticResult;
        
        public bool ReviewChecked;

        public HighHopResult HighHopDiagnostic = new HighHopResult();
        
        public FailedPacketResult FailedPacketDiagnostic = new FailedPacketResult();
        
        public HighWPTResult HighWPTDiagnostic = new HighWPTResult();
        
        public WeakRSSIResult WeakRSSIDiagnostic = new WeakRSSIResult();
        
        public SWUpdateResult SWUpdateDiagnostic = new SWUpdateResult();
        
        public FWVersionResult FWVersionDiagnostic = new FWVersionResult();

        public SystemResult()
        {

        }
	}

    [Serializable]
    public class HighHopResult
    {
        /// <summary>
        /// Holds HopInfo entries, which MainResult.GetAll&lt;HopInfo&gt; returns. It stays null
        /// until assigned.
        /// </summary>
        public List<HopInfo> DetailResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        public HighHopResult()
        {
            
        }
    }

    [Serializable]
    public class FailedPacketResult
    {
        public List<WPTFailedPacketData> DetailWPTResult;
        public List<RWALFailedPacketData> DetailRWALResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        /// <summary>
        /// Error and warning counts are kept separately for WPT and RWAL devices. Nothing here ties
        /// them to the lengths of the two detail lists.
        /// </summary>
        public int WPTPacketErrorCount;
        
        public int WPTPacketWarningCount;
        
        public int RWALPacketErrorCount;
        
        public int RWALPacketWarningCount;

        public FailedPacketResult()
        {
            
        }
    }


    [Serializable]
    public class HighWPTResult
    {
        /// <summary>
        /// The HUB list and the RWAL list use different element types, so GetAll can tell them
        /// apart.
        /// </summary>
        public List<WPTCountData> DetailHUBResult;
        public List<WPTCountDataRWAL> DetailRWALResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;
        
        /// <summary>
        /// RWALSummary is a separate text from Summary, which covers the HUB side.
        /// </summary>
        public string RWALSummary;
        
        /// <summary>
        /// Per-server and per-hub counts are stored as given; nothing here computes them from the
        /// detail lists.
        /// </summary>
        public int WPTCountPerServer;
        
        public int WPTCountPerHUB;

        /// <summary>
        /// The three flags are independent booleans, so more than one can be true at the same time.
        /// </summary>
        public bool HUBWarning;
        
        public bool HUBError;
        
        public bool SYRAROError;

        public HighWPTResult()
        {

        }
    }

    [Serializable]
    public class WeakRSSIResult
    {
        /// <summary>
        /// RSSI marks WPTList and RawRSSIList with XmlIgnore. When this report is XML-serialized,
        /// each entry keeps only its string fields, WPTs and LocationInThePath, and loses the raw
        /// readings that Average and StdDev need.
        /// </summary>
        public List<RSSI> DetailResult;
        public bool AckChecked;

        public int DiagnosticResult;

        public string Summary;

        public WeakRSSIResult()
        {
            
        }
    }

    [Serializable]
    public class SWUpdateResult
    {
        /// <summary>
        /// Unlike the other system sub-results, this one has no detail list, only a flag, a code
        /// and a summary.
        /// </summary>
        public bool AckChecked;

        public int DiagnosticResult;

        public string Summary;

        public SWUpdateResult()
        {
            
        }
    }

    [Serializable]
    public class FWVersionResult
    {
        /// <summary>
        /// Firmware versions are kept in separate WPT and RWAL lists, which
        /// GetAll&lt;WPTVersion&gt; and GetAll&lt;RWALVersion&gt; return.
        /// </summary>
        public List<WPTVersion> DetailWPTResult;
        public List<RWALVersion> DetailRWALResult;
        public bool AckChecked;

        public int DiagnosticResult;

        public string Summary;

        public FWVersionResult()
        {
            
        }
    }
}
