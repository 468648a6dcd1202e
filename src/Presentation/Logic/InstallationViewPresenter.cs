/*
 * Presents the installation diagnostics tab: a database check, two tally checks (WPT and RWAL) and
 * a duplicate check. Each finished diagnostic is passed to UpdateGUI, which fills that item's
 * summary, image and acknowledge checkbox on the view, keeps its result and counts, and copies
 * details into MainViewPresenter.mainResult. Later user actions (acknowledging items and ticking
 * the review box) use those stored results to adjust the parent's error and warning counts and to
 * report the tab's combined status.
 */
using System;
using System.Collections.Generic;
using EvnoTec.Presentation.Forms;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Models;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Keeps per-item results and acknowledgements between UpdateGUI calls so that CheckChanged and
    /// GetOverallStatus can work out the tab status without rerunning anything.
    /// </summary>
    public class InstallationViewPresenter : BaseViewPresenter
    {
        private IInstallationView view;
        private PresenterHierarchyService hierarchyService;

        /// <summary>
        /// Keyed by the Tab_Installation value cast to int. UpdateGUI writes it, and CheckChanged
        /// and GetOverallStatus read it; an item that never reported has no entry.
        /// </summary>
        public Dictionary<int, Diagnostic_Result> itemDiagnosticStatus = new Dictionary<int, Diagnostic_Result>();
        /// <summary>
        /// Written only by CheckChanged, using the same int keys as itemDiagnosticStatus; a true
        /// value makes that item count as Ignore in GetOverallStatus.
        /// </summary>
        public Dictionary<int, bool> itemAckStatus = new Dictionary<int, bool>();
        private bool reviewChecked;

        /// <summary>
        /// Copied from the last WPTTallyDiagnostic passed to UpdateGUI; they stay zero until one
        /// arrives.
        /// </summary>
        int WPT_Num_OK = 0; 
        int WPT_Num_Offline = 0; 
        int WPT_Num_Stranded = 0; 
        int WPT_Num_NonCommissioned = 0;
        /// <summary>
        /// Same as the WPT counts, filled from the last RWALTallyDiagnostic result.
        /// </summary>
        int RWAL_Num_OK = 0; 
        int RWAL_Num_Offline = 0; 
        int RWAL_Num_Stranded = 0; 
        int RWAL_Num_NonCommissioned = 0; 
        
        /// <summary>
        /// Set from the most recent database result and exposed through IsDBWarning and IsDBError.
        /// </summary>
        bool DBWarning = false; 
        bool DBError = false;

        public bool IsDBWarning() { return DBWarning; }
        public bool IsDBError() { return DBError; }
        public int GetWPTOKCount() { return WPT_Num_OK; }
        public int GetWPTOfflineCount() { return WPT_Num_Offline; }
        public int GetWPTStrandedCount() { return WPT_Num_Stranded; }
        public int GetWPTNonCommissionedCount() { return WPT_Num_NonCommissioned; }
        public int GetRWALOKCount() { return RWAL_Num_OK; }
        public int GetRWALOfflineCount() { return RWAL_Num_Offline; }
        public int GetRWALStrandedCount() { return RWAL_Num_Stranded; }
        public int GetRWALNonCommissionedCount() { return RWAL_Num_NonCommissioned; }
        

        /// <summary>
        /// Creates a new PresenterHierarchyService that is tied to this presenter.
        /// </summary>
        public InstallationViewPresenter(IInstallationView view)
        {
            this.view = view;
            this.hierarchyService = new PresenterHierarchyService(this);
        }

        public IInstallationView View
        {
            get { return view; }
        }

        public PresenterHierarchyService Hierarchy
        {
            get { return hierarchyService; }
        }

        public bool ReviewChecked
        {
            get { return reviewChecked; }
            set { reviewChecked = value; }
        }

        /// <summary>
        /// Resets the view only when no diagnostic has run yet; in any other run state the view
        /// keeps what it shows. An exception is reported through the view instead of being
        /// rethrown.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                if (CurrentRunState == Diagnostic_Run_Status.NeverRun)
                {
                    view.DBSummary = string.Empty;
                    view.WPTSummary = string.Empty;
                    view.RWALSummary = string.Empty;
                    view.DuplicateSummary = string.Empty;
                    
                    view.DatabaseItemImage((int)Diagnostic_Result.NotRun);
                    view.WPTItemImage((int)Diagnostic_Result.NotRun);
                    view.RWALItemImage((int)Diagnostic_Result.NotRun);
                    view.DuplicateItemImage((int)Diagnostic_Result.NotRun);

                    view.EnableDBItem = false;
                    view.EnableWPTItem = false;
                    view.EnableRWALItem = false;
                    view.EnableDuplicateItem = false;
                    view.EnableReview = false;
                }
            }
            catch (Exception other)
            {
                view.ShowErrorMessage(other.Message);
            }
        }

        public override void ClearACKs()
        {
            view.DBAckChecked = false;
            view.WPTAckChecked = false;
            view.RWALAckChecked = false;
            view.DUPAckChecked = false;
            view.ReviewChecked = false;
        }

        /// <summary>
        /// UpdateGUI calls this on every result, so the items become enabled as soon as any one
        /// diagnostic finishes.
        /// </summary>
        private void EnableSummaryItems()
        {
            view.EnableDBItem = true;
            view.EnableWPTItem = true;
            view.EnableRWALItem = true;
            view.EnableDuplicateItem = true;
        }

        private void EnableReview()
        {
            view.EnableReview = true;
        }

        /// <summary>
        /// Chooses a branch by comparing the exact runtime type with ==, so a subclass of one of
        /// these diagnostics matches none of the branches. For such a type, only the summary items
        /// and review are enabled. Each branch ends with its own return.
        /// </summary>
        public override void UpdateGUI(BaseDiagnostic itemEngine, Diagnostic_Result result)
        {
            EnableSummaryItems();
            EnableReview();

            if (itemEngine.GetType() == typeof(DBDiagnostic))
            {
                // Cleared before the new result is read so that a warning or error from an earlier
                // run does not linger.
                DBWarning = false;
                DBError = false;
                view.DBSummary = itemEngine.DiagnosticSummary;
                view.DatabaseItemImage((int)result);
                // Overwrites any earlier result for the same item, so a rerun replaces its entry
                // and does not add a second one.
                itemDiagnosticStatus[(int)Tab_Installation.DB] = result;        // to determine summary result and also to check any errors
                if (result == Diagnostic_Result.OK)
                {
                    // An OK item hides its checkbox, because nothing needs acknowledging.
                    view.DBCheckVisible = false;
                }
                else
                {
                    view.DBCheckVisible = true;  // to allow user to acknowledge and uncheck
                    if (result == Diagnostic_Result.Warning)
                        DBWarning = true;
                    if (result == Diagnostic_Result.Error)
                        DBError = true;
                }

                // When the detail data is null, the database fields in mainResult are set to empty
                // strings rather than left with values from an earlier run.
                DBInfo db = (itemEngine as DBDiagnostic).GetDetailData();
                if (db != null)
                {
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.Edition = db.Edition + " " + db.Version;
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.MaxSize = db.MaxSizeStringInGB;
                    // For example, a CurrentSize of 512 and a SizePercent of 12.345 give "512 MB (
                    // 12.35 % )"; the "0.##" format keeps at most two decimals and drops trailing
                    // zeros, so 12.5 shows as "12.5".
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.CurrentSize = db.CurrentSize.ToString() + " MB ( " + string.Format("{0:0.##}", db.SizePercent) + " % )";
                    // Uses the default ToString of MinTime and MaxTime, so the format follows
                    // those types and the current culture.
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.TimeRange = db.MinTime.ToString() + " - " + db.MaxTime.ToString();
                }
                else
                {
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.Edition = string.Empty;
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.MaxSize = string.Empty;
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.CurrentSize = string.Empty;
                    MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.TimeRange = string.Empty;
                }
                // Written on both the null and non-null paths, so mainResult always carries the
                // flags of the latest database run.
                MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.Warning = DBWarning;
                MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.Error = DBError;
                return;
            }
            else if (itemEngine.GetType() == typeof(WPTTallyDiagnostic))
            {
                view.WPTSummary = itemEngine.DiagnosticSummary;
                view.WPTItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_Installation.WPT] = result;  // to determine summary result  and also to check any errors
                if (result == Diagnostic_Result.OK)
                {
                    view.WPTCheckVisible = false;
                }
                else
                {
                    view.WPTCheckVisible = true;  // to allow user to acknowledge and uncheck
                }
                // The counts are kept in this presenter for the Get…Count accessors and are also
                // copied into mainResult below.
                WPT_Num_OK = (itemEngine as WPTTallyDiagnostic).GetOKCount();
                WPT_Num_Offline = (itemEngine as WPTTallyDiagnostic).GetOfflineCount();
                WPT_Num_Stranded = (itemEngine as WPTTallyDiagnostic).GetStrandedCount();
                WPT_Num_NonCommissioned = (itemEngine as WPTTallyDiagnostic).GetNonCommissionedCount();

                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.DetailResult = (itemEngine as WPTTallyDiagnostic).GetDetailData();
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.OKCount = WPT_Num_OK;
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.OfflineCount = WPT_Num_Offline;
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.StrandedCount = WPT_Num_Stranded;
                MainViewPresenter.mainResult.InstallationDiagnostic.WPTTallyDiagnostic.NonCommissionedCount = WPT_Num_NonCommissioned;

                return;
            }
            else if (itemEngine.GetType() == typeof(RWALTallyDiagnostic))
            {
                view.RWALSummary = itemEngine.DiagnosticSummary;
                view.RWALItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_Installation.RWAL] = result;  // to determine summary result  and also to check any errors
                if (result == Diagnostic_Result.OK)
                {
                    view.RWALCheckVisible = false;
                }
                else
                {
                    view.RWALCheckVisible = true;  // to allow user to acknowledge and uncheck
                }
                // Same pattern as the WPT branch, reading the counts from the RWAL tally engine.
                RWAL_Num_OK = (itemEngine as RWALTallyDiagnostic).GetOKCount();
                RWAL_Num_Offline = (itemEngine as RWALTallyDiagnostic).GetOfflineCount();
                RWAL_Num_Stranded = (itemEngine as RWALTallyDiagnostic).GetStrandedCount();
                RWAL_Num_NonCommissioned = (itemEngine as RWALTallyDiagnostic).GetNonCommissionedCount();

                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.DetailResult = (itemEngine as RWALTallyDiagnostic).GetDetailData();
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OKCount = RWAL_Num_OK;
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.OfflineCount = RWAL_Num_Offline;
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.StrandedCount = RWAL_Num_Stranded;
                MainViewPresenter.mainResult.InstallationDiagnostic.RWALTallyDiagnostic.NonCommissionedCount = RWAL_Num_NonCommissioned;

                return;
            }
            else if (itemEngine.GetType() == typeof(DUPDiagnostic))
            {
                view.DuplicateSummary = itemEngine.DiagnosticSummary;
                view.DuplicateItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_Installation.DUP] = result;  // to determine summary result and also to check any errors
                if (result == Diagnostic_Result.OK)
                {
                    view.DuplicateCheckVisible = false;
                }
                else
                {
                    view.DuplicateCheckVisible = true;  // to allow user to acknowledge and uncheck
                }
                MainViewPresenter.mainResult.InstallationDiagnostic.DuplicationDiagnostic.DetailWPTResult = (itemEngine as DUPDiagnostic).GetDetailWPTData();
                MainViewPresenter.mainResult.InstallationDiagnostic.DuplicationDiagnostic.DetailRWALResult = (itemEngine as DUPDiagnostic).GetDetailRWALData();
                return;
            }
        }

        /// <summary>
        /// Stores the review state, swaps the image and label text between the before and after
        /// strings, and passes only the boolean to the parent's tab status.
        /// </summary>
        public void ReviewChanged(bool reviewChecked)
        {
            ReviewChecked = reviewChecked;   // update review check result
            if (reviewChecked)
            {
                view.ReviewImage((int)Images.OK);
                view.ReviewLableText = Properties.Resources.STR_REVIEW_AFTER;
            }
            else
            {
                view.ReviewImage((int)Images.Warning);
                view.ReviewLableText = Properties.Resources.STR_REVIEW_BEFORE;
            }
            (ParentPresenter as MainViewPresenter).ChangeTabPageStatus(Main_TabPages.Installation, reviewChecked);
        }

        /// <summary>
        /// Records the acknowledgement, then moves the parent's ErrorCount or WarningCount by one
        /// for an item whose stored result is Error or Warning. For example, ticking a database
        /// Error lowers ErrorCount by 1, and unticking it raises ErrorCount by 1 again. OK, NotRun
        /// and items that never reported leave the counts unchanged. The parent then gets the
        /// recomputed overall status together with the review flag.
        /// </summary>
        public void CheckChanged(Tab_Installation item, bool checkChecked)
        {
            itemAckStatus[(int)item] = checkChecked; // update check result

            if (checkChecked)  // checked
            {
                // The ContainsKey guard means that acknowledging an item before it has produced a
                // result only records the acknowledgement.
                if (itemDiagnosticStatus.ContainsKey((int)item))
                { 
                    // reduce count of errors and warning for summary purpose
                    if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Error)
                        (ParentPresenter as MainViewPresenter).ErrorCount -= 1;
                    else if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Warning)
                        (ParentPresenter as MainViewPresenter).WarningCount -= 1;
                }
            }
            else  // unchecked
            {
                if (itemDiagnosticStatus.ContainsKey((int)item))
                {
                    // restore count of errors and warning for summary purpose
                    if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Error)
                        (ParentPresenter as MainViewPresenter).ErrorCount += 1;
                    else if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Warning)
                        (ParentPresenter as MainViewPresenter).WarningCount += 1;
                }
            }
            (ParentPresenter as MainViewPresenter).ChangeTabPageStatus(Main_TabPages.Installation, GetOverallStatus() , ReviewChecked);

        }

        /// <summary>
        /// Combines all reported items with the precedence Error &gt; Warning &gt; Ignore &gt; OK,
        /// where an acknowledged item counts as Ignore. The result therefore does not depend on the
        /// dictionary's order, and an empty dictionary gives NotRun. For example, an acknowledged
        /// database Warning plus an OK WPT gives Ignore, whichever entry comes first.
        /// </summary>
        private Diagnostic_Result GetOverallStatus()
        {
            Diagnostic_Result overallStatus = Diagnostic_Result.NotRun;
            Diagnostic_Result status = Diagnostic_Result.NotRun;

            foreach (KeyValuePair<int,Diagnostic_Result> entry in itemDiagnosticStatus)
            {
                // check whether result is acknowledged (by checkbox)
                if (itemAckStatus.ContainsKey(entry.Key) && itemAckStatus[entry.Key] == true)
                    status = Diagnostic_Result.Ignore;
                else
                    status = entry.Value;

                // process result
                if (status == Diagnostic_Result.Error)
                    overallStatus = Diagnostic_Result.Error;
                else if (status == Diagnostic_Result.Warning)
                {
                    if (overallStatus != Diagnostic_Result.Error) // only when it isnt Error, set it to Warning. If error, no need to set anything.
                        overallStatus = Diagnostic_Result.Warning;
                }
                else if (status == Diagnostic_Result.OK)
                {
                    // OK never replaces Ignore, so one acknowledged item makes the whole tab
                    // Ignore even when every other item is OK.
                    if ((overallStatus != Diagnostic_Result.Error) && (overallStatus != Diagnostic_Result.Warning) && (overallStatus != Diagnostic_Result.Ignore))
                        overallStatus = Diagnostic_Result.OK;
                }
                else if (status == Diagnostic_Result.Ignore)
                {
                    // ignore what state it is
                    if ((overallStatus != Diagnostic_Result.Error) && (overallStatus != Diagnostic_Result.Warning))  // to make sure error and warning action is kept
                        overallStatus = Diagnostic_Result.Ignore;
                }
            }

            return overallStatus;
        }

    }
}
