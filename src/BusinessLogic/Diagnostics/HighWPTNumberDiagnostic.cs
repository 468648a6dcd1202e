using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// Class to check the number of WPTs per device: per HUSB, per RWAL and per SYRARO server
    /// </summary>
    public class HighWPTNumberDiagnostic : BaseDiagnostic
    {
        #region Private/protected Members

        /// <summary>
        /// The detail data - the WPTs of the HUSB and the WPT count of each RWAL
        /// </summary>
        private IList<WPTCountData> detailHUBItems;
        private IList<WPTCountDataRWAL> detailRWALItems;

        /// <summary>
        /// These values are only meaningful after Run; until then they hold their zero/false
        /// defaults.
        /// </summary>
        private int wptCountPerServer = 0;
        private int wptCountPerHUB = 0;
        private int wptErrorCountPerRWAL = 0;
        private int wptWarningCountPerRWAL = 0;
        private bool hubWarning = false;
        private bool hubError = false;
        private bool syraroError = false;
        #endregion

        #region Public functions
        public int GetWPTCountPerServer() { return wptCountPerServer; }
        public int GetWPTCountPerHUB() { return wptCountPerHUB; }
        public int GetWPTErrorCountPerRWAL() { return wptErrorCountPerRWAL; }
        public int GetWPTWarningCountPerRWAL() { return wptWarningCountPerRWAL; }
        public bool IsHUBWarning() { return hubWarning; }
        public bool IsHUBError() { return hubError; }
        public bool IsSYRAROError() { return syraroError; }

        public List<WPTCountData> GetDetailHUBData()
        {
            // The "as" cast gives null if the stored list is not a List<T>, and the field is null
            // until Run has loaded it.
            return detailHUBItems as List<WPTCountData>;
        }

        public List<WPTCountDataRWAL> GetDetailRWALData()
        {
            // Same as GetDetailHUBData: null before Run, or if the loaded list is not a List<T>.
            return detailRWALItems as List<WPTCountDataRWAL>;
        }
        #endregion

        #region Constructor region
        public HighWPTNumberDiagnostic(BaseDiagnostic parent) : base(parent) { }
        #endregion

        /// <summary>
        /// Builds the diagnostic criteria from the settings; the HUSB relays WPTs as a RWAL does
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
            // The HUSB is checked against the RWAL thresholds, since it relays WPTs as a RWAL
            // does.
            warningCriteria[Resources.STR_HUSB] = Settings.Default.HighWPT_RWAL_WarningCriteia;
            errorCriteria[Resources.STR_HUSB] = Settings.Default.HighWPT_RWAL_ErrorCriteia;
            // The SYRARO server has only an error threshold, so it can never add to the warning
            // count.
            errorCriteria[Resources.STR_SYRARO] = Settings.Default.HighWPT_SYRARO_ErrorCriteia;
        }

        /// <summary>
        /// Get the WPT counts from the source and make a verdict based on the built criteria
        /// </summary>
        public override Diagnostic_Result Run()
        {
            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            using (IDataContext ctx = factory.GetDataContext())
            {
                Dictionary<string, int> hubStat;
                Dictionary<string, int> rwalStat;
                detailHUBItems = ctx.GetAllWithStat<WPTCountData>(out hubStat);
                detailRWALItems = ctx.GetAllWithStat<WPTCountDataRWAL>(out rwalStat);
                // The detail lists are assigned before MakeVerdict, which iterates
                // detailRWALItems.
                MakeVerdict(hubStat);
            }

            // Notify the parent about the diagnostic results...
            parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            // parentDiagnostic is used without a null check, so this diagnostic must be built with
            // a parent.
            return diagnosticResult;
        }

        /// <summary>
        /// Error if a device has more WPTs than its error criteria, warning if more than its warning criteria.
        /// </summary>
        private void MakeVerdict(Dictionary<string, int> hubStat)
        {
            // hubStat must contain both the STATUS_TOTAL and STR_SYRARO keys, or the indexer
            // throws KeyNotFoundException.
            wptCountPerHUB = hubStat[Resources.STATUS_TOTAL];
            wptCountPerServer = hubStat[Resources.STR_SYRARO];
            // The counters are reset so that running the same instance again does not add to the
            // previous counts.
            wptErrorCountPerRWAL = 0;
            wptWarningCountPerRWAL = 0;

            foreach (WPTCountDataRWAL rwal in detailRWALItems)
            {
                if (rwal.Status == Resources.STATUS_ERROR)
                    ++wptErrorCountPerRWAL;
                else if (rwal.Status == Resources.STATUS_WARNING)
                    ++wptWarningCountPerRWAL;
            }

            // The HUSB against its criteria
            diagnosticResult = Diagnostic_Result.OK;
            // diagnosticResult is reset to OK just before this call, so the result reflects the
            // HUSB alone.
            ApplyCriteria(Resources.STR_HUSB, wptCountPerHUB);
            hubError = diagnosticResult == Diagnostic_Result.Error;
            hubWarning = diagnosticResult == Diagnostic_Result.Warning;

            // The SYRARO server against its criteria
            diagnosticResult = Diagnostic_Result.OK;
            // Reset again so the SYRARO verdict does not inherit the HUSB verdict.
            ApplyCriteria(Resources.STR_SYRARO, wptCountPerServer);
            syraroError = diagnosticResult == Diagnostic_Result.Error;

            // Each failing RWAL counts once, and the HUSB and the server add one each. For
            // example, 2 RWAL errors plus a HUSB error give 3.
            int errCount = wptErrorCountPerRWAL + (hubError ? 1 : 0) + (syraroError ? 1 : 0);
            int warnCount = wptWarningCountPerRWAL + (hubWarning ? 1 : 0);

            // Set the verdict and the summary
            if (errCount > 0)
                diagnosticResult = Diagnostic_Result.Error;
            else if (warnCount > 0)
                diagnosticResult = Diagnostic_Result.Warning;

            // For example, 3 errors and 1 warning produce "3 <STR_ERRORS> 1 <STR_WARNINGS>". An
            // error verdict still lists the warnings.
            if (errCount > 0 && warnCount > 0)
                diagnosticSummary = errCount.ToString() + " " + Resources.STR_ERRORS + " " + warnCount.ToString() + " " + Resources.STR_WARNINGS;
            else if (errCount > 0)
                diagnosticSummary = errCount.ToString() + " " + Resources.STR_ERRORS;
            else if (warnCount > 0)
                diagnosticSummary = warnCount.ToString() + " " + Resources.STR_WARNINGS;
            else
                diagnosticSummary = Resources.STATUS_NORMAL;
        }
    }
}
