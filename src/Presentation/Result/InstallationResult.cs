/*
 * Holds the installation section of a diagnostic report: database size, tallies of WPT and RWAL
 * devices by status, and duplicated devices. The parent creates each sub-result when it is
 * constructed, so paths such as InstallationDiagnostic.WPTTallyDiagnostic never start null. Every
 * detail list starts null until filled. MainResult.GetAll reads those lists by element type.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Result
{
    [Serializable]
    public class InstallationResult
    {
        public int DiagnosticResult;
        
        public bool ReviewChecked;
        
        public DatabaseResult DatabaseDiagnostic = new DatabaseResult();
        
        public WPTTallyResult WPTTallyDiagnostic = new WPTTallyResult();
        
        public RWALTallyResult RWALTallyDiagnostic = new RWALTallyResult();
        
        /// <summary>
        /// DetailWPTResult holds WPTNodeDUP entries, the type WPTNodeDUPDataMapper returns.
        /// </summary>
        public DuplicationResult DuplicationDiagnostic = new DuplicationResult();

        public InstallationResult()
        {

        }
    }

    [Serializable]
    public class DatabaseResult
    {
        /// <summary>
        /// The Warning and Error flags are stored independently of the integer DiagnosticResult.
        /// Nothing here derives one from the other.
        /// </summary>
        public bool Warning;
        public bool Error;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;
        
        /// <summary>
        /// The edition, size and time-range values are kept as display strings, not numbers.
        /// </summary>
        public string Edition;
        
        public string MaxSize;
        
        public string CurrentSize;
        
        public string TimeRange;

        public DatabaseResult()
        {

        }
    }

    [Serializable]
    public class WPTTallyResult
    {
        public List<WPTNode> DetailResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;
        
        /// <summary>
        /// These four counters share their names with the 'OK', 'Non-commissioned', 'Stranded' and
        /// 'Offline' status strings that the node query in WPTNodeDUPDataMapper emits.
        /// </summary>
        public int OKCount;
        
        public int NonCommissionedCount;
        
        public int StrandedCount;
        
        public int OfflineCount;

        public WPTTallyResult()
        {

        }
    }

    [Serializable]
    public class RWALTallyResult
    {
        /// <summary>
        /// Null until assigned. MainResult.GetAll&lt;RWAL&gt; returns this list.
        /// </summary>
        public List<RWAL> DetailResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        public int OKCount;
        
        public int NonCommissionedCount;
        
        public int StrandedCount;
        
        public int OfflineCount;

        public RWALTallyResult()
        {
            
        }
    }

    [Serializable]
    public class DuplicationResult
    {
        /// <summary>
        /// Keeps duplicated WPT and RWAL devices in separate lists, both null until assigned.
        /// </summary>
        public List<WPTNodeDUP> DetailWPTResult;
        public List<RWALDUP> DetailRWALResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        public DuplicationResult()
        {

        }
    }
}
