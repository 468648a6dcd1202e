/*
 * Runs the diagnostic groups, sends each item result to the child tab presenter that shows it, and
 * combines the tab results into one overall status and main message. A run goes from RunDiagnostic
 * through UpdateGUI for each item, then UpdateStatusHierarchy and ChangeMainDiagnosticStatus.
 * SetResultData then copies view and child-presenter state into the static mainResult, which
 * GenerateDataXML and GenerateReport serialize after CheckUserActionResult refreshes the review
 * and acknowledgement flags. LoadDataIntoForm works the other way: it deserializes a saved file
 * into mainResult and pushes it back into every tab. Review checkbox changes arrive through
 * ChangeTabPageStatus, which recomputes the overall status from the per-tab result and review
 * dictionaries.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.IO;
using System.Linq;

using EvnoTec.Presentation.Result;
using EvnoTec.Presentation.Forms;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.DataAccess.SQLServer;


namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Child tab presenters are fetched from hierarchyService by Main_TabPages index and cast to
    /// their concrete presenter types. Each index must return the matching presenter type, or the
    /// cast throws InvalidCastException.
    /// </summary>
    public class MainViewPresenter : BaseViewPresenter
    {
        /// <summary>
        /// The view that every message, icon and header value is written to; it is set once in the
        /// constructor.
        /// </summary>
        private IMainView mainView;
        
        /// <summary>
        /// Created with this presenter as its owner; all child tab presenters are reached through
        /// it.
        /// </summary>
        private PresenterHierarchyService hierarchyService;

        /// <summary>
        /// Group-level result per tab, keyed by the int value of Main_TabPages. It holds only tabs
        /// whose group ran in this run. Server is absent when not on SYRARO and Wireless is never
        /// added, and UpdateStatusHierarchy paints only tabs found here.
        /// </summary>
        private Dictionary<int, Diagnostic_Result> tabDiagnosticStatus = new Dictionary<int, Diagnostic_Result>();
        /// <summary>
        /// Review checkbox state per tab, keyed like tabDiagnosticStatus; a tab missing here counts
        /// as not reviewed. RunDiagnostic itself does not clear this dictionary.
        /// </summary>
        private Dictionary<int, bool> tabReviewStatus = new Dictionary<int, bool>();

        /// <summary>
        /// Item-level Warning and Error counts from the Installation, Server, System and HVAC tabs,
        /// reset at the start of each run. They supply the numbers in the main message, and
        /// Wireless results are not counted.
        /// </summary>
        private int warningCount;
        private int errorCount;
        /// <summary>
        /// Last overall result given to ChangeMainDiagnosticStatus, after Ignore has been turned
        /// into OK. CheckUserActionResult saves it into the data file and LoadDataIntoForm restores
        /// it from there.
        /// </summary>
        private Diagnostic_Result mainDiagnosticResult;

        /// <summary>
        /// Length of the default analysis window in hours; the constructor replaces this 24 with
        /// the application setting.
        /// </summary>
        private int analysisTimeRangeInHours = 24;

        /// <summary>
        /// One static result object shared by every instance. A run fills it in place, and
        /// LoadDataIntoForm replaces it wholesale with the deserialized file.
        /// </summary>
        public static MainResult mainResult = new MainResult();

        /// <summary>
        /// Folder and executable whose presence is the last check in IsOnSYRARO.
        /// </summary>
        private static string DATA_COLLECTOR_FILE_PATH = @"C:\Program Files\Contoso Systems\WPT_USBDCService\";
        private static string DATA_COLLECTOR_FILE_NAME = "WPT_USBDCService.exe";

        #region Constructor

        /// <summary>
        /// Stores the view, creates the hierarchy service and reads the window length from
        /// settings; no view member is touched here.
        /// </summary>
        public MainViewPresenter(IMainView view)
        {
            mainView = view;

            hierarchyService = new PresenterHierarchyService(this);

            // Later reads by ResetGlobalTimes and GetGlobalIntervalInHours use this setting value,
            // not the field's initial 24.
            analysisTimeRangeInHours = EvnoTec.Properties.Settings.Default.AnalysisTimeRange_Hours;
        }

        #endregion

        #region Properties

        public IMainView View
        {
            get
            {
                return mainView;
            }
        }

        /// <summary>
        /// The public setter lets other code change the count that ChangeMainDiagnosticStatus puts
        /// into the message.
        /// </summary>
        public int WarningCount
        {
            get
            {
                return warningCount;
            }
            set
            {
                warningCount = value;
            }
        }

        public int ErrorCount
        {
            get
            {
                return errorCount;
            }
            set
            {
                errorCount = value;
            }
        }

        public PresenterHierarchyService Hierarchy
        {
            get
            {
                return hierarchyService;
            }
        }

        #endregion

        #region Public functions

        /// <summary>
        /// Sets the never-run state before Initialize, so the hierarchy starts from that state.
        /// ClearGUI calls this to wipe results after a run or load.
        /// </summary>
        public void InitializeHierarchyControls()
        {
            hierarchyService.CurrentRunState = Diagnostic_Run_Status.NeverRun;
            hierarchyService.Initialize();
        }

        /// <summary>
        /// Fills the version label and, only for a presenter that has never run, resets the view to
        /// its empty state.
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // Initialize tool version label.
                String strVersion = this.GetType().Assembly.GetName().Version.ToString();
                mainView.MainToolVersion = strVersion.Remove(strVersion.IndexOf('.', strVersion.IndexOf('.') + 1));

                // Check current run state.
                if (CurrentRunState == Diagnostic_Run_Status.NeverRun)
                {
                    // After a run or a load the current display is kept; only the never-run state
                    // resets it.
                    SetGUIInitialized();
                }
            }
            catch (Exception e)
            {
                // Any failure is shown as a message instead of propagating. This includes a
                // version string with one dot, where the inner IndexOf returns -1 and Remove
                // throws.
                mainView.ShowErrorMessage(e.Message);
            }
        }

        /// <summary>
        /// Puts the header, progress bar, time window and tab icons into the not-run look, and
        /// hides the tab pane until results exist.
        /// </summary>
        public void SetGUIInitialized()
        {
            mainView.MainMessage = Properties.Resources.MAIN_LABEL_MESSAGE_INIT;
            // The NotRun value doubles as the image index for the main message icon.
            mainView.MainMessageImage((int) Diagnostic_Result.NotRun);

            mainView.MainSYRAROVersion = "";
            mainView.MainHUSBVersion = "";
            mainView.MainSiteID = "";
            mainView.MainSiteName = "";
            mainView.MainLastRunTime = Properties.Resources.STATUS_NEVERRUN;
            mainView.ShowMainProgrssBar(false);

            // Also fills the start and end time controls with a fresh window that ends now.
            ResetGlobalTimes();

            // The pane is hidden so no stale tab content shows before the first run; the four
            // diagnostic tab icons are then set to NotRun.
            mainView.ShowTabPane(false);
            mainView.InstallationTabPageImage = (int) Diagnostic_Result.NotRun;
            mainView.ServerTabPageImage = (int) Diagnostic_Result.NotRun;
            mainView.SystemTabPageImage = (int) Diagnostic_Result.NotRun;
            mainView.HVACTabPageImage = (int) Diagnostic_Result.NotRun;
        }

        /// <summary>
        /// Only a presenter that has run or loaded data resets its child tabs; a never-run
        /// presenter has nothing to clear.
        /// </summary>
        public void ClearGUI()
        {
            if (CurrentRunState != Diagnostic_Run_Status.NeverRun)
            {
                InitializeHierarchyControls();
            }
        }

        /// <summary>
        /// Sends one item result to the presenter of the tab its group belongs to, chosen by the
        /// item's parent type. It counts Error and Warning for the four diagnostic tabs and
        /// advances the progress bar once per call. Wireless is matched on the item's own type,
        /// because RunDiagnostic runs RWALPacketRetriever directly, and its results are not
        /// counted. Any other type throws before the progress bar moves.
        /// </summary>
        public override void UpdateGUI(BaseDiagnostic itemEngine, Diagnostic_Result result)
        {
            if (itemEngine.GetParentType() == typeof(InstallationDiagnostic))
            {
                // The cast relies on the Installation index returning an
                // InstallationViewPresenter.
                InstallationViewPresenter installationView = (InstallationViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Installation);
                installationView.UpdateGUI(itemEngine, result);

                if (result == Diagnostic_Result.Error)
                {
                    // OK, Ignore and NotRun items leave both counts unchanged.
                    errorCount++;
                }
                else if (result == Diagnostic_Result.Warning)
                {
                    warningCount++;
                }
            }
            else if (itemEngine.GetParentType() == typeof(ServerDiagnostic))
            {
                ServerViewPresenter serverView = (ServerViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Server);
                serverView.UpdateGUI(itemEngine, result);

                if (result == Diagnostic_Result.Error)
                {
                    errorCount++;
                }
                else if (result == Diagnostic_Result.Warning)
                {
                    warningCount++;
                }
            }
            else if (itemEngine.GetParentType() == typeof(SystemDiagnostic))
            {
                SystemViewPresenter systemView = (SystemViewPresenter)hierarchyService.GetChild((int)Main_TabPages.System);
                systemView.UpdateGUI(itemEngine, result);

                if (result == Diagnostic_Result.Error)
                {
                    errorCount++;
                }
                else if (result == Diagnostic_Result.Warning)
                {
                    warningCount++;
                }
            }
            else if (itemEngine.GetParentType() == typeof(HVACDiagnostic))
            {
                HVACViewPresenter hvacView = (HVACViewPresenter)hierarchyService.GetChild((int)Main_TabPages.HVAC);
                hvacView.UpdateGUI(itemEngine, result);

                if (result == Diagnostic_Result.Error)
                {
                    errorCount++;
                }
                else if (result == Diagnostic_Result.Warning)
                {
                    warningCount++;
                }
            }
            else if (itemEngine.GetType() == typeof(RWALPacketRetriever))
            {
                WirelessViewPresenter wirelessView = (WirelessViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Wireless);
                // The wireless result goes only to its tab; neither count changes.
                wirelessView.UpdateGUI(itemEngine, result);
            }
            else
            {
                // Inside RunDiagnostic this is caught by the outer handler, which ends the run and
                // shows an error message.
                throw new NotImplementedException();
            }

            // One step per item. SetMainInformation and the end of RunDiagnostic each add one
            // more.
            mainView.IncrementProgressBar();
        }

        /// <summary>
        /// Rebuilds every tab icon and the overall status from the group results and review flags.
        /// A clean tab (OK or Ignore) shows OK once reviewed and Warning until then; Warning, Error
        /// and NotRun pass through unchanged. The overall result is the worst tab, ranked Error
        /// over Warning over OK. Example: Installation OK and reviewed, System OK not reviewed and
        /// HVAC Error give the icons OK, Warning and Error, with Error overall. If HVAC were OK and
        /// reviewed, the overall result would be Warning until System is reviewed.
        /// </summary>
        private void UpdateStatusHierarchy()
        {
            // Starts at NotRun, so with no tab results the overall status stays NotRun and the
            // message text is left as it is.
            Diagnostic_Result maxDiagResult = Diagnostic_Result.NotRun;
            Diagnostic_Result tabResult = Diagnostic_Result.NotRun;
            foreach (KeyValuePair<int, Diagnostic_Result> kvPair in tabDiagnosticStatus)
            {
                // A tab with no entry in tabReviewStatus is treated as not reviewed.
                if (tabReviewStatus.ContainsKey(kvPair.Key) && tabReviewStatus[kvPair.Key] == true)
                {
                    if (kvPair.Value == Diagnostic_Result.OK || kvPair.Value == Diagnostic_Result.Ignore)
                    {
                        tabResult = Diagnostic_Result.OK;
                    }
                    else
                    {
                        tabResult = kvPair.Value; ;
                    }
                }
                else
                {
                    // An unreviewed clean tab becomes Warning, so the user is prompted to review
                    // it.
                    if (kvPair.Value == Diagnostic_Result.OK || kvPair.Value == Diagnostic_Result.Ignore)
                    {
                        tabResult = Diagnostic_Result.Warning;
                    }
                    else
                    {
                        tabResult = kvPair.Value;
                    }
                }
                // The key is cast back to Main_TabPages; this works because both dictionaries are
                // keyed by that enum's values.
                mainView.TabPageImage((Main_TabPages)kvPair.Key, (int) tabResult);

                // NotRun tabs match no branch below and do not affect the overall result.
                if (tabResult == Diagnostic_Result.Error)
                {
                    maxDiagResult = Diagnostic_Result.Error;
                }
                else if (tabResult == Diagnostic_Result.Warning)
                {
                    // A Warning never replaces an Error found earlier, whatever order the tabs
                    // come in.
                    if (maxDiagResult != Diagnostic_Result.Error)
                    {
                        maxDiagResult = Diagnostic_Result.Warning;
                    }
                }
                else if (tabResult == Diagnostic_Result.OK)
                {
                    // OK only replaces NotRun, so any Warning or Error from another tab wins.
                    if (maxDiagResult != Diagnostic_Result.Error && maxDiagResult != Diagnostic_Result.Warning)
                    {
                        maxDiagResult = Diagnostic_Result.OK;
                    }
                }
                else if (tabResult == Diagnostic_Result.Ignore)
                {
                    if (maxDiagResult != Diagnostic_Result.Error && maxDiagResult != Diagnostic_Result.Warning)
                    {
                        maxDiagResult = Diagnostic_Result.Ignore;
                    }
                }
            }

            // The combined result decides the main icon and message, and becomes
            // mainDiagnosticResult.
            ChangeMainDiagnosticStatus(maxDiagResult);
        }

        /// <summary>
        /// Sets the main icon, message and stored overall result, showing Ignore as OK. The message
        /// carries the item counts. For example, 2 errors with 0 warnings use the error-only text
        /// with 2, and 2 errors with 3 warnings use the combined text with 2 and 3. A Warning with
        /// no counted item warnings shows the review message instead of a count.
        /// </summary>
        public void ChangeMainDiagnosticStatus(Diagnostic_Result result)
        {
            if (result == Diagnostic_Result.Ignore)
            {
                result = Diagnostic_Result.OK;
            }
            mainView.MainMessageImage((int)result);

            // Default text, kept for any result that has no case below.
            string mainMsg = Properties.Resources.MAIN_LABEL_MESSAGE_INIT;
            switch (result)
            {
                case Diagnostic_Result.OK:
                case Diagnostic_Result.Ignore:
                    mainMsg = Properties.Resources.MAIN_LABEL_MESSAGE_OK;
                    break;
                case Diagnostic_Result.Warning:
                    // warningCount is item-level, so a tab that is Warning only because it is
                    // unreviewed adds nothing to it.
                    if (warningCount == 0)
                    {
                        mainMsg = Properties.Resources.MAIN_LABEL_MESSAGE_WARNING_REVIEW;
                    }
                    else
                    {
                        mainMsg = string.Format(Properties.Resources.MAIN_LABEL_MESSAGE_WARNING_ONLY, warningCount);
                    }
                    break;
                case Diagnostic_Result.Error:
                    // Error with no warnings picks the text that takes only errorCount; otherwise
                    // both counts fill the combined text.
                    if (warningCount == 0)
                    {
                        mainMsg = string.Format(Properties.Resources.MAIN_LABEL_MESSAGE_ERROR_ONLY, errorCount);
                    }
                    else
                    {
                        mainMsg = string.Format(Properties.Resources.MAIN_LABEL_MESSAGE_ERROR_WARNING, errorCount, warningCount);
                    }                    
                    break;
            }

            // NotRun still changes the icon, but the previous message text stays on screen.
            if (result != Diagnostic_Result.NotRun)
            {
                mainView.MainMessage = mainMsg;
            }

            // Stored after the Ignore mapping, so this method never stores Ignore.
            mainDiagnosticResult = result;
        }

        /// <summary>
        /// Called when a tab's review checkbox changes. The flag is stored even for a tab with no
        /// result yet. The icon is set directly only when a tab with an OK result is reviewed;
        /// UpdateStatusHierarchy then repaints every tab that has a result.
        /// </summary>
        public void ChangeTabPageStatus(Main_TabPages tabPage, bool reviewChecked)
        {
            tabReviewStatus[(int) tabPage] = reviewChecked;

            // Checking Keys first avoids a KeyNotFoundException for tabs that did not run, such as
            // Server when not on SYRARO.
            if(tabDiagnosticStatus.Keys.Contains((int) tabPage) && tabDiagnosticStatus[(int) tabPage] == Diagnostic_Result.OK)
            {
                if (reviewChecked == true)
                {
                    switch (tabPage)
                    {
                        case Main_TabPages.Installation:
                            mainView.InstallationTabPageImage = (int)Diagnostic_Result.OK;
                            break;
                        case Main_TabPages.Server:
                            mainView.ServerTabPageImage = (int)Diagnostic_Result.OK;
                            break;
                        case Main_TabPages.System:
                            mainView.SystemTabPageImage = (int)Diagnostic_Result.OK;
                            break;
                        case Main_TabPages.HVAC:
                            mainView.HVACTabPageImage = (int)Diagnostic_Result.OK;
                            break;
                    }
                }
            }

            UpdateStatusHierarchy();
        }

        /// <summary>
        /// Overload that also replaces the tab's group result, but only for tabs already in
        /// tabDiagnosticStatus. A tab that did not run is never added here, though its review flag
        /// is still recorded.
        /// </summary>
        public void ChangeTabPageStatus(Main_TabPages tabPage, Diagnostic_Result newResult, bool reviewChecked)
        {
            tabReviewStatus[(int)tabPage] = reviewChecked;

            if (tabDiagnosticStatus.Keys.Contains((int)tabPage))
            {
                tabDiagnosticStatus[(int)tabPage] = newResult;

                // Unlike the other overload, Ignore also counts as clean here and is painted OK
                // when reviewed.
                if (tabDiagnosticStatus[(int)tabPage] == Diagnostic_Result.OK || tabDiagnosticStatus[(int)tabPage] == Diagnostic_Result.Ignore)
                {

                    if (reviewChecked == true)
                    {
                        switch (tabPage)
                        {
                            case Main_TabPages.Installation:
                                mainView.InstallationTabPageImage = (int)Diagnostic_Result.OK;
                                break;
                            case Main_TabPages.Server:
                                mainView.ServerTabPageImage = (int)Diagnostic_Result.OK;
                                break;
                            case Main_TabPages.System:
                                mainView.SystemTabPageImage = (int)Diagnostic_Result.OK;
                                break;
                            case Main_TabPages.HVAC:
                                mainView.HVACTabPageImage = (int)Diagnostic_Result.OK;
                                break;
                        }
                    }
                }
            }

            UpdateStatusHierarchy();
        }

        /// <summary>
        /// Hours in the default analysis window, taken from settings in the constructor.
        /// </summary>
        public int GetGlobalIntervalInHours()
        {
            return analysisTimeRangeInHours;
        }

        /// <summary>
        /// Start and end are read back from the view, so a range the user edited there is what the
        /// diagnostics use.
        /// </summary>
        public DateTime GetGlobalStartTime()
        {
            return mainView.StartTime;
        }

        public DateTime GetGlobalEndTime()
        {
            return mainView.EndTime;
        }

        /// <summary>
        /// The window ends now and starts analysisTimeRangeInHours earlier, so 24 covers the last
        /// day. DateTime.Now is read twice, so the end can be a few ticks later than start plus the
        /// range.
        /// </summary>
        public void ResetGlobalTimes()
        {
            mainView.StartTime = DateTime.Now - new TimeSpan(analysisTimeRangeInHours, 0, 0);
            mainView.EndTime = DateTime.Now;
        }

        /// <summary>
        /// One complete run. State is cleared, the window and run time are fixed, and site
        /// information is read. Every group from DiagnosticEngine then runs item by item in list
        /// order, and each item result goes through UpdateGUI before the group result is stored for
        /// its tab. After all groups come the combined status, the AlreadyRun state, the copy into
        /// mainResult and the data file, each reading what the earlier steps filled in.
        /// </summary>
        public void RunDiagnostic(bool IsOnSYRARO)
        {
            try
            {
                // Initialize the diagnostic result of each tabs
                tabDiagnosticStatus.Clear();

                // Acknowledgement ticks from the previous run are cleared through the hierarchy
                // service before new results arrive.
                ClearAllACKs();

                // The counters restart so the main message counts only this run.
                errorCount = 0;
                warningCount = 0;

                // set analysis interval
                if (mainView.TargetTimeChanged == false)
                {
                    // With an unedited window, a fresh one ending now is used and its end time
                    // becomes the run time.
                    ResetGlobalTimes();
                    mainView.MainLastRunTime = mainView.EndTime.ToString();
                }
                else
                {                    
                    // An edited window is kept as the user set it, and the run time is the current
                    // clock.
                    mainView.MainLastRunTime = System.DateTime.Now.ToString();
                }

                // Start retriving the main information
                MainInfoRetriever mainInfoRetriver = new MainInfoRetriever(IsOnSYRARO);
                // Header data comes first; SetMainInformation also advances the progress bar once.
                SetMainInformation(mainInfoRetriver.RetrieveData());

                // Start diagnostic engine
                DiagnosticEngine diagnosticEngine = new DiagnosticEngine(this, GetGlobalStartTime(), GetGlobalEndTime());

                // Group types are matched exactly with GetType, so only these five types are
                // accepted and any other reaches the throw below.
                foreach (BaseDiagnostic diagnostic in diagnosticEngine.GroupDiagnosticList)
                {
                    if (diagnostic.GetType() == typeof(InstallationDiagnostic))
                    {
                        foreach (BaseDiagnostic itemDiagnostic in ((InstallationDiagnostic)diagnostic).ItemDiagnosticList)
                        {
                            // Each item runs and is shown at once, so the tabs and progress bar
                            // update item by item.
                            Diagnostic_Result itemDiagnosticResult = itemDiagnostic.Run();

                            UpdateGUI(itemDiagnostic, itemDiagnosticResult);
                        }

                        // The group result is read only after every item in the group has run.
                        tabDiagnosticStatus[(int)Main_TabPages.Installation] = diagnostic.DiagnosticResult;
                    }
                    else if (diagnostic.GetType() == typeof(ServerDiagnostic))
                    {
                        // Off SYRARO the server group is skipped entirely. That leaves no Server
                        // entry in tabDiagnosticStatus and no progress steps for its items.
                        if (IsOnSYRARO)
                        {
                            foreach (BaseDiagnostic itemDiagnostic in ((ServerDiagnostic)diagnostic).ItemDiagnosticList)
                            {
                                Diagnostic_Result itemDiagnosticResult = itemDiagnostic.Run();
                                UpdateGUI(itemDiagnostic, itemDiagnosticResult);
                            }

                            tabDiagnosticStatus[(int)Main_TabPages.Server] = diagnostic.DiagnosticResult;
                        }
                    }
                    else if (diagnostic.GetType() == typeof(SystemDiagnostic))
                    {
                        foreach (BaseDiagnostic itemDiagnostic in ((SystemDiagnostic)diagnostic).ItemDiagnosticList)
                        {
                            Diagnostic_Result itemDiagnosticResult = itemDiagnostic.Run();

                            UpdateGUI(itemDiagnostic, itemDiagnosticResult);
                        }

                        tabDiagnosticStatus[(int)Main_TabPages.System] = diagnostic.DiagnosticResult;
                    }
                    else if (diagnostic.GetType() == typeof(HVACDiagnostic))
                    {
                        foreach (BaseDiagnostic itemDiagnostic in ((HVACDiagnostic)diagnostic).ItemDiagnosticList)
                        {
                            Diagnostic_Result itemDiagnosticResult = itemDiagnostic.Run();

                            UpdateGUI(itemDiagnostic, itemDiagnosticResult);
                        }

                        tabDiagnosticStatus[(int)Main_TabPages.HVAC] = diagnostic.DiagnosticResult;
                    }
                    else if (diagnostic.GetType() == typeof(RWALPacketRetriever))
                    {
                        // The wireless retriever runs as a single unit; it updates only the
                        // wireless tab and adds no entry to tabDiagnosticStatus.
                        Diagnostic_Result diagResult = diagnostic.Run();
                        UpdateGUI(diagnostic, diagResult);
                    }
                    else
                    {
                        // Caught by the handler below and reported as an engine error.
                        throw new NotImplementedException();
                    }
                }

                // Update the tabs status icon
                UpdateStatusHierarchy();

                // The presenter and its hierarchy are both marked as run, so ClearGUI resets them
                // on the next clear.
                CurrentRunState = Diagnostic_Run_Status.AlreadyRun;
                hierarchyService.CurrentRunState = Diagnostic_Run_Status.AlreadyRun;

                // Must come after the loop, because it copies the summaries and item statuses the
                // child presenters now hold.
                SetResultData(IsOnSYRARO);

                // LastRunTime was written by DateTime.ToString during this run, and
                // Convert.ToDateTime parses it back in the same culture; that time names the data
                // file.
                GenerateDataXML(Convert.ToDateTime(mainResult.LastRunTime));

                mainView.IncrementProgressBar();
            }
            catch (Exception e)
            {
                // Builds a short location from the top stack frame by splitting its first line on
                // dots and joining parts 2 and 3 with a colon. For a frame "   at A.B.C.D()" the
                // parts are "   at A", "B", "C" and "D()", which gives "C:D()". With three parts
                // or fewer, no location is added.
                string strException = e.StackTrace.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries)[0];
                string[] arrErrorMessages = strException.Split(new Char[] { '.' });
                string strErrorMessage = string.Empty;
                if (arrErrorMessages.Length > 3)
                {
                    strErrorMessage = arrErrorMessages[2] + ":" + arrErrorMessages[3];
                }

                // The run stops at the first exception, and everything from the rollup onwards,
                // including the data file, is skipped.
                mainView.ShowErrorMessage("Diagnostic engine encounters error! " + strErrorMessage);
            }
        }

        /// <summary>
        /// Decides whether this machine is the site server with four checks in order, returning
        /// false at the first that fails. The database host must resolve to this machine, an
        /// installation time must be recorded, the server version file must exist, and the data
        /// collector executable must exist at its fixed path. Only when all four pass is the result
        /// true.
        /// </summary>
        public bool IsOnSYRARO()
        {
            bool m_IsOnSYRARO = false;

            SqlConnectionStringBuilder connectionBuilder = new SqlConnectionStringBuilder(ProviderHelper.ConnectionString);

            // The database must be on the local machine; a named instance follows the server name after '\'
            string serverName = connectionBuilder.DataSource.Split('\\')[0];
            // Only the exact text localhost is accepted directly; any other name or address goes
            // to CheckAddress. A data source such as "localhost\INST" gives "localhost" here.
            if (serverName == "localhost")
            {
                m_IsOnSYRARO = true;
            }
            else
            {
                if (CheckAddress(serverName))
                {
                    m_IsOnSYRARO = true;
                }
                else
                {
                    m_IsOnSYRARO = false;
                }
            }

            // The remaining checks run only for a database on this machine.
            if (!m_IsOnSYRARO)
            {
                return m_IsOnSYRARO;
            }

            #region Check if Install Progress has records, if NOT, then this is a CS, not SYRARO
            
            // Check Install Progress table's installation date/time
            System.DateTime InstallationDateTime = CentralServerUploadChecker.GetInstallationTime();

            // Any recorded time, however old, passes this check.
            if (InstallationDateTime != System.DateTime.MinValue)
            {
                m_IsOnSYRARO = true;
            }
            else
            {
                m_IsOnSYRARO = false;
            }

            #endregion

            #region check the file location of server.txt

            if (!m_IsOnSYRARO)
            {
                return m_IsOnSYRARO;
            }

            // Folder and file name are MainInfoRetriever's public constants.
            FileInfo fileServer = new FileInfo(Path.Combine(MainInfoRetriever.SERVER_VERSION_FILE_PATH, MainInfoRetriever.SERVER_VERSION_FILE_NAME_NEW));
            if (fileServer.Exists)
            {
                m_IsOnSYRARO = true;
            }
            else
            {
                m_IsOnSYRARO = false;
            }

            #endregion 

            #region Check if WPT_USB_Data_Collector service is installed
            
            if (!m_IsOnSYRARO)
            {
                return m_IsOnSYRARO;
            }

            // The collector executable is looked up at the fixed path in the static fields.
            FileInfo fileDataCollector = new FileInfo(Path.Combine(DATA_COLLECTOR_FILE_PATH, DATA_COLLECTOR_FILE_NAME));
            if (fileDataCollector.Exists)
            {
                m_IsOnSYRARO = true;
            }
            else
            {
                m_IsOnSYRARO = false;
            }

            #endregion

            return m_IsOnSYRARO;
        }

        public void Quit()
        {
            mainView.Close();
        }

        /// <summary>
        /// Delegates to the static check on SQLIISDiagnostic.
        /// </summary>
        public bool IsSQLRunning()
        {
            return SQLIISDiagnostic.IsSQLRunning();
        }

        /// <summary>
        /// Turns the SYRARO-only actions on or off in the action tab and the server tab;
        /// bDisableReport goes only to the action tab. Turning them off resets the server tab icon
        /// to NotRun, while turning them on leaves the icon as it is.
        /// </summary>
        public void EnableOnSYRAROActions(bool value, bool bDisableReport)
        {
            ActionViewPresenter actionView = (ActionViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Action);
            actionView.View.EnableOnSYRAROActions(value, bDisableReport);

            if (!value)
            {
                mainView.ServerTabPageImage = (int)Diagnostic_Result.NotRun;
            }

            ServerViewPresenter serverView = (ServerViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Server);
            serverView.View.EnableOnSYRAROActions(value);
        }

        /// <summary>
        /// Saves mainResult as an XML data file in the directory of DEFAULT_REPORT_FILEPATH. The
        /// name is DATA_XML_PREFIX, the site ID, an underscore, fileTime as fourteen digits (year
        /// through second) and .xml. Nothing is written until a run or load has set LastRunTime.
        /// Any failure is caught and dropped without a message.
        /// </summary>
        public void GenerateDataXML(DateTime fileTime)
        {
            if (string.IsNullOrEmpty(mainResult.LastRunTime))
            {
                return;
            }

            try
            {
                string outFile = string.Empty;
                string xmlFile = EvnoTec.Properties.Resources.DATA_XML_PREFIX;
                // SiteID here is the displayed text copied by SetResultData, so it can be the
                // not-available text rather than a number.
                xmlFile += mainResult.SiteID + "_" + fileTime.ToString("yyyyMMddHHmmss") + ".xml";
                                
                string dataXMLPath;

                // Only the directory part of the default report path is used.
                dataXMLPath = System.IO.Path.GetDirectoryName(EvnoTec.Properties.Resources.DEFAULT_REPORT_FILEPATH);

                try
                {
                    // The directory is created on demand. If that or building the path fails, the
                    // bare file name is used, which is relative to the process's current
                    // directory.
                    if (!Directory.Exists(dataXMLPath))
                    {
                        Directory.CreateDirectory(dataXMLPath);
                    }
                    outFile = Path.Combine(dataXMLPath, xmlFile);
                }
                catch
                {
                    outFile = xmlFile;
                }

                // Refreshes review, acknowledgement and tab status in mainResult so the file holds
                // the user's latest changes.
                CheckUserActionResult();

                ObjectXMLSerializer<MainResult>.Save(mainResult, outFile);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves mainResult as XML next to the HTML file under the same base name, then transforms
        /// it twice with stylesheets from the application folder. One pass writes the HTML report
        /// and the other writes a punch list beside it. For "report.html" the files are
        /// "report.xml", "report.html" and "reportPunchList.html". Any failure shows the error
        /// text, and files written before it stay on disk.
        /// </summary>
        public void GenerateReport(string htmlFilePath)
        {
            try
            {
                // Copies the current review and acknowledgement state in first, so the report
                // matches the screen.
                CheckUserActionResult();

                string xmlFilePath = Path.Combine(Path.GetDirectoryName(htmlFilePath), 
                                                          (Path.GetFileNameWithoutExtension(htmlFilePath) + ".xml")
                                                          );

                // The XML is saved first because both transforms read it back from disk.
                ObjectXMLSerializer<MainResult>.Save(mainResult, xmlFilePath);

                // Create XSLT transform.
                XslCompiledTransform sltTransform = new XslCompiledTransform();

                // Load the stylesheet.
                sltTransform.Load(System.IO.Path.Combine(Application.StartupPath, EvnoTec.Properties.Resources.REPORT_XSL_NAME));

                // Load the source document and transform it into the HTML file.
                XPathDocument xmlReport = new XPathDocument(xmlFilePath);
                // The writer creates or overwrites the HTML file, encoded as UTF-8.
                XmlTextWriter xmlWriter = new XmlTextWriter(htmlFilePath, System.Text.Encoding.UTF8);

                sltTransform.Transform(xmlReport, null, xmlWriter);

                // Close the XmlWriter.
                xmlWriter.Close();

                // The punch list name is the report's base name plus PunchList.html, in the same
                // folder.
                string punchFilePath = Path.GetFileNameWithoutExtension(htmlFilePath) + "PunchList.html";
                punchFilePath = Path.Combine(Path.GetDirectoryName(htmlFilePath), punchFilePath);

                // Load the punch list stylesheet.
                sltTransform.Load(System.IO.Path.Combine(Application.StartupPath, EvnoTec.Properties.Resources.REPORT_PUNCHLIST_XSL_NAME));

                // Load the source document and transform it into the punch list file.
                XPathDocument xmlPunch = new XPathDocument(xmlFilePath);
                // The same compiled transform object is reloaded with the second stylesheet, so
                // the first transform must be finished before this point.
                XmlTextWriter punchWriter = new XmlTextWriter(punchFilePath, System.Text.Encoding.UTF8);

                sltTransform.Transform(xmlPunch, null, punchWriter);

                // Close the XmlWriter.
                punchWriter.Close();

                // A success message is shown only after both files have been written.
                mainView.ShowInfoMessage(Properties.Resources.STR_REPORT_GENERATED + " " + htmlFilePath);
            }
            catch (Exception exp)
            {
                mainView.ShowErrorMessage(Properties.Resources.STR_REPORT_GENERATION_FAILED + " " + exp.Message);
            }
        }

        #endregion

        #region Private functions

        /// <summary>
        /// Shows site information from the retriever and routes suspicious values to warning-styled
        /// properties: a server version older than the supported minimum, and a site name equal to
        /// the default. A site ID of 0 is shown as not available.
        /// </summary>
        private void SetMainInformation(BusinessLogic.DataModel.MainInfo mainInfo)
        {
            // An outdated version goes to the warning property instead, so only one of the two
            // properties is set in each run.
            if (!IsSWOutdated(mainInfo.ServerVersion))
            {
                mainView.MainSYRAROVersion = mainInfo.ServerVersion;
            }
            else
            {
                mainView.MainSYRAROVersionWarning = mainInfo.ServerVersion;
            }

            mainView.MainHUSBVersion = mainInfo.HubVersion;

            // 0 is read as no site ID; any other value is shown as a number.
            if (mainInfo.SiteID == 0)
            {
                mainView.MainSiteID = Properties.Resources.STATUS_NOT_AVAILABLE;
            }
            else
            {
                mainView.MainSiteID = mainInfo.SiteID.ToString();
            }

            // The default site name goes to the warning property.
            if (!mainInfo.SiteName.Equals(Properties.Resources.DEFAULT_SITENAME))
            {
                mainView.MainSiteName = mainInfo.SiteName;
            }
            else
            {
                mainView.MainSiteNameWarning = mainInfo.SiteName;
            }
                       
            // Update Main Progress bar
            mainView.IncrementProgressBar();
        }

        /// <summary>
        /// Copies the header from the view rather than from MainInfo, so the stored values are the
        /// displayed text, including the not-available text for a missing site ID. Each tab's items
        /// follow, and Server gets NotRun with empty summaries when not on SYRARO.
        /// </summary>
        private void SetResultData(bool IsOnSYRARO)
        {
            // LocalMode records whether server results exist; LoadServerTab uses it to restore or
            // disable the server tab.
            mainResult.LocalMode = IsOnSYRARO;

            mainResult.SiteID = mainView.MainSiteID;
            mainResult.SiteName = mainView.MainSiteName;
            mainResult.SYRAROVersion = mainView.MainSYRAROVersion;
            mainResult.HUSBVersion = mainView.MainHUSBVersion;
            mainResult.StartTime = mainView.StartTime;
            mainResult.EndTime = mainView.EndTime;
            // LastRunTime must hold a parseable time, because RunDiagnostic converts it back to
            // name the data file.
            mainResult.LastRunTime = mainView.MainLastRunTime;

            // Installation tab
            SetInstallationResultData();

            // Server tab
            SetServerResultData(IsOnSYRARO);

            // System tab
            SetSystemResultData();

            // HVAC tab
            SetHVACResultData();

            // Wireless Path
            SetWirelessResultData();
        }

        /// <summary>
        /// Item results are read from the child presenter's itemDiagnosticStatus by
        /// Tab_Installation index and stored as ints. The summaries are the text its view currently
        /// shows.
        /// </summary>
        private void SetInstallationResultData()
        {
            InstallationViewPresenter installationView = (InstallationViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Installation);
            mainResult.InstallationDiagnostic.DatabaseDiagnostic.DiagnosticResult = (int)installationView.itemDiagnosticStatus[(int)Tab_Installation.DB];
            mainResult.InstallationDiagnostic.DatabaseDiagnostic.Summary = installationView.View.DBSummary;

            mainResult.InstallationDiagnostic.WPTTallyDiagnostic.DiagnosticResult = (int)installationView.itemDiagnosticStatus[(int)Tab_Installation.WPT];
            mainResult.InstallationDiagnostic.WPTTallyDiagnostic.Summary = installationView.View.WPTSummary;

            mainResult.InstallationDiagnostic.RWALTallyDiagnostic.DiagnosticResult = (int)installationView.itemDiagnosticStatus[(int)Tab_Installation.RWAL];
            mainResult.InstallationDiagnostic.RWALTallyDiagnostic.Summary = installationView.View.RWALSummary;

            mainResult.InstallationDiagnostic.DuplicationDiagnostic.DiagnosticResult = (int)installationView.itemDiagnosticStatus[(int)Tab_Installation.DUP];
            mainResult.InstallationDiagnostic.DuplicationDiagnostic.Summary = installationView.View.DuplicateSummary;
        }

        /// <summary>
        /// Off SYRARO the server items never ran, so they are stored as NotRun with empty summaries
        /// and the server presenter is not read.
        /// </summary>
        private void SetServerResultData(bool isOnSYRARO)
        {
            if (isOnSYRARO)
            {
                ServerViewPresenter serverView = (ServerViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Server);
                mainResult.ServerDiagnostic.ServiceDiagnostic.DiagnosticResult = (int)serverView.itemDiagnosticStatus[(int)Tab_Server.Service];
                mainResult.ServerDiagnostic.ServiceDiagnostic.Summary = serverView.View.ServiceSummary;

                mainResult.ServerDiagnostic.TaskDiagnostic.DiagnosticResult = (int)serverView.itemDiagnosticStatus[(int)Tab_Server.Task];
                mainResult.ServerDiagnostic.TaskDiagnostic.Summary = serverView.View.TaskSummary;

                mainResult.ServerDiagnostic.SQLIISDiagnostic.DiagnosticResult = (int)serverView.itemDiagnosticStatus[(int)Tab_Server.SQLIIS];
                mainResult.ServerDiagnostic.SQLIISDiagnostic.Summary = serverView.View.SQLIISSummary;

                mainResult.ServerDiagnostic.CentralServerDiagnostic.DiagnosticResult = (int)serverView.itemDiagnosticStatus[(int)Tab_Server.Connection];
                mainResult.ServerDiagnostic.CentralServerDiagnostic.Summary = serverView.View.CentralSummary;
            }
            else
            {
                mainResult.ServerDiagnostic.ServiceDiagnostic.DiagnosticResult = (int)Diagnostic_Result.NotRun;
                mainResult.ServerDiagnostic.ServiceDiagnostic.Summary = string.Empty;

                mainResult.ServerDiagnostic.TaskDiagnostic.DiagnosticResult = (int)Diagnostic_Result.NotRun;
                mainResult.ServerDiagnostic.TaskDiagnostic.Summary = string.Empty;

                mainResult.ServerDiagnostic.SQLIISDiagnostic.DiagnosticResult = (int)Diagnostic_Result.NotRun;
                mainResult.ServerDiagnostic.SQLIISDiagnostic.Summary = string.Empty;

                mainResult.ServerDiagnostic.CentralServerDiagnostic.DiagnosticResult = (int)Diagnostic_Result.NotRun;
                mainResult.ServerDiagnostic.CentralServerDiagnostic.Summary = string.Empty;
            }
        }

        /// <summary>
        /// Same pattern for the six System items, indexed by Tab_System.
        /// </summary>
        private void SetSystemResultData()
        {
            SystemViewPresenter systemView = (SystemViewPresenter)hierarchyService.GetChild((int)Main_TabPages.System);
            mainResult.SystemDiagnostic.HighHopDiagnostic.DiagnosticResult = (int)systemView.itemDiagnosticStatus[(int)Tab_System.HOP];
            mainResult.SystemDiagnostic.HighHopDiagnostic.Summary = systemView.View.HighHopSummary;

            mainResult.SystemDiagnostic.FailedPacketDiagnostic.DiagnosticResult = (int)systemView.itemDiagnosticStatus[(int)Tab_System.Failed];
            mainResult.SystemDiagnostic.FailedPacketDiagnostic.Summary = systemView.View.FailedPacketSummary;

            mainResult.SystemDiagnostic.HighWPTDiagnostic.DiagnosticResult = (int)systemView.itemDiagnosticStatus[(int)Tab_System.WPT];
            mainResult.SystemDiagnostic.HighWPTDiagnostic.Summary = systemView.View.HighWPTSummary;

            mainResult.SystemDiagnostic.WeakRSSIDiagnostic.DiagnosticResult = (int)systemView.itemDiagnosticStatus[(int)Tab_System.RSSI];
            mainResult.SystemDiagnostic.WeakRSSIDiagnostic.Summary = systemView.View.RSSISummary;

            mainResult.SystemDiagnostic.SWUpdateDiagnostic.DiagnosticResult = (int)systemView.itemDiagnosticStatus[(int)Tab_System.SW];
            mainResult.SystemDiagnostic.SWUpdateDiagnostic.Summary = systemView.View.SWUpdateSummary;

            mainResult.SystemDiagnostic.FWVersionDiagnostic.DiagnosticResult = (int)systemView.itemDiagnosticStatus[(int)Tab_System.FW];
            mainResult.SystemDiagnostic.FWVersionDiagnostic.Summary = systemView.View.FWVersionSummary;
        }

        /// <summary>
        /// HVAC has a single calibration item, indexed by Tab_HVAC.
        /// </summary>
        private void SetHVACResultData()
        {
            HVACViewPresenter hvacView = (HVACViewPresenter)hierarchyService.GetChild((int)Main_TabPages.HVAC);
            mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.DiagnosticResult = (int)hvacView.itemDiagnosticStatus[(int)Tab_HVAC.Calibration];
            mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.Summary = hvacView.View.CalibrationSummary;
        }

        /// <summary>
        /// The stored network list is rebuilt each time from the wireless presenter's networkList;
        /// a null list leaves it empty.
        /// </summary>
        private void SetWirelessResultData()
        {
            WirelessViewPresenter wirelessView = (WirelessViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Wireless);

            mainResult.RoutingNetworks.Clear();
            if (wirelessView.networkList != null) 
            {
                for (int i = 0; i < wirelessView.networkList.Count; i++)
                {
                    mainResult.AddWirelessPathNetwork(wirelessView.networkList[i]);
                }
            }
        }

        /// <summary>
        /// Acknowledgement clearing for every tab is delegated to the hierarchy service.
        /// </summary>
        private void ClearAllACKs()
        {
            hierarchyService.ClearACKs();
        }

        /// <summary>
        /// Called before every save. Tab results come from the tab icons, which already include the
        /// review adjustment, so a clean unreviewed tab is stored as Warning. The review and
        /// acknowledgement checkbox states and the temperature unit preference are stored with
        /// them. The window is copied again so edits made after the run are saved.
        /// </summary>
        private void CheckUserActionResult()
        {
            // The message is copied as currently shown, which after a load is the text restored
            // from the file.
            mainResult.MainMessage = mainView.MainMessage;
            mainResult.MainDiagnosticResult = (int)mainDiagnosticResult;
            mainResult.StartTime = mainView.StartTime;
            mainResult.EndTime = mainView.EndTime;

            // The icon index is stored as the tab's diagnostic result.
            mainResult.InstallationDiagnostic.DiagnosticResult = mainView.InstallationTabPageImage;
            InstallationViewPresenter installationView = (InstallationViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Installation);
            mainResult.InstallationDiagnostic.ReviewChecked = installationView.View.ReviewChecked;
            mainResult.InstallationDiagnostic.DatabaseDiagnostic.AckChecked = installationView.View.DBAckChecked;
            mainResult.InstallationDiagnostic.WPTTallyDiagnostic.AckChecked = installationView.View.WPTAckChecked;
            mainResult.InstallationDiagnostic.RWALTallyDiagnostic.AckChecked = installationView.View.RWALAckChecked;
            mainResult.InstallationDiagnostic.DuplicationDiagnostic.AckChecked = installationView.View.DUPAckChecked;

            mainResult.ServerDiagnostic.DiagnosticResult = mainView.ServerTabPageImage;
            ServerViewPresenter serverView = (ServerViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Server);
            mainResult.ServerDiagnostic.ReviewChecked = serverView.View.ReviewChecked;
            mainResult.ServerDiagnostic.ServiceDiagnostic.AckChecked = serverView.View.ServiceAckChecked;
            mainResult.ServerDiagnostic.TaskDiagnostic.AckChecked = serverView.View.TaskAckChecked;
            mainResult.ServerDiagnostic.SQLIISDiagnostic.AckChecked = serverView.View.SQLIISAckChecked;
            mainResult.ServerDiagnostic.CentralServerDiagnostic.AckChecked = serverView.View.CentralAckChecked;

            mainResult.SystemDiagnostic.DiagnosticResult = mainView.SystemTabPageImage;
            SystemViewPresenter systemView = (SystemViewPresenter)hierarchyService.GetChild((int)Main_TabPages.System);
            mainResult.SystemDiagnostic.ReviewChecked = systemView.View.ReviewChecked;
            mainResult.SystemDiagnostic.HighHopDiagnostic.AckChecked = systemView.View.HighHopAckChecked;
            mainResult.SystemDiagnostic.FailedPacketDiagnostic.AckChecked = systemView.View.FailedPacketAckChecked;
            mainResult.SystemDiagnostic.HighWPTDiagnostic.AckChecked = systemView.View.HighWPTAckChecked;
            mainResult.SystemDiagnostic.WeakRSSIDiagnostic.AckChecked = systemView.View.RSSIAckChecked;
            mainResult.SystemDiagnostic.SWUpdateDiagnostic.AckChecked = systemView.View.SWUpdateAckChecked;
            mainResult.SystemDiagnostic.FWVersionDiagnostic.AckChecked = systemView.View.FWVersionAckChecked;

            mainResult.HVACDiagnostic.DiagnosticResult = mainView.HVACTabPageImage;
            HVACViewPresenter hvacView = (HVACViewPresenter)hierarchyService.GetChild((int)Main_TabPages.HVAC);
            mainResult.HVACDiagnostic.ReviewChecked = hvacView.View.ReviewChecked;
            mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.AckChecked = hvacView.View.CalibrationAckChecked;

            // Preference settings
            mainResult.UseFahrenheit = EvnoTec.Properties.Settings.Default.TemperatureUnit_Fahrenheit;
        }

        private bool IsSWOutdated(string serverVersion)
        {
            // V1.1.x.y
            bool isOutdated = false;
            string[] arrVersion = serverVersion.Split(new Char[] { '.' });
            string[] arrRequire = EvnoTec.Properties.Settings.Default.Least_Supported_SW_Version.Split(new Char[] { '.' });

            // A server version with no dot skips the comparison and counts as not outdated.
            if (arrVersion.Length > 1)
            {
                decimal curVersion = 0;
                decimal reqVersion = 0;
                string subVersion = string.Empty;
                bool bCurIsValid = false;
                bool bReqIsValid = false;
                // A two-part version is parsed as a whole, so a leading V makes it fail to parse.
                if (arrVersion.Length == 2)
                {
                    bCurIsValid = decimal.TryParse(serverVersion, out curVersion);
                }
                else
                {
                    // each part padded to the same width, so that 1.1.10 is read as 1.0001 0010, after 1.0001 0009
                    subVersion = arrVersion[1].Trim().PadLeft(4, '0') + arrVersion[2].Trim().PadLeft(4, '0');
                    // Substring(1) drops the first character of the major part, such as the V in
                    // "V1".
                    bCurIsValid = decimal.TryParse(arrVersion[0].Substring(1) + "." + subVersion, out curVersion);
                }

                if (arrRequire.Length == 2)
                {
                    bReqIsValid = decimal.TryParse(EvnoTec.Properties.Settings.Default.Least_Supported_SW_Version, out reqVersion);
                }
                else
                {
                    // The setting keeps its first character, so it must be given without a prefix.
                    subVersion = arrRequire[1].Trim().PadLeft(4, '0') + arrRequire[2].Trim().PadLeft(4, '0');
                    bReqIsValid = decimal.TryParse(arrRequire[0] + "." + subVersion, out reqVersion);
                }

                // Both values must parse; if either does not, the check reports not outdated.
                if (bCurIsValid)
                {
                    if (bReqIsValid)
                    {
                        if (curVersion < reqVersion)
                        {
                            isOutdated = true;
                        }
                    }
                }
            }

            return isOutdated;
        }

        /// <summary>
        /// Resolves the server name and treats it as local if any of its addresses is a loopback
        /// address or one of this machine's own host addresses. A name that cannot be resolved
        /// returns false. The lookup of the local host name is outside the try, so its exceptions
        /// reach the caller.
        /// </summary>
        private bool CheckAddress(string serverName)
        {
            IPAddress[] hostAddress;
            try
            {
                hostAddress = Dns.GetHostAddresses(serverName);
            }
            catch (Exception)
            {
                return false;
            }

            IPAddress[] localAddresses = Dns.GetHostAddresses(Dns.GetHostName());

            // One matching address is enough, so a name that also resolves to other hosts still
            // counts as local.
            return hostAddress.Any(address => IPAddress.IsLoopback(address) ||
                                        localAddresses.Contains(address));
        }

        /// <summary>
        /// Restores the Installation tab from mainResult: the tab icon, the review checkbox with
        /// its icon and label, the enabled items, summaries, item icons and acknowledgement ticks.
        /// The acknowledgement checkbox is shown for every item whose stored result is not OK,
        /// NotRun included.
        /// </summary>
        private void LoadInstallationTab()
        {
            // The stored tab result is the icon index saved by CheckUserActionResult, so it
            // already includes the review adjustment.
            mainView.InstallationTabPageImage = mainResult.InstallationDiagnostic.DiagnosticResult;

            InstallationViewPresenter installationView = (InstallationViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Installation);
            installationView.View.EnableReview = true;
            installationView.View.ReviewChecked = mainResult.InstallationDiagnostic.ReviewChecked;
            // The review label and icon follow the restored checkbox: OK when reviewed, Warning
            // when not.
            if (installationView.View.ReviewChecked)
            {
                installationView.View.ReviewImage((int)Diagnostic_Result.OK);
                installationView.View.ReviewLableText = Properties.Resources.STR_REVIEW_AFTER;
            }
            else
            {
                installationView.View.ReviewImage((int)Diagnostic_Result.Warning);
                installationView.View.ReviewLableText = Properties.Resources.STR_REVIEW_BEFORE;
            }

            // load installation - database item.
            if (!installationView.View.EnableDBItem)
            {
                // Items are only switched on here, so each ends up enabled whatever its earlier
                // state.
                installationView.View.EnableDBItem = true;
            }

            // load installation - WPT Tally item.
            if (!installationView.View.EnableWPTItem)
            {
                installationView.View.EnableWPTItem = true;
            }

            // load installation - RWAL Tally item.
            if (!installationView.View.EnableRWALItem)
            {
                installationView.View.EnableRWALItem = true;
            }

            // load installation - Duplicated item.
            if (!installationView.View.EnableDuplicateItem)
            {
                installationView.View.EnableDuplicateItem = true;
            }

            // load the text data
            installationView.View.DBSummary = mainResult.InstallationDiagnostic.DatabaseDiagnostic.Summary;
            installationView.View.WPTSummary = mainResult.InstallationDiagnostic.WPTTallyDiagnostic.Summary;
            installationView.View.RWALSummary = mainResult.InstallationDiagnostic.RWALTallyDiagnostic.Summary;
            installationView.View.DuplicateSummary = mainResult.InstallationDiagnostic.DuplicationDiagnostic.Summary;

            // load item status images
            installationView.View.DatabaseItemImage(mainResult.InstallationDiagnostic.DatabaseDiagnostic.DiagnosticResult);
            installationView.View.WPTItemImage(mainResult.InstallationDiagnostic.WPTTallyDiagnostic.DiagnosticResult);
            installationView.View.RWALItemImage(mainResult.InstallationDiagnostic.RWALTallyDiagnostic.DiagnosticResult);
            installationView.View.DuplicateItemImage(mainResult.InstallationDiagnostic.DuplicationDiagnostic.DiagnosticResult);

            // load warning and ack result
            installationView.View.DBCheckVisible = (mainResult.InstallationDiagnostic.DatabaseDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            installationView.View.WPTCheckVisible = (mainResult.InstallationDiagnostic.WPTTallyDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            installationView.View.RWALCheckVisible = (mainResult.InstallationDiagnostic.RWALTallyDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            installationView.View.DuplicateCheckVisible = (mainResult.InstallationDiagnostic.DuplicationDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;

            // Ticks are restored last, after the checkboxes have been made visible or hidden.
            installationView.View.DBAckChecked = mainResult.InstallationDiagnostic.DatabaseDiagnostic.AckChecked;
            installationView.View.WPTAckChecked = mainResult.InstallationDiagnostic.WPTTallyDiagnostic.AckChecked;
            installationView.View.RWALAckChecked = mainResult.InstallationDiagnostic.RWALTallyDiagnostic.AckChecked;
            installationView.View.DUPAckChecked = mainResult.InstallationDiagnostic.DuplicationDiagnostic.AckChecked;
        }

        /// <summary>
        /// IsLocal is the LocalMode saved with the data, not the current machine. Data captured
        /// away from SYRARO has no server results, so the tab is disabled and cleared instead of
        /// restored.
        /// </summary>
        private void LoadServerTab(bool IsLocal)
        {
            if (IsLocal)
            {
                // Restoring uses the saved tab icon exactly as it was written.
                mainView.ServerTabPageImage = mainResult.ServerDiagnostic.DiagnosticResult;

                ServerViewPresenter serverView = (ServerViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Server);
                serverView.View.EnableReview = true;
                serverView.View.ReviewChecked = mainResult.ServerDiagnostic.ReviewChecked;
                if (serverView.View.ReviewChecked)
                {
                    serverView.View.ReviewImage((int)Diagnostic_Result.OK);
                    serverView.View.ReviewLableText = Properties.Resources.STR_REVIEW_AFTER;
                }
                else
                {
                    serverView.View.ReviewImage((int)Diagnostic_Result.Warning);
                    serverView.View.ReviewLableText = Properties.Resources.STR_REVIEW_BEFORE;
                }

                // load server - services item.
                if (!serverView.View.EnableServiceItem)
                {
                    serverView.View.EnableServiceItem = true;
                }

                // load server - tasks item.
                if (!serverView.View.EnableTaskItem)
                {
                    serverView.View.EnableTaskItem = true;
                }

                // load server - SQLIIS item.
                if (!serverView.View.EnableSQLIISItem)
                {
                    serverView.View.EnableSQLIISItem = true;
                }

                // load server - central server item.
                if (!serverView.View.EnableCentralItem)
                {
                    serverView.View.EnableCentralItem = true;
                }

                // load the text data
                serverView.View.ServiceSummary = mainResult.ServerDiagnostic.ServiceDiagnostic.Summary;
                serverView.View.TaskSummary = mainResult.ServerDiagnostic.TaskDiagnostic.Summary;
                serverView.View.SQLIISSummary = mainResult.ServerDiagnostic.SQLIISDiagnostic.Summary;
                serverView.View.CentralSummary = mainResult.ServerDiagnostic.CentralServerDiagnostic.Summary;

                // load item status images
                serverView.View.ServiceItemImage(mainResult.ServerDiagnostic.ServiceDiagnostic.DiagnosticResult);
                serverView.View.TaskItemImage(mainResult.ServerDiagnostic.TaskDiagnostic.DiagnosticResult);
                serverView.View.SQLIISItemImage(mainResult.ServerDiagnostic.SQLIISDiagnostic.DiagnosticResult);
                serverView.View.CentralItemImage(mainResult.ServerDiagnostic.CentralServerDiagnostic.DiagnosticResult);

                // load warning and ack result
                serverView.View.ServiceCheckVisible = (mainResult.ServerDiagnostic.ServiceDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
                // The service item's result also sets the presenter's WPTServiceWarning or
                // WPTServiceError flag. Neither flag is reset here for other results.
                if (mainResult.ServerDiagnostic.ServiceDiagnostic.DiagnosticResult != (int)Diagnostic_Result.OK)
                {
                    if (mainResult.ServerDiagnostic.ServiceDiagnostic.DiagnosticResult == (int)Diagnostic_Result.Warning)
                    {
                        serverView.WPTServiceWarning = true;
                    }
                    if (mainResult.ServerDiagnostic.ServiceDiagnostic.DiagnosticResult == (int)Diagnostic_Result.Error)
                    {
                        serverView.WPTServiceError = true;
                    }
                }
                // As on the other tabs, the remaining checkboxes are hidden only for OK items.
                serverView.View.TaskCheckVisible = (mainResult.ServerDiagnostic.TaskDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
                serverView.View.SQLIISCheckVisible = (mainResult.ServerDiagnostic.SQLIISDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
                serverView.View.CentralCheckVisible = (mainResult.ServerDiagnostic.CentralServerDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;

                serverView.View.ServiceAckChecked = mainResult.ServerDiagnostic.ServiceDiagnostic.AckChecked;
                serverView.View.TaskAckChecked = mainResult.ServerDiagnostic.TaskDiagnostic.AckChecked;
                serverView.View.SQLIISAckChecked = mainResult.ServerDiagnostic.SQLIISDiagnostic.AckChecked;
                serverView.View.CentralAckChecked = mainResult.ServerDiagnostic.CentralServerDiagnostic.AckChecked;
            }
            else
            {
                // The remote branch resets every server control to the not-run look and ignores
                // the saved server values.
                mainView.ServerTabPageImage = (int)Diagnostic_Result.NotRun;

                ServerViewPresenter serverView = (ServerViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Server);
                // Review is switched off and unticked because there are no server results to
                // review.
                serverView.View.EnableReview = false;
                serverView.View.ReviewChecked = false;
                serverView.View.ReviewLableText = Properties.Resources.STR_REVIEW_BEFORE;

                // disable server - services item.
                serverView.View.EnableServiceItem = false;

                // disable server - tasks item.
                serverView.View.EnableTaskItem = false;

                // disable server - SQLIIS item.
                serverView.View.EnableSQLIISItem = false;

                // disable server - central server item.
                serverView.View.EnableCentralItem = false;

                // clear the text data
                serverView.View.ServiceSummary = string.Empty;
                serverView.View.TaskSummary = string.Empty;
                serverView.View.SQLIISSummary = string.Empty;
                serverView.View.CentralSummary = string.Empty;

                // load item status images
                serverView.View.ServiceItemImage((int)Diagnostic_Result.NotRun);
                serverView.View.TaskItemImage((int)Diagnostic_Result.NotRun);
                serverView.View.SQLIISItemImage((int)Diagnostic_Result.NotRun);
                serverView.View.CentralItemImage((int)Diagnostic_Result.NotRun);

                // reset warning and ack result
                serverView.View.ServiceCheckVisible = true;
                serverView.View.TaskCheckVisible = true;
                serverView.View.SQLIISCheckVisible = true;
                serverView.View.CentralCheckVisible = true;

                // Ticks are cleared, while the checkboxes stay visible as for any non-OK item.
                serverView.View.ServiceAckChecked = false;
                serverView.View.TaskAckChecked = false;
                serverView.View.SQLIISAckChecked = false;
                serverView.View.CentralAckChecked = false;
            }
        }

        /// <summary>
        /// Same restore as the Installation tab, applied to the six System items.
        /// </summary>
        private void LoadSystemTab()
        {
            // The tab icon comes from the saved tab result, not from the items.
            mainView.SystemTabPageImage = mainResult.SystemDiagnostic.DiagnosticResult;

            SystemViewPresenter systemView = (SystemViewPresenter)hierarchyService.GetChild((int)Main_TabPages.System);
            systemView.View.EnableReview = true;
            systemView.View.ReviewChecked = mainResult.SystemDiagnostic.ReviewChecked;
            if (systemView.View.ReviewChecked)
            {
                systemView.View.ReviewImage((int)Diagnostic_Result.OK);
                systemView.View.ReviewLableText = Properties.Resources.STR_REVIEW_AFTER;
            }
            else
            {
                systemView.View.ReviewImage((int)Diagnostic_Result.Warning);
                systemView.View.ReviewLableText = Properties.Resources.STR_REVIEW_BEFORE;
            }

            // load system - high hop item.
            if (!systemView.View.EnableHighHopItem)
            {
                systemView.View.EnableHighHopItem = true;
            }

            // load system - failed packet item.
            if (!systemView.View.EnableFailedPacketItem)
            {
                systemView.View.EnableFailedPacketItem = true;
            }

            // load system - high WPT item.
            if (!systemView.View.EnableHighWPTItem)
            {
                systemView.View.EnableHighWPTItem = true;
            }

            // load system - weak RSSI item.
            if (!systemView.View.EnableRSSIItem)
            {
                systemView.View.EnableRSSIItem = true;
            }

            // load system - software update item.
            if (!systemView.View.EnableSWUpdateItem)
            {
                systemView.View.EnableSWUpdateItem = true;
            }

            // load system - FW version item.
            if (!systemView.View.EnableFWVersionItem)
            {
                systemView.View.EnableFWVersionItem = true;
            }

            // load the text data
            systemView.View.HighHopSummary = mainResult.SystemDiagnostic.HighHopDiagnostic.Summary;
            systemView.View.FailedPacketSummary = mainResult.SystemDiagnostic.FailedPacketDiagnostic.Summary;
            systemView.View.HighWPTSummary = mainResult.SystemDiagnostic.HighWPTDiagnostic.Summary;
            systemView.View.RSSISummary = mainResult.SystemDiagnostic.WeakRSSIDiagnostic.Summary;
            systemView.View.SWUpdateSummary = mainResult.SystemDiagnostic.SWUpdateDiagnostic.Summary;
            systemView.View.FWVersionSummary = mainResult.SystemDiagnostic.FWVersionDiagnostic.Summary;

            // load item status images
            systemView.View.HighHopItemImage(mainResult.SystemDiagnostic.HighHopDiagnostic.DiagnosticResult);
            systemView.View.FailedPacketItemImage(mainResult.SystemDiagnostic.FailedPacketDiagnostic.DiagnosticResult);
            systemView.View.HighWPTItemImage(mainResult.SystemDiagnostic.HighWPTDiagnostic.DiagnosticResult);
            systemView.View.RSSIItemImage(mainResult.SystemDiagnostic.WeakRSSIDiagnostic.DiagnosticResult);
            systemView.View.SWUpdateItemImage(mainResult.SystemDiagnostic.SWUpdateDiagnostic.DiagnosticResult);
            systemView.View.FWVersionItemImage(mainResult.SystemDiagnostic.FWVersionDiagnostic.DiagnosticResult);

            // load warning and ack result
            systemView.View.HighHopCheckVisible = (mainResult.SystemDiagnostic.HighHopDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            systemView.View.FailedPacketCheckVisible = (mainResult.SystemDiagnostic.FailedPacketDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            systemView.View.HighWPTCheckVisible = (mainResult.SystemDiagnostic.HighWPTDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            systemView.View.RSSICheckVisible = (mainResult.SystemDiagnostic.WeakRSSIDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            systemView.View.SWUpdateCheckVisible = (mainResult.SystemDiagnostic.SWUpdateDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;
            systemView.View.FWVersionCheckVisible = (mainResult.SystemDiagnostic.FWVersionDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;

            systemView.View.HighHopAckChecked = mainResult.SystemDiagnostic.HighHopDiagnostic.AckChecked;
            systemView.View.FailedPacketAckChecked = mainResult.SystemDiagnostic.FailedPacketDiagnostic.AckChecked;
            systemView.View.HighWPTAckChecked = mainResult.SystemDiagnostic.HighWPTDiagnostic.AckChecked;
            systemView.View.RSSIAckChecked = mainResult.SystemDiagnostic.WeakRSSIDiagnostic.AckChecked;
            systemView.View.SWUpdateAckChecked = mainResult.SystemDiagnostic.SWUpdateDiagnostic.AckChecked;
            systemView.View.FWVersionAckChecked = mainResult.SystemDiagnostic.FWVersionDiagnostic.AckChecked;
        }

        /// <summary>
        /// Same restore for the HVAC tab and its single calibration item.
        /// </summary>
        private void LoadHVACTab()
        {
            // Same source as the other tabs: the saved icon index.
            mainView.HVACTabPageImage = mainResult.HVACDiagnostic.DiagnosticResult;

            HVACViewPresenter hvacView = (HVACViewPresenter)hierarchyService.GetChild((int)Main_TabPages.HVAC);
            hvacView.View.EnableReview = true;
            hvacView.View.ReviewChecked = mainResult.HVACDiagnostic.ReviewChecked;
            if (hvacView.View.ReviewChecked)
            {
                hvacView.View.ReviewImage((int)Diagnostic_Result.OK);
                hvacView.View.ReviewLableText = Properties.Resources.STR_REVIEW_AFTER;
            }
            else
            {
                hvacView.View.ReviewImage((int)Diagnostic_Result.Warning);
                hvacView.View.ReviewLableText = Properties.Resources.STR_REVIEW_BEFORE;
            }

            // load hvac - calibration item.
            if (!hvacView.View.EnableCalibrationItem)
            {
                hvacView.View.EnableCalibrationItem = true;
            }

            // load the text data            
            hvacView.View.CalibrationSummary = mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.Summary;

            // load item status images            
            hvacView.View.CalibrationItemImage(mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.DiagnosticResult);

            // load warning and ack result            
            hvacView.View.CalibrationCheckVisible = (mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.DiagnosticResult == (int)Diagnostic_Result.OK) ? false : true;

            hvacView.View.CalibrationAckChecked = mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.AckChecked;
        }

        /// <summary>
        /// Rebuilds the wireless tab from the saved networks. Old bitmap entries are nulled and the
        /// network list is emptied or created. Non-null saved networks are then copied in and
        /// turned into images. The last image is shown, so three images give NetworkIndex 2 and the
        /// label "3 / 3". With no saved networks the tab is cleared.
        /// </summary>
        private void LoadWirelessTab()
        {
            WirelessViewPresenter wirelessView = (WirelessViewPresenter)hierarchyService.GetChild((int)Main_TabPages.Wireless);
            // The view is enabled even when there are no networks to show.
            wirelessView.View.EnableView = true;

            if (wirelessView.bmps != null)
            {
                // Array.Clear only sets the entries to null.
                Array.Clear(wirelessView.bmps, 0, wirelessView.bmps.Length);
            }
            if (wirelessView.networkList != null) 
            {
                wirelessView.networkList.Clear();
            }else
            {
                // A fresh list is created when the presenter had none, so the Add calls below
                // always have a target.
                wirelessView.networkList = new List<WPTNetworkImages.Networks>();
            }

            if (mainResult.RoutingNetworks.Count > 0)
            {
                foreach (WPTNetworkImages.Networks net in mainResult.RoutingNetworks)
                {
                    // Null entries are skipped, so image generation only sees real networks.
                    if (net != null)
                    {
                        wirelessView.networkList.Add(net);
                    }
                }
                // The image array is replaced; its length sets the index and the page label, not
                // the network count.
                wirelessView.bmps = WPTNetworkImages.Networks.GenerateNetworkImages(wirelessView.networkList);
                // The index and image both point at the last image, matching the "n / n" label.
                wirelessView.NetworkIndex = wirelessView.bmps.Length - 1;
                wirelessView.View.RoutingImage = wirelessView.bmps[wirelessView.bmps.Length - 1];
                wirelessView.View.CurrentPageLabel = wirelessView.bmps.Length.ToString() + " / " + wirelessView.bmps.Length.ToString();
            }
            else
            {
                // With nothing saved, the presenter's own clear resets the tab.
                wirelessView.ClearGUI();
            }
        }

        /// <summary>
        /// Loads a saved data file in place of a run. mainResult is replaced first and every tab
        /// then reads from it, so the order matters. The server tab follows the mode saved in the
        /// file, while the actions follow bIsOnSYRARO for this machine with the report flag set.
        /// Any failure shows a message unless this is the initial load. If the failure comes after
        /// deserializing, mainResult keeps the new data and the form may be partly filled.
        /// </summary>
        public void LoadDataIntoForm(string dataXMLFilePath, bool bInitialLoading, bool bIsOnSYRARO)
        {
            try
            {
                // Deserialize the data to the MainResult data object
                mainResult = ObjectXMLSerializer<MainResult>.Load(dataXMLFilePath);

                // The saved mode, not the current machine, decides how the server tab is restored.
                bool bIsDataLocal = mainResult.LocalMode;
                // Runs before LoadServerTab, so a server icon reset to NotRun here is then
                // overwritten from the file.
                EnableOnSYRAROActions(bIsOnSYRARO, true);

                LoadInstallationTab();
                LoadServerTab(bIsDataLocal);
                LoadSystemTab();
                LoadHVACTab();
                LoadWirelessTab();

                // The file stores the overall result as an int; it is cast back so later saves
                // keep it.
                mainDiagnosticResult = (Diagnostic_Result)mainResult.MainDiagnosticResult;

                // A stored "0" is shown as not available, as SetMainInformation does for live
                // data.
                if (mainResult.SiteID == "0")
                {
                    mainView.MainSiteID = Properties.Resources.STATUS_NOT_AVAILABLE;
                }
                else
                {
                    mainView.MainSiteID = mainResult.SiteID;
                }
                mainView.MainSiteName = mainResult.SiteName;
                mainView.MainSYRAROVersion = mainResult.SYRAROVersion;
                mainView.MainHUSBVersion = mainResult.HUSBVersion;
                mainView.MainLastRunTime = mainResult.LastRunTime;

                // The message is restored as saved text, not rebuilt from counts, because
                // warningCount and errorCount are not part of the file.
                mainView.MainMessage = mainResult.MainMessage;
                mainView.MainMessageImage(mainResult.MainDiagnosticResult);
                mainView.StartTime = mainResult.StartTime;
                mainView.EndTime = mainResult.EndTime;

                // Load state makes ClearGUI reset the tabs as after a run, and makes Initialize
                // skip its reset.
                CurrentRunState = Diagnostic_Run_Status.Load;
            }
            catch
            {
                // During the initial load a bad or missing file is ignored silently; a load the
                // user asked for shows the error.
                if (!bInitialLoading)
                {
                    mainView.ShowErrorMessage(Properties.Resources.STR_DATAXML_LOADING_FAILED + " " + Properties.Resources.STR_NOT_DATAXML);
                }
            }
        }
        #endregion
    }
}
