/*
 * Shows the results of the six system diagnostics and tracks how the user acknowledges them. Each
 * finished diagnostic engine arrives through UpdateGUI, which updates that item's summary, image
 * and check box, records the result in itemDiagnosticStatus under its Tab_System key, and for all
 * but the software-update check copies detail data and counts into the shared
 * MainViewPresenter.mainResult for reporting. CheckChanged and ReviewChanged react to the user:
 * acknowledging an item adjusts the parent's error and warning counts and recomputes the tab
 * status from results and acknowledgements. The parent presenter must be a MainViewPresenter,
 * since those calls cast to it.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
using EvnoTec.Models;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Presenter for System view
    /// </summary>
    public class SystemViewPresenter : BaseViewPresenter
    {
        #region Public variables

        // Item diagnostic status for update Info
        public Dictionary<int, Diagnostic_Result> itemDiagnosticStatus = new Dictionary<int, Diagnostic_Result>();
        /// <summary>
        /// Acknowledgement flags keyed by the same (int)Tab_System values as itemDiagnosticStatus;
        /// a missing key counts as not acknowledged in GetOverallStatus.
        /// </summary>
        public Dictionary<int, bool> itemAckStatus = new Dictionary<int, bool>();

        #endregion Public variables

        #region Private variables

        // View implementer
        private ISystemView view;
        /// <summary>
        /// Created in the constructor with this presenter and exposed read-only through Hierarchy.
        /// </summary>
        private PresenterHierarchyService hierarchyService;

        // R&R Review CHeck
        private bool reviewChecked = false;
        /// <summary>
        /// Counts cached from the most recent HighWPTNumberDiagnostic passed to UpdateGUI; they
        /// stay 0 until one arrives and are read back through the getters.
        /// </summary>
        int WPTCountPerServer = 0;
        int WPTCountPerHUB = 0;
        int WPTErrorCountPerRWAL = 0;
        int WPTWarningCountPerRWAL = 0;
        /// <summary>
        /// Packet totals cached from the most recent FailedPacketDiagnostic, likewise 0 until one
        /// arrives.
        /// </summary>
        int PossibleWPTPacketCount = 0;
        int PossibleRWALPacketCount = 0;
        int WPTPacketErrorCount = 0;
        int RWALPacketErrorCount = 0;
        int WPTPacketWarningCount = 0;
        int RWALPacketWarningCount = 0;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// Initialize System view presenter
        /// </summary>
        /// <param name="view"></param>
        public SystemViewPresenter(ISystemView view)
        { 
            this.view = view;
            this.hierarchyService = new PresenterHierarchyService(this);
       }

        #endregion Constructor

        #region Public Interface

        /// <summary>
        /// Get view interface of SystemViewPresenter
        /// </summary>
        public ISystemView View
        {
            get { return view; }
        }

        /// <summary>
        /// Get Hierarchhy presenter
        /// </summary>
        public PresenterHierarchyService Hierarchy
        {
            get { return this.hierarchyService; }
        }

        /// <summary>
        /// Set by ReviewChanged and passed to the parent with every tab status change from this
        /// presenter.
        /// </summary>
        public bool ReviewChecked
        {
            get { return reviewChecked; }
            set { reviewChecked = value; }
        }

        /// <summary>
        /// Initialize Presenter status
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // The reset runs only while no diagnostic has run: summaries are cleared, every
                // item image shows NotRun, and all items plus the review control are disabled.
                // After a run, Initialize leaves the displayed results alone.
                if (this.CurrentRunState == Diagnostic_Run_Status.NeverRun)
                {
                    view.HighHopSummary = string.Empty;
                    view.FailedPacketSummary = string.Empty;
                    view.HighWPTSummary = string.Empty;
                    view.RSSISummary = string.Empty;
                    view.SWUpdateSummary = string.Empty;
                    view.FWVersionSummary = string.Empty;

                    view.HighHopItemImage((int)Diagnostic_Result.NotRun);
                    view.FailedPacketItemImage((int)Diagnostic_Result.NotRun);
                    view.HighWPTItemImage((int)Diagnostic_Result.NotRun);
                    view.RSSIItemImage((int)Diagnostic_Result.NotRun);
                    view.SWUpdateItemImage((int)Diagnostic_Result.NotRun);
                    view.FWVersionItemImage((int)Diagnostic_Result.NotRun);

                    view.EnableHighHopItem = false;
                    view.EnableFailedPacketItem = false;
                    view.EnableHighWPTItem = false;
                    view.EnableRSSIItem = false;
                    view.EnableSWUpdateItem = false;
                    view.EnableFWVersionItem = false;
                    view.EnableReview = false;
                }
            }
            catch(Exception ex)
            {
                view.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Clears only the check boxes on the view; itemAckStatus, the reviewChecked field and the
        /// parent's counts are not changed here.
        /// </summary>
        public override void ClearACKs()
        {
            view.HighHopAckChecked = false;
            view.HighWPTAckChecked = false;
            view.RSSIAckChecked = false;
            view.FailedPacketAckChecked = false;
            view.ReviewChecked = false;
        }

        private void EnableSummaryItems()
        {
            view.EnableHighHopItem = true;
            view.EnableFailedPacketItem = true;
            view.EnableHighWPTItem = true;
            view.EnableRSSIItem = true;
            view.EnableSWUpdateItem = true;
            view.EnableFWVersionItem = true;
        }

        private void EnableReview()
        {
            view.EnableReview = true;
        }

        /// <summary>
        /// Called once per finished diagnostic engine. Any call enables all six items and the
        /// review control, then the branch is picked by the engine's exact runtime type, so a
        /// subclass of one of these diagnostics matches no branch and only the enabling happens. In
        /// each branch the check box is hidden only for OK, leaving Warning, Error and any other
        /// result open to acknowledgement.
        /// </summary>
        public override void UpdateGUI(BaseDiagnostic itemEngine, Diagnostic_Result result)
        {
            this.EnableSummaryItems();
            this.EnableReview();

            if (itemEngine.GetType() == typeof(HighHopDiagnostic))
            {
                view.HighHopSummary = itemEngine.DiagnosticSummary;
                view.HighHopItemImage((int)result);
                // Indexer assignment adds or replaces, so a rerun overwrites the earlier result
                // instead of throwing on a duplicate key.
                itemDiagnosticStatus[(int)Tab_System.HOP] = result;
                if (result == Diagnostic_Result.OK)
                {
                    view.HighHopCheckVisible = false;
                }
                else
                {
                    view.HighHopCheckVisible = true;
                }

                // SSU result report !
                MainViewPresenter.mainResult.SystemDiagnostic.HighHopDiagnostic.DetailResult = ((HighHopDiagnostic)itemEngine).GetDetailData();
            }
            else if (itemEngine.GetType() == typeof(FailedPacketDiagnostic))
            {
                view.FailedPacketSummary = itemEngine.DiagnosticSummary;
                view.FailedPacketItemImage((int)result);
                // Stored under Tab_System.Failed so CheckChanged and GetOverallStatus can find
                // this item's result.
                itemDiagnosticStatus[(int)Tab_System.Failed] = result;
                if (result == Diagnostic_Result.OK)
                {
                    view.FailedPacketCheckVisible = false;
                }
                else
                {
                    view.FailedPacketCheckVisible = true;
                }

                // SSU result report !
                PossibleWPTPacketCount = ((FailedPacketDiagnostic)itemEngine).GetPossibleWPTPacketCount();
                PossibleRWALPacketCount = ((FailedPacketDiagnostic)itemEngine).GetPossibleRWALPacketCount();
                WPTPacketErrorCount = ((FailedPacketDiagnostic)itemEngine).GetWPTPacketErrorCount();
                RWALPacketErrorCount = ((FailedPacketDiagnostic)itemEngine).GetRWALPacketErrorCount();
                WPTPacketWarningCount = ((FailedPacketDiagnostic)itemEngine).GetWPTPacketWarningCount();
                RWALPacketWarningCount = ((FailedPacketDiagnostic)itemEngine).GetRWALPacketWarningCount();

                // Only the four error and warning counts go into mainResult; the two
                // possible-packet totals stay in this presenter and are read through the getters.
                MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.DetailWPTResult = ((FailedPacketDiagnostic)itemEngine).GetDetailWPTData();
                MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.DetailRWALResult = ((FailedPacketDiagnostic)itemEngine).GetDetailRWALData();
                MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.WPTPacketErrorCount = WPTPacketErrorCount;
                MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.WPTPacketWarningCount = WPTPacketWarningCount;
                MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.RWALPacketErrorCount = RWALPacketErrorCount;
                MainViewPresenter.mainResult.SystemDiagnostic.FailedPacketDiagnostic.RWALPacketWarningCount = RWALPacketWarningCount;

            }
            else if (itemEngine.GetType() == typeof(HighWPTNumberDiagnostic))
            {
                view.HighWPTSummary = itemEngine.DiagnosticSummary;
                view.HighWPTItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_System.WPT] = result;
                if (result == Diagnostic_Result.OK)
                {
                    view.HighWPTCheckVisible = false;
                }
                else
                {
                    view.HighWPTCheckVisible = true;
                }

                // SSU result report !
                WPTCountPerServer = ((HighWPTNumberDiagnostic)itemEngine).GetWPTCountPerServer();
                WPTCountPerHUB = ((HighWPTNumberDiagnostic)itemEngine).GetWPTCountPerHUB();
                // Per-RWAL error and warning counts; they drive RWALSummary below.
                WPTErrorCountPerRWAL = ((HighWPTNumberDiagnostic)itemEngine).GetWPTErrorCountPerRWAL();
                WPTWarningCountPerRWAL = ((HighWPTNumberDiagnostic)itemEngine).GetWPTWarningCountPerRWAL();

                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.DetailHUBResult = ((HighWPTNumberDiagnostic)itemEngine).GetDetailHUBData();
                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.DetailRWALResult = ((HighWPTNumberDiagnostic)itemEngine).GetDetailRWALData();
                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.WPTCountPerServer = WPTCountPerServer;
                // Must follow the assignments of WPTErrorCountPerRWAL and WPTWarningCountPerRWAL
                // above, because GetWPTCountRWALSummary builds its text from those fields.
                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.RWALSummary = GetWPTCountRWALSummary();
                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.WPTCountPerHUB = WPTCountPerHUB;
                // The HUB and SYRARO flags are taken directly from the engine, not cached in this
                // presenter.
                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.HUBWarning = ((HighWPTNumberDiagnostic)itemEngine).IsHUBWarning();
                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.HUBError = ((HighWPTNumberDiagnostic)itemEngine).IsHUBError();
                MainViewPresenter.mainResult.SystemDiagnostic.HighWPTDiagnostic.SYRAROError = ((HighWPTNumberDiagnostic)itemEngine).IsSYRAROError();
            }
            else if (itemEngine.GetType() == typeof(WeakRSSIDiagnostic))
            {
                view.RSSISummary = itemEngine.DiagnosticSummary;
                view.RSSIItemImage((int)result);
                // Stored under Tab_System.RSSI; the detail list below is the only RSSI value sent
                // to mainResult.
                itemDiagnosticStatus[(int)Tab_System.RSSI] = result;
                if (result == Diagnostic_Result.OK)
                {
                    view.RSSICheckVisible = false;
                }
                else
                {
                    view.RSSICheckVisible = true;
                }

                // SSU result report !
                MainViewPresenter.mainResult.SystemDiagnostic.WeakRSSIDiagnostic.DetailResult = ((WeakRSSIDiagnostic)itemEngine).GetDetailData();

            }
            else if (itemEngine.GetType() == typeof(SWUpdateChecker))
            {
                // This branch only updates the view and itemDiagnosticStatus; nothing is written
                // to mainResult for the software-update check.
                view.SWUpdateSummary = itemEngine.DiagnosticSummary;
                view.SWUpdateItemImage((int)result);
                // Recorded like the others, so this item still takes part in acknowledgements and
                // the overall status.
                itemDiagnosticStatus[(int)Tab_System.SW] = result;
                if (result == Diagnostic_Result.OK)
                {
                    view.SWUpdateCheckVisible = false;
                }
                else
                {
                    view.SWUpdateCheckVisible = true;
                }
            }
            else if (itemEngine.GetType() == typeof(FWVersionRetriever))
            {
                view.FWVersionSummary = itemEngine.DiagnosticSummary;
                view.FWVersionItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_System.FW] = result;
                if (result == Diagnostic_Result.OK)
                {
                    view.FWVersionCheckVisible = false;
                }
                else
                {
                    view.FWVersionCheckVisible = true;
                }

                // SSU result report !
                MainViewPresenter.mainResult.SystemDiagnostic.FWVersionDiagnostic.DetailWPTResult = ((FWVersionRetriever)itemEngine).GetDetailWPTData();
                MainViewPresenter.mainResult.SystemDiagnostic.FWVersionDiagnostic.DetailRWALResult = ((FWVersionRetriever)itemEngine).GetDetailRWALData();
            }
        }


        /// <summary>
        /// Each getter returns the value cached by the latest matching diagnostic in UpdateGUI, or
        /// 0 if none has been reported.
        /// </summary>
        public int GetPossibleWPTPacketCount()
        {
            return PossibleWPTPacketCount;
        }
        public int GetPossibleRWALPacketCount()
        {
            return PossibleRWALPacketCount;
        }
        public int GetWPTPacketErrorCount()
        {
            return WPTPacketErrorCount;
        }
        public int GetRWALPacketErrorCount()
        {
            return RWALPacketErrorCount;
        }
        public int GetWPTPacketWarningCount()
        {
            return WPTPacketWarningCount;
        }
        public int GetRWALPacketWarningCount()
        {
            return RWALPacketWarningCount;
        }
        public int GetWPTCountPerServer()
        {
            return WPTCountPerServer;
        }

        public int GetWPTCountPerHUB()
        {
            return WPTCountPerHUB;
        }

        public int GetWPTErrorCountPerRWAL()
        {
            return WPTErrorCountPerRWAL;
        }

        public int GetWPTWarningCountPerRWAL()
        {
            return WPTWarningCountPerRWAL;
        }

        /// <summary>
        /// Builds the RWAL line for the report from the two cached counts. With 2 errors and 3
        /// warnings it gives "2 Error(s) and 3 Warning(s)", with 2 and 0 "2 Error(s)", with 0 and 3
        /// "3 Warning(s)"; when neither count is positive it falls to the else branch and returns
        /// STATUS_OK.
        /// </summary>
        public string GetWPTCountRWALSummary()
        {
            string retVal = string.Empty;
            if (WPTErrorCountPerRWAL > 0 && WPTWarningCountPerRWAL > 0)
            {
                retVal = WPTErrorCountPerRWAL.ToString() + " Error(s) and " + WPTWarningCountPerRWAL.ToString()
                    + " Warning(s)";
            }else if (WPTErrorCountPerRWAL > 0 && WPTWarningCountPerRWAL == 0)
            {
                retVal = WPTErrorCountPerRWAL.ToString() + " Error(s)";
            }else if (WPTWarningCountPerRWAL > 0 && WPTErrorCountPerRWAL == 0)
            {
                retVal = WPTWarningCountPerRWAL.ToString() + " Warning(s)";
            }
            else
            {
                retVal = EvnoTec.Properties.Resources.STATUS_OK;
            }
            return retVal;
        }
        /// <summary>
        /// Validate user's Review check.
        /// </summary>
        /// <param name="reviewChecked"></param>
        public void ReviewChanged(bool reviewChecked)
        {
            // Stores the flag, swaps the review image and label text, then tells the parent using
            // the two-argument ChangeTabPageStatus, which passes no overall result, unlike
            // CheckChanged.
            this.ReviewChecked = reviewChecked;
            if (reviewChecked == true)
            {
                view.ReviewImage((int)Images.OK);
                view.ReviewLableText = EvnoTec.Properties.Resources.STR_REVIEW_AFTER;
            }
            else
            {
                view.ReviewImage((int)Images.Warning);
                view.ReviewLableText = EvnoTec.Properties.Resources.STR_REVIEW_BEFORE;
            }
            ((MainViewPresenter)this.ParentPresenter).ChangeTabPageStatus(Main_TabPages.System, this.ReviewChecked);
        }

        /// <summary>
        /// Moves the parent's counters by one for an item whose recorded result is Error or
        /// Warning: checking subtracts, unchecking adds back. For example, with ErrorCount 3 and
        /// the HOP item at Error, checking gives 2 and unchecking returns 3. Items with no recorded
        /// result or another result leave the counters alone. Each call adjusts the counts, so it
        /// must be called only when the check state really changes.
        /// </summary>
        public void CheckChanged(Tab_System item, bool checkChecked)
        {
            // Stored before the counters move, so GetOverallStatus at the end already sees the new
            // acknowledgement.
            this.itemAckStatus[(int)item] = checkChecked;
            if (checkChecked == true)
            {
                // Without a recorded result nothing is subtracted, e.g. when a check is ticked
                // before its diagnostic has reported.
                if (itemDiagnosticStatus.ContainsKey((int)item))
                {
                    if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Error)
                    {
                        ((MainViewPresenter)this.ParentPresenter).ErrorCount = ((MainViewPresenter)this.ParentPresenter).ErrorCount - 1;
                    }
                    else if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Warning)
                    {
                        ((MainViewPresenter)this.ParentPresenter).WarningCount = ((MainViewPresenter)this.ParentPresenter).WarningCount - 1;
                    }
                }
            }
            else
            {
                if (itemDiagnosticStatus.ContainsKey((int)item))
                {
                    if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Error)
                    {
                        ((MainViewPresenter)this.ParentPresenter).ErrorCount = ((MainViewPresenter)this.ParentPresenter).ErrorCount + 1;
                    }
                    else if (itemDiagnosticStatus[(int)item] == Diagnostic_Result.Warning)
                    {
                        ((MainViewPresenter)this.ParentPresenter).WarningCount = ((MainViewPresenter)this.ParentPresenter).WarningCount + 1;
                    }
                }
            }

            ((MainViewPresenter)this.ParentPresenter).ChangeTabPageStatus(Main_TabPages.System, this.GetOverallStatus(), this.ReviewChecked);
        }

        /// <summary>
        /// Folds all recorded results into one status, treating an acknowledged item as Ignore. The
        /// precedence is Error over Warning over Ignore over OK, independent of dictionary order;
        /// any other value leaves the running result unchanged, and an empty dictionary gives
        /// NotRun. For example HOP at Error but acknowledged, RSSI at OK and FW at Warning give
        /// Ignore, OK, Warning and so Warning.
        /// </summary>
        private Diagnostic_Result GetOverallStatus()
        {
            Diagnostic_Result result = Diagnostic_Result.NotRun;
            Diagnostic_Result curResult = Diagnostic_Result.NotRun;
            foreach (KeyValuePair<int, Diagnostic_Result> item in this.itemDiagnosticStatus)
            {
                // ContainsKey guards the lookup, since an item may have a result but no
                // acknowledgement entry yet.
                if (this.itemAckStatus.ContainsKey(item.Key) && this.itemAckStatus[item.Key])
                {
                    curResult = Diagnostic_Result.Ignore;
                }
                else
                {
                    curResult = item.Value;
                }

                if (curResult == Diagnostic_Result.Error)
                {
                    result = Diagnostic_Result.Error;
                }
                else if (curResult == Diagnostic_Result.Warning)
                {
                    if (result != Diagnostic_Result.Error)
                    {
                        result = Diagnostic_Result.Warning;
                    }
                }
                else if (curResult == Diagnostic_Result.OK)
                {
                    // OK can replace only NotRun or OK, so a single Ignore outranks any number of
                    // OK items.
                    if (result != Diagnostic_Result.Error && result != Diagnostic_Result.Warning && result != Diagnostic_Result.Ignore)
                    {
                        result = Diagnostic_Result.OK;
                    }
                }
                else if (curResult == Diagnostic_Result.Ignore)
                {
                    // Ignore replaces NotRun, OK or an earlier Ignore, but never Error or Warning.
                    if (result != Diagnostic_Result.Error && result != Diagnostic_Result.Warning)
                    {
                        result = Diagnostic_Result.Ignore;
                    }
                }
            }
            // This is the tab result passed to the parent at the end of CheckChanged.
            return result;
        }
        #endregion Public Interface
    }
}
