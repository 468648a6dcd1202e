/*
 * Tallies devices by status. Run fetches every WPTNode along with a per-status count dictionary.
 * MakeVerdict turns those counts into the stored counters, a result graded against the thresholds
 * from BuildDiagnosticCriteria, and a comma-joined summary. The result is also passed to a parent
 * diagnostic when one exists, and the getters only read what the last Run left.
 */
using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class WPTTallyDiagnostic : BaseDiagnostic
    {
        private IList<WPTNode> detailItems;
        /// <summary>
        /// Counters persist between runs, so a status missing from a later stat dictionary keeps
        /// its previous count.
        /// </summary>
        private int Num_OK, Num_Offline, Num_Stranded, Num_NonCommissioned, Num_Commissioned;

        public int GetOKCount()
        {
            return Num_OK;
        }
        public int GetOfflineCount()
        {
            return Num_Offline;
        }
        public int GetStrandedCount()
        {
            return Num_Stranded;
        }
        public int GetNonCommissionedCount()
        {
            return Num_NonCommissioned;
        }
        public int GetCommissionedCount()
        {
            return Num_Commissioned;
        }

        /// <summary>
        /// Returns null before the first Run, and the cast requires the stored list to be an actual
        /// List&lt;WPTNode&gt;.
        /// </summary>
        public List<WPTNode> GetDetailData()
        {
            return (List<WPTNode>)detailItems;
        }

        public WPTTallyDiagnostic()
            : base()
        { }

        public WPTTallyDiagnostic(BaseDiagnostic parent) : base(parent)
        { }

        protected override void BuildDiagnosticCriteria()
        {
            // Non-commissioned counts have both warning and error thresholds; offline and stranded
            // counts are graded only against error thresholds.
            warningCriteria[Properties.Resources.STATUS_NON_COMMISSIONED] = Properties.Settings.Default.WPT_NonCommissioned_WarningCriteia;
            errorCriteria[Properties.Resources.STATUS_NON_COMMISSIONED] = Properties.Settings.Default.WPT_NonCommissioned_ErrorCriteia;
            errorCriteria[Properties.Resources.STATUS_OFFLINE] = Properties.Settings.Default.WPT_Offline_ErrorCriteia;
            errorCriteria[Properties.Resources.STATUS_STRANDED] = Properties.Settings.Default.WPT_Stranded_ErrorCriteia;
        }
        
        public override Diagnostic_Result Run()
        {
            // The old list is emptied before it is replaced, so a list obtained earlier from
            // GetDetailData is cleared too.
            if (detailItems != null) { detailItems.Clear(); }
            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            using (IDataContext context = factory.GetDataContext())
            {
                Dictionary<string, int> stat;
                detailItems = context.GetAllWithStat<WPTNode>(out stat);
                MakeVerdict(stat); 
            }
            if (parentDiagnostic != null)
            {
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            }
            return diagnosticResult;
        }

        private void MakeVerdict(Dictionary<string, int> stat)
        {
            string strOK = string.Empty, strOffLine = string.Empty, strStranded = string.Empty, strNonComm = string.Empty, strCommissioned = string.Empty;
            // A total of zero sets OK and the "none" summary, which also skips the summary
            // assembly below because the summary is then non-empty.
            if (stat.ContainsKey(Properties.Resources.STATUS_TOTAL) && stat[Properties.Resources.STATUS_TOTAL] == 0)
            {
                diagnosticResult = Diagnostic_Result.OK;
                diagnosticSummary = Properties.Resources.STATUS_NONE;
            }
            if (stat.ContainsKey(Properties.Resources.STATUS_OK))
            {
                Num_OK = stat[Properties.Resources.STATUS_OK];
                // Each text part is a status label, ": " and the count, built only for statuses
                // present in stat.
                strOK = Properties.Resources.STATUS_OK + ": " + stat[Properties.Resources.STATUS_OK].ToString();
            }
            if (stat.ContainsKey(Properties.Resources.STATUS_NON_COMMISSIONED))
            {
                Num_NonCommissioned = stat[Properties.Resources.STATUS_NON_COMMISSIONED];
                strNonComm = Properties.Resources.STATUS_NON_COMMISSIONED + ": " + stat[Properties.Resources.STATUS_NON_COMMISSIONED].ToString();
                ApplyCriteria(Properties.Resources.STATUS_NON_COMMISSIONED, stat[Properties.Resources.STATUS_NON_COMMISSIONED]);
            }
            if (stat.ContainsKey(Properties.Resources.STATUS_STRANDED))
            {
                Num_Stranded = stat[Properties.Resources.STATUS_STRANDED];
                strStranded = Properties.Resources.STATUS_STRANDED + ": " + stat[Properties.Resources.STATUS_STRANDED].ToString();
                ApplyCriteria(Properties.Resources.STATUS_STRANDED, stat[Properties.Resources.STATUS_STRANDED]);
            }
            if (stat.ContainsKey(Properties.Resources.STATUS_OFFLINE))
            {
                Num_Offline = stat[Properties.Resources.STATUS_OFFLINE];
                strOffLine = Properties.Resources.STATUS_OFFLINE + ": " + stat[Properties.Resources.STATUS_OFFLINE].ToString();
                ApplyCriteria(Properties.Resources.STATUS_OFFLINE, stat[Properties.Resources.STATUS_OFFLINE]);
            }
            // Requires the total key, since the indexer throws KeyNotFoundException without it.
            // Num_OK is recomputed here rather than taken from the OK entry. For example, total
            // 10, non-commissioned 2, stranded 1 and offline 3 give OK 4 and commissioned 8, while
            // the summary text still shows the OK entry's own count.
            Num_OK = stat[Properties.Resources.STATUS_TOTAL] - Num_NonCommissioned - Num_Stranded - Num_Offline;
            Num_Commissioned = Num_OK + Num_Stranded + Num_Offline;
            // Joins the parts in the order OK, offline, stranded, then non-commissioned, skipping
            // absent ones and separating the rest with a comma and space.
            if (string.IsNullOrEmpty(diagnosticSummary))
            {
                if (!string.IsNullOrEmpty(strOK)) { strCommissioned = strOK; }
                if (!string.IsNullOrEmpty(strOffLine))
                {
                    if (string.IsNullOrEmpty(strCommissioned)) { strCommissioned = strOffLine; }
                    else { strCommissioned = strCommissioned + ", " + strOffLine; }
                }
                if (!string.IsNullOrEmpty(strStranded))
                {
                    if (string.IsNullOrEmpty(strCommissioned)) { strCommissioned = strStranded; }
                    else { strCommissioned = strCommissioned + ", " + strStranded; }
                }
                if (!string.IsNullOrEmpty(strCommissioned))
                {
                    if (string.IsNullOrEmpty(strNonComm)) { diagnosticSummary = strCommissioned; }
                    else { diagnosticSummary = strCommissioned + ", " + strNonComm; }
                }
                else if (!string.IsNullOrEmpty(strNonComm))
                {
                    diagnosticSummary = strNonComm;
                }
            }
        }
    }
}
