/*
 * Builds a firmware diagnostic for two device kinds by loading every WPT and RWAL version record,
 * with statistics, from a data context and writing a version range per kind into the inherited
 * summary. Run refreshes both detail lists, which the two getters then hand out. It writes the WPT
 * part through the first MakeVerdict and appends the RWAL part through the second. Finally it
 * passes the result to a parent diagnostic if one was given. The WPT range comes from the
 * statistics dictionary, while the RWAL range is computed here from the parsed Version strings.
 */
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.SQLServer;
using EvnoTec.DataAccess.Base;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// Retrieve Fireware Version for WPT and RWAL
    /// </summary>
    public class FWVersionRetriever: BaseDiagnostic
    {
        #region Fields

        private IList<WPTVersion> detailWPTItems;
        private IList<RWALVersion> detailRWALItems;

        #endregion

        #region Public Membres
        /// <summary>
        /// Returns the same list object that Run stored, not a copy.
        /// </summary>
        public List<WPTVersion> GetDetailWPTData()
        {
            return (List<WPTVersion>)detailWPTItems;
        }
        public List<RWALVersion> GetDetailRWALData()
        {
            return (List<RWALVersion>)detailRWALItems;
        }
        #endregion

        #region Constructors
        public FWVersionRetriever() { }
        public FWVersionRetriever(BaseDiagnostic parent)
            : base(parent) { }
        #endregion

        protected override void BuildDiagnosticCriteria()
        {
        }

        /// <summary>
        /// Run the firmware version diagnostic
        /// </summary>
        public override Diagnostic_Result Run()
        {
            // Clearing also empties any list a caller got earlier from the getters, since those
            // are the same objects.
            if (detailWPTItems != null) detailWPTItems.Clear();
            if (detailRWALItems != null) detailRWALItems.Clear();
            
            DataAccessProviderFactory provider = new DataAccessProviderFactory();
            using (IDataContext context = provider.GetDataContext())
            {
                Dictionary<string, int> stat;
                detailWPTItems = context.GetAllWithStat<WPTVersion>(out stat);
                MakeVerdict("WPT", stat);
                if (stat != null) stat.Clear();

                //validate rwal firmware
                detailRWALItems = context.GetAllWithStat<RWALVersion>(out stat);

                decimal minVersion = new decimal(0);
                decimal maxVersion = new decimal(0);

                // Tracks min and max over decimals parsed with invariant culture; for example
                // "1.2", "1.10" and "1.05" give min 1.05 and max 1.2, since decimal compares
                // numerically. An empty list leaves both at zero, and an unparsable Version throws
                // out of Run.
                for (int i = 0; i < detailRWALItems.Count; i++) {
                    decimal ver = decimal.Parse(detailRWALItems[i].Version,System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

                    //Should be min or max
                    if (i == 0) {
                        minVersion = ver;
                        maxVersion = ver;
                    }
                    else {
                        if (ver < minVersion)
                            minVersion = ver;
                        if (ver > maxVersion)
                            maxVersion = ver;
                    }

                }
                MakeVerdict("RWAL", stat, minVersion, maxVersion);
            }
            if (parentDiagnostic != null)
            {
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            }

            return diagnosticResult;
        }

        /// <summary>
        /// Make the verdict
        /// </summary>
        /// 
        private void MakeVerdict(string type, Dictionary<string, int> stat)
        {
            // The summary and the OK result are written only when the statistics hold the total
            // key; otherwise diagnosticResult keeps its earlier value. Min and max are shown as
            // two-digit hex, so 10 and 26 give "WPT: 0A - 1A".
            if (stat.ContainsKey(Properties.Resources.STATUS_TOTAL))
            {
                // An existing summary gets the new entry on a new line; Run never resets the
                // summary, so repeated runs keep appending.
                if (string.IsNullOrEmpty(diagnosticSummary))
                {
                    if (stat[Properties.Resources.STATUS_TOTAL] == 0)
                    {
                        diagnosticSummary = type + ": " + "None";
                    }
                    else
                    {
                        diagnosticSummary = type + ": " + string.Format("{0:X2}", stat[Properties.Resources.STAT_MIN]) + " - " + string.Format("{0:X2}", stat[Properties.Resources.STAT_MAX]);
                    }
                }
                else
                {
                    if (stat[Properties.Resources.STATUS_TOTAL] == 0)
                    {
                        diagnosticSummary = diagnosticSummary + "\n" + type + ": " + "None";
                    }
                    else
                    {
                        diagnosticSummary = diagnosticSummary + "\n" + type + ": " + string.Format("{0:X2}", stat[Properties.Resources.STAT_MIN]) + " - " + string.Format("{0:X2}", stat[Properties.Resources.STAT_MAX]);
                    }
                }
                diagnosticResult = Diagnostic_Result.OK;
            }
        }

        private void MakeVerdict(string type, Dictionary<string, int> stat, decimal minVersion, decimal maxVersion)
        {
            // The RWAL entry is appended after a comma, so it follows the WPT entry on the same
            // line, for example "WPT: 0A - 1A, RWAL: 1.05 - 1.2".
            if (stat.ContainsKey(Properties.Resources.STATUS_TOTAL))
            {
                if (stat[Properties.Resources.STATUS_TOTAL] == 0)
                {
                    diagnosticSummary = diagnosticSummary + ", " + type + ": " + "None";
                }
                else
                {

                    diagnosticSummary = diagnosticSummary + ", " + type + ": " + minVersion.ToString(SqlServerDataContext.en) + " - " + maxVersion.ToString(SqlServerDataContext.en);
                }
                diagnosticResult = Diagnostic_Result.OK;
            }
        }


    }
}
