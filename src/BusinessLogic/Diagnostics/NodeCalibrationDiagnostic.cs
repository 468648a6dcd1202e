using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// Class to check for WPTs whose zone performance shows they are not calibrated
    /// </summary>
    public class NodeCalibrationDiagnostic : BaseDiagnostic
    {
        #region Private/protected Members

        /// <summary>
        /// The detail data - the non-calibrated WPTs
        /// </summary>
        private IList<NonCalibratedWPT> detailItems;
        #endregion

        #region Public functions
        public List<NonCalibratedWPT> GetDetailData()
        {
            return detailItems as List<NonCalibratedWPT>;
        }
        #endregion

        #region Constructor region
        public NodeCalibrationDiagnostic(BaseDiagnostic parent) : base(parent) { }
        #endregion

        /// <summary>
        /// Any non-calibrated WPT is a warning
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
            // The threshold is zero. It uses the STATUS_TOTAL key, which is the same key Run
            // passes the count under.
            warningCriteria[Resources.STATUS_TOTAL] = "0";
        }

        /// <summary>
        /// Get the non-calibrated WPTs and make a verdict
        /// </summary>
        public override Diagnostic_Result Run()
        {
            // Each run starts from OK, so a verdict from an earlier run does not carry over.
            diagnosticResult = Diagnostic_Result.OK;

            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            using (IDataContext ctx = factory.GetDataContext())
            {
                Dictionary<string, int> stat;
                detailItems = ctx.GetAllWithStat<NonCalibratedWPT>(out stat);
                // stat must contain STATUS_TOTAL, or KeyNotFoundException escapes Run.
                ApplyCriteria(Resources.STATUS_TOTAL, stat[Resources.STATUS_TOTAL]);
            }

            // The summary counts the detail rows rather than stat, e.g. 3 rows give "3
            // <STR_WARNINGS>" and none give STATUS_OK.
            diagnosticSummary = detailItems.Count == 0 ? Resources.STATUS_OK : detailItems.Count.ToString() + " " + Resources.STR_WARNINGS;

            // Notify the parent about the diagnostic results...
            parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            return diagnosticResult;
        }
    }
}
