/*
 * Judges weak RSSI readings over a time range. Run fetches RSSI rows and a statistics dictionary
 * from a data context and keeps the rows for GetDetailData. MakeVerdict then turns the counts into
 * OK, Warning or Error plus a summary text. When the diagnostic is built with a parent, the range
 * comes from the parent and the result is passed back to it.
 */
using System;
using System.Collections.Generic;

using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class WeakRSSIDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// Rows of the latest Run; null until Run has completed once.
        /// </summary>
        IList<RSSI> detailItems;

        /// <summary>
        /// Returns the stored list itself, so a later Run, which clears it first, also empties the
        /// list a caller is still holding.
        /// </summary>
        public List<RSSI> GetDetailData()
        {
            return (List<RSSI>)detailItems;
        }

        public WeakRSSIDiagnostic() : base()
        {
        }

        public WeakRSSIDiagnostic(BaseDiagnostic parent) : base(parent)
        {
        }

        protected override void BuildDiagnosticCriteria()
        {
            // The STD count drives the warning and the AVG count drives the error, matching how
            // MakeVerdict ranks them.
            warningCriteria[Resources.STATUS_WEAK_RSSI_STD] = Settings.Default.WeakRSSI_STD_WarningCriteia;
            errorCriteria[Resources.STATUS_WEAK_RSSI_AVG] = Settings.Default.WeakRSSI_AVG_ErrorCriteia;
        }

        public override Diagnostic_Result Run()
        { 
            // clean up first
            if (detailItems != null)
                detailItems.Clear();

            DataAccessProviderFactory factory = new DataAccessProviderFactory();

            using (IDataContext dc = factory.GetDataContext())
            {
                // Child diagnostics use the parent's range, so every child covers the same period.
                DateTime startTime = (parentDiagnostic ?? this).StartTime;
                DateTime endTime = (parentDiagnostic ?? this).EndTime;

                Dictionary<string, int> stat;
                // The times are local copies passed by ref, so any change the call makes to them
                // does not reach the StartTime and EndTime properties.
                detailItems = dc.GetAllWithStat<RSSI>(ref startTime, ref endTime, out stat);
                MakeVerdict(stat);
            }
            //propagate result back to the parent diagnostic so that it can summarize
            if (parentDiagnostic != null)
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);

            return diagnosticResult;
        }

        private void MakeVerdict(Dictionary<string, int> stat) 
        {
            diagnosticResult = Diagnostic_Result.OK;
            diagnosticSummary = string.Empty;
            // A zero total gives the STATUS_NONE summary, which a later hit can replace or extend:
            // an AVG hit overwrites it, while total 0 with STD 2 appends ", " and the STD entry
            // after the none text.
            if (stat.ContainsKey(Resources.STATUS_TOTAL) && stat[Resources.STATUS_TOTAL] == 0)
            {
                diagnosticSummary = Resources.STATUS_NONE;
                diagnosticResult = Diagnostic_Result.OK;
            }
            if (stat.ContainsKey(Resources.STATUS_WEAK_RSSI_AVG) && stat[Resources.STATUS_WEAK_RSSI_AVG] > 0)
            {
                diagnosticSummary = Resources.STATUS_WEAK_RSSI_AVG + ": " + stat[Resources.STATUS_WEAK_RSSI_AVG].ToString();
                diagnosticResult = Diagnostic_Result.Error;
            }
            // Example: AVG 3 and STD 2 give the summary "AVG label: 3, STD label: 2" with Error;
            // STD 2 alone gives Warning, because the Warning branch never lowers an Error.
            if (stat.ContainsKey(Resources.STATUS_WEAK_RSSI_STD) && stat[Resources.STATUS_WEAK_RSSI_STD] > 0)
            {
                if (string.IsNullOrEmpty(diagnosticSummary))
                {
                    diagnosticSummary = Resources.STATUS_WEAK_RSSI_STD + ": " + stat[Resources.STATUS_WEAK_RSSI_STD].ToString();
                }
                else
                {
                    diagnosticSummary +=", " + Resources.STATUS_WEAK_RSSI_STD + ": " + stat[Resources.STATUS_WEAK_RSSI_STD].ToString();
                }
                if (diagnosticResult != Diagnostic_Result.Error)
                {
                    diagnosticResult = Diagnostic_Result.Warning;
                }
            }
        }
    }
}
