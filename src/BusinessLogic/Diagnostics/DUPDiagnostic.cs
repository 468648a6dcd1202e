using System;
using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// Class to check for WPTs and RWALs that share an ID
    /// </summary>
    public class DUPDiagnostic : BaseDiagnostic
    {
        #region Private/protected Members

        /// <summary>
        /// The detail data - the duplicate WPTs and RWALs
        /// </summary>
        private IList<WPTNodeDUP> detailWPTItems;
        private IList<RWALDUP> detailRWALItems;
        #endregion

        #region Public functions
        public List<WPTNodeDUP> GetDetailWPTData()
        {
            // An "as" cast: it returns null when the data context supplies an IList that is not a
            // List.
            return detailWPTItems as List<WPTNodeDUP>;
        }

        public List<RWALDUP> GetDetailRWALData()
        {
            return detailRWALItems as List<RWALDUP>;
        }
        #endregion

        #region Constructor region
        public DUPDiagnostic(BaseDiagnostic parent) : base(parent) { }
        #endregion

        /// <summary>
        /// Any duplicate WPT or RWAL is an error
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
            // Threshold "0" for both the WPT count and the RWAL count.
            errorCriteria[Resources.STR_WPT] = "0";
            errorCriteria[Resources.STR_RWAL] = "0";
        }

        /// <summary>
        /// Get the duplicates of the 24 hours before the end time and make a verdict
        /// </summary>
        public override Diagnostic_Result Run()
        {
            diagnosticResult = Diagnostic_Result.OK;

            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            using (IDataContext ctx = factory.GetDataContext())
            {
                // The reporting interval as the failed packet check measures it: that check runs after this one
                DateTime startTime = parentDiagnostic.StartTime;
                DateTime endTime = parentDiagnostic.EndTime;
                Dictionary<string, int> stat;
                // These failed-packet queries run only for their reporting-interval stat, and
                // their rows are discarded. The times go by ref, so the RWAL query gets whatever
                // the WPT query left in them.
                ctx.GetAllWithStat<WPTFailedPacketData>(ref startTime, ref endTime, out stat);
                // The indexer throws KeyNotFoundException if the stat has no reporting-interval
                // entry.
                int wptInterval = stat[Resources.STATUS_REPORTING_INTERVAL];
                ctx.GetAllWithStat<RWALFailedPacketData>(ref startTime, ref endTime, out stat);
                int rwalInterval = stat[Resources.STATUS_REPORTING_INTERVAL];

                // Duplicates are counted for the interval before the parent's EndTime, not the
                // by-ref adjusted endTime.
                detailWPTItems = ctx.GetAllWithStat<WPTNodeDUP>(wptInterval, parentDiagnostic.EndTime, out stat);
                detailRWALItems = ctx.GetAllWithStat<RWALDUP>(rwalInterval, parentDiagnostic.EndTime, out stat);
            }

            ApplyCriteria(Resources.STR_WPT, detailWPTItems.Count);
            ApplyCriteria(Resources.STR_RWAL, detailRWALItems.Count);

            // The summary is read back by the duplicate detail: "WPT: n, RWAL: m"
            diagnosticSummary = Resources.STR_WPT + ": " + detailWPTItems.Count.ToString() + ", "
                + Resources.STR_RWAL + ": " + detailRWALItems.Count.ToString();

            // Notify the parent about the diagnostic results...
            parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            return diagnosticResult;
        }
    }
}
