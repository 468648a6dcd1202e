/*
 * Runs the RWAL node diagnostic. Run discards the previous detail list, opens a data context from
 * DataAccessProviderFactory, loads every RWAL along with a dictionary of counts per status, and
 * passes those counts to MakeVerdict before the context is disposed. MakeVerdict fills the tally
 * fields, derives the OK and commissioned totals, checks counts against criteria that
 * BuildDiagnosticCriteria copies from application settings, and sets diagnosticResult and
 * diagnosticSummary. Run then forwards the result to the parent diagnostic, if one was given, and
 * returns it. The count getters and GetDetailData expose what the latest Run left behind.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;
using EvnoTec.DataAccess.Base;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// This class takes care of diagnosing RWAL Node related items in SYRARO.
    /// It is a concreat Diagnostic class that inherited from BaseDonagnostic class.
    /// </summary>
    public class RWALTallyDiagnostic : BaseDiagnostic
    {
        /// <summary>
        /// RWAL rows loaded by the latest Run; null until the first Run.
        /// </summary>
        private IList<RWAL> detailItems;

        //Tallies
        private int Num_OK=0;
        /// <summary>
        /// Tallies filled in by MakeVerdict from the stat dictionary and read back through the
        /// count getters.
        /// </summary>
        private int Num_Offline=0;
        private int Num_Stranded=0;
        private int Num_NonCommissioned = 0;
        private int Num_Commissioned = 0;

        /// <summary>
        /// Returns the list from the latest Run as a List&lt;RWAL&gt;, or null before any Run.
        /// </summary>
        public List<RWAL> GetDetailData()
        {
            return (List<RWAL>)detailItems;
        }

        /// <summary>
        /// Returns the derived OK count (total minus non-commissioned, stranded and offline), not
        /// the raw OK entry of stat.
        /// </summary>
        public int GetOKCount()
        {
            return this.Num_OK;
        }
        public int GetOfflineCount()
        {
            return this.Num_Offline;
        }
        public int GetStrandedCount()
        {
            return this.Num_Stranded;
        }
        public int GetNonCommissionedCount()
        {
            return this.Num_NonCommissioned;
        }
        /// <summary>
        /// Commissioned is OK plus stranded plus offline, as derived in MakeVerdict.
        /// </summary>
        public int GetCommissionedCount()
        {
            return this.Num_Commissioned;
        }

        // These Constructors just call respective base constructors.
        public RWALTallyDiagnostic()
            : base()
        {
            
        }
        /// <summary>
        /// When given a parent, Run reports its result to that parent after each diagnosis.
        /// </summary>
        public RWALTallyDiagnostic(BaseDiagnostic parent)
            : base(parent)
        { }

        // Override so this Diagnostic can have correct critieria defined for warning and error.
        protected override void BuildDiagnosticCriteria()
        {
            // Keys are the same status resource strings that key the stat dictionary.
            warningCriteria[Resources.STATUS_NON_COMMISSIONED] = Properties.Settings.Default.RWAL_NonCommissioned_WarningCriteia;

            // MakeVerdict reads this total entry with int.Parse, so the setting must hold an
            // integer or the run fails with a FormatException.
            errorCriteria[Resources.STATUS_TOTAL] = Properties.Settings.Default.RWAL_Total_ErrorCriteia;
            errorCriteria[Resources.STATUS_NON_COMMISSIONED] = Properties.Settings.Default.RWAL_NonCommissioned_ErrorCriteia;
            errorCriteria[Resources.STATUS_OFFLINE] = Properties.Settings.Default.RWAL_Offline_ErrorCriteia;
            errorCriteria[Resources.STATUS_STRANDED] = Properties.Settings.Default.RWAL_Stranded_ErrorCriteia;
        }

        // Override so it can run RWAL Diagnoastic and return the result
        public override Diagnostic_Result Run()
        {
            // Clearing empties the old list in place, so a caller still holding it from
            // GetDetailData sees it empty; the field is then replaced by the newly loaded list.
            if (detailItems != null)
            {
                detailItems.Clear();
            }
            Dictionary<string, int> stat;
            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            // The verdict is made inside the using block right after the load, and the context is
            // disposed before the parent is told.
            using (IDataContext dc = factory.GetDataContext())
            {
                // Get data from database
                detailItems = dc.GetAllWithStat<RWAL>(out stat);
                // Make the diagnosis.
                MakeVerdict(stat);
            }
            // The parent is told only after the verdict is complete, so it receives this run's
            // result.
            if (parentDiagnostic != null)
            {
                // To the parents diagnostic, just the result of this diagnostic.
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            }
            return diagnosticResult;
        }

        /// <summary>
        /// Reads stat by status resource strings; the STATUS_TOTAL entry is read unconditionally,
        /// so stat must carry it. Each counter string stays empty when its status is absent, and
        /// the empty checks below use that to decide what enters the summary.
        /// </summary>
        private void MakeVerdict(Dictionary<string, int> stat)
        {
            // get count of each status.
            string okCounter = String.Empty;
            string offlineCounter = String.Empty;
            string strandedCounter = String.Empty;
            string nonCommissionedCounter = String.Empty;
            string commissionedCounter = String.Empty;

            //no node exist 
            if (stat.ContainsKey(Resources.STATUS_TOTAL) && stat[Resources.STATUS_TOTAL] == 0)
            {
                // An empty site counts as OK with the none summary; because the summary is then
                // non-empty, the else branch below keeps it unless the commissioned total exceeds
                // the error limit.
                this.diagnosticResult = Diagnostic_Result.OK;
                this.diagnosticSummary = Resources.STATUS_NONE;
            }
           
            if (stat.ContainsKey(Resources.STATUS_OK))
            {
                this.Num_OK = stat[Resources.STATUS_OK];
                okCounter = Resources.STATUS_OK + ": " + stat[Resources.STATUS_OK].ToString();
            }            
            if (stat.ContainsKey(Resources.STATUS_NON_COMMISSIONED))
            {
                this.Num_NonCommissioned =stat[Resources.STATUS_NON_COMMISSIONED];
                nonCommissionedCounter = Resources.STATUS_NON_COMMISSIONED + ": " + stat[Resources.STATUS_NON_COMMISSIONED].ToString();
                // ApplyCriteria receives the status key and its count; only non-commissioned,
                // stranded and offline counts pass through it, while OK and total do not.
                ApplyCriteria(Resources.STATUS_NON_COMMISSIONED, stat[Resources.STATUS_NON_COMMISSIONED]);
            }
            if (stat.ContainsKey(Resources.STATUS_STRANDED))
            {
                this.Num_Stranded = stat[Resources.STATUS_STRANDED];
                strandedCounter = Resources.STATUS_STRANDED + ": " + stat[Resources.STATUS_STRANDED].ToString();
                ApplyCriteria(Resources.STATUS_STRANDED, stat[Resources.STATUS_STRANDED]);
            }
            if (stat.ContainsKey(Resources.STATUS_OFFLINE))
            {
                this.Num_Offline = stat[Resources.STATUS_OFFLINE];
                offlineCounter = Resources.STATUS_OFFLINE + ": " + stat[Resources.STATUS_OFFLINE].ToString();
                ApplyCriteria(Resources.STATUS_OFFLINE, stat[Resources.STATUS_OFFLINE]);
            }

            // Example: total 10, non-commissioned 2, stranded 1 and offline 3 give OK 10-2-1-3 = 4
            // and commissioned 4+1+3 = 8; this overwrites any OK value read from stat above.
            this.Num_OK = stat[Resources.STATUS_TOTAL] - this.Num_NonCommissioned - this.Num_Stranded - this.Num_Offline;
            this.Num_Commissioned = this.Num_OK + this.Num_Stranded + this.Num_Offline;

            // Use the variables to formulate verdict.
            // Commissioned node exceed error threshold
            if (this.Num_Commissioned > int.Parse(this.errorCriteria[Resources.STATUS_TOTAL])) 
            {
                // Example: commissioned 8 against a total criterion of 5 gives Error and a summary
                // of the STATUS_COMMISSIONED text with ": 8 ( > 5 )", followed by the
                // non-commissioned counter when present.
                this.diagnosticResult = Diagnostic_Result.Error;
                commissionedCounter = Resources.STATUS_COMMISSIONED + ": " +  this.Num_Commissioned.ToString() + " ( > " + errorCriteria[Resources.STATUS_TOTAL] + " )";
                if (String.IsNullOrEmpty(nonCommissionedCounter))
                {
                    this.diagnosticSummary = commissionedCounter;
                }
                else
                {
                    this.diagnosticSummary = commissionedCounter + ", " + nonCommissionedCounter;
                }
            }
            else
            {
                // A summary is built only if none was set earlier, such as the none summary for an
                // empty site; the counters are joined with commas in the order OK, offline,
                // stranded, then non-commissioned.
                if (String.IsNullOrEmpty(this.diagnosticSummary))
                {
                    if (!String.IsNullOrEmpty(okCounter))
                    {
                        // Uses the raw OK counter text from stat, not the derived Num_OK.
                        commissionedCounter = okCounter;
                    }
                    if (!String.IsNullOrEmpty(offlineCounter))
                    {
                        if (String.IsNullOrEmpty(commissionedCounter)) 
                        {
                            commissionedCounter = offlineCounter;
                        } 
                        else 
                        {
                            commissionedCounter += ", " + offlineCounter;
                        }
                    }
                    if (!String.IsNullOrEmpty(strandedCounter))
                    {
                        if (String.IsNullOrEmpty(commissionedCounter))
                        {
                            commissionedCounter = strandedCounter;
                        }
                        else
                        {
                            commissionedCounter += ", " + strandedCounter;
                        }
                    }
                    if (!String.IsNullOrEmpty(commissionedCounter))
                    {
                        if (String.IsNullOrEmpty(nonCommissionedCounter))
                        {
                            this.diagnosticSummary = commissionedCounter;
                        }
                        else
                        {
                            this.diagnosticSummary = commissionedCounter + ", " + nonCommissionedCounter;
                        }
                    }
                    else if (!String.IsNullOrEmpty(nonCommissionedCounter))
                    {
                        // If only the non-commissioned counter exists it becomes the whole
                        // summary; if no counter exists the summary stays as it was.
                        this.diagnosticSummary = nonCommissionedCounter;
                    }
                }
            }
        }
    }
}
