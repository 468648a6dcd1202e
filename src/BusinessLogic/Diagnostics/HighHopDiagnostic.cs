using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;


namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// Class to check for the max hops in all the nodes
    /// </summary>
    public class HighHopDiagnostic : BaseDiagnostic
    {
        #region Private/protected Members

        /// <summary>
        /// The detail data - the hop info
        /// </summary>
        private IList<HopInfo> detailItems;
        #endregion

        #region Public functions
        /// <summary>
        /// Get the data back after running the diagnostic...
        /// </summary>
        /// <returns></returns>
        public List<HopInfo> GetDetailData()
        {
            // An "as" cast: it returns null when the data context supplies an IList that is not a
            // List.
            return detailItems as List<HopInfo>;
        }
        #endregion

        #region Constructor region
        public HighHopDiagnostic()
        {
        }
        public HighHopDiagnostic(BaseDiagnostic parent) : base(parent) { }
        #endregion

        /// <summary>
        /// Builds the diagnostic criteria from the settings
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
            // The settings are strings, parsed with int.Parse in MakeVerdict. A non-numeric
            // setting throws out of Run.
            warningCriteria[Resources.STATUS_HIGHHOP] = Settings.Default.HighHop_WarningCriteia;
            errorCriteria[Resources.STATUS_HIGHHOP] = Settings.Default.HighHop_ErrorCriteia;
        }

        /// <summary>
        /// Get the data from the source into a detail item object and make a verdict based on the built criteria
        /// </summary>
        /// <returns></returns>
        public override Diagnostic_Result Run()
        {
            // clear the previous contents
            if (detailItems != null)
                detailItems.Clear();

            // Get the data from source....
            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            using (IDataContext ctx = factory.GetDataContext())
            {
                Dictionary<string, int> stat;
                detailItems = ctx.GetAllWithStat<HopInfo>(out stat);
                MakeVerdict(stat);
            }

            // Notify the parent about the diagnostic results...
            if (parentDiagnostic != null)
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            return diagnosticResult;
        }

        /// <summary>
        /// Based on the info in the retrieved stat and detail objects, assign the appropriate diagnostic results and summary...
        ///  OK if hop count is not above the warning criteria
        ///  Warning if hop count is above the warning criteria and not above the error criteria
        ///  Error if hop count is above the error criteria
        /// </summary>
        /// <param name="stat">Statistics of the retrieved hop info</param>
        private void MakeVerdict(Dictionary<string, int> stat)
        {
            // Starts from OK. Only the error and warning counts below change it.
            diagnosticResult = Diagnostic_Result.OK;
            // no nodes at all!
            if (stat.ContainsKey(Resources.STATUS_TOTAL) && stat[Resources.STATUS_TOTAL] == 0)
            {
                // Only an explicit total of 0 returns early. A stat without the total key falls
                // through to counting detailItems.
                diagnosticSummary = Resources.STATUS_NO_HOP;
                return;
            }

            // now get the Hop min/maxes
            int warnMax = int.Parse(warningCriteria[Resources.STATUS_HIGHHOP]);
            // If the warning limit is not below the error limit, no node can ever count as a
            // warning.
            int errMax = int.Parse(errorCriteria[Resources.STATUS_HIGHHOP]);
            int errCount = 0, warnCount = 0;

            foreach (HopInfo hopInfo in detailItems)
            {
                // Both limits are exclusive. With warning 3 and error 5, counts 4 and 5 warn, 6 is
                // an error and 3 is OK.
                if (hopInfo.Count > errMax)
                {
                    ++errCount;
                }
                else if (hopInfo.Count > warnMax && hopInfo.Count <= errMax)
                {
                    ++warnCount;
                }

            }
            // Set the verdict....
            if (errCount > 0)
                diagnosticResult = Diagnostic_Result.Error;
            else if (warnCount > 0)
                diagnosticResult = Diagnostic_Result.Warning;
            // Create the summary data
            if (errCount > 0 && warnCount > 0)
            {
                // Used when both counts are non-zero. The result is already Error, since errors
                // take precedence.
                diagnosticSummary = errCount.ToString() + " " + Resources.STR_ERRORS +
                warnCount.ToString() + " " + Resources.STR_WARNINGS;
            }
            else if (errCount > 0 && warnCount == 0)
            {
                diagnosticSummary = errCount.ToString() + " " + Resources.STR_ERRORS;
            }
            else if (errCount == 0 && warnCount > 0)
            {
                diagnosticSummary = warnCount.ToString() + " " + Resources.STR_WARNINGS;
            }
            else
            {
                diagnosticSummary = Resources.STATUS_NORMAL;
            }

        }

    }
}
