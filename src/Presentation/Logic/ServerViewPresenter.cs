/*
 * Drives the server tab of the diagnostics view, which has four summary items (service, task,
 * SQL/IIS and central connection) plus a review checkbox. Initialize blanks and disables these
 * items only before any run. As each diagnostic engine finishes, UpdateGUI picks an item by the
 * engine's exact runtime type. It shows that item's summary and result image and records the
 * result in itemDiagnosticStatus. It also copies the engine's detail data into the static report
 * MainViewPresenter.mainResult. CheckChanged and ReviewChanged then pass the acknowledge and
 * review states to the base class and to the parent MainViewPresenter.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Result;
using EvnoTec.Models;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Presenter for Server view
    /// </summary>
    public class ServerViewPresenter : BaseViewPresenter
    {
        #region Public variables

        // Item diagnostic status for update Info
        public Dictionary<int, Diagnostic_Result> itemDiagnosticStatus = new Dictionary<int, Diagnostic_Result>();
        /// <summary>
        /// Acknowledge state per item, keyed by (int)Tab_Server like itemDiagnosticStatus; this
        /// class never writes it directly and only hands it to ChangeItemAck in CheckChanged.
        /// </summary>
        public Dictionary<int, bool> itemAckStatus = new Dictionary<int, bool>();

        #endregion Public variables

        #region Private variables

        // View implementer
        private IServerView view;
        /// <summary>
        /// Built with this presenter as its argument, so it exists for the presenter's whole life
        /// and the Hierarchy getter never returns null.
        /// </summary>
        private PresenterHierarchyService hierarchyService;

        // R&R Review CHeck
        private bool reviewChecked = false;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// Initialize Server view presenter
        /// </summary>
        /// <param name="view"></param>
        public ServerViewPresenter(IServerView view)
        {
            this.view = view;
            this.hierarchyService = new PresenterHierarchyService(this);
        }

        #endregion Constructor

        #region Public Interface

        /// <summary>
        /// Get view interface of ServerViewPresenter
        /// </summary>
        public IServerView View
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

        public bool ReviewChecked
        {
            get { return reviewChecked; }
            set { reviewChecked = value; }
        }

        /// <summary>
        /// A service of the warning list is not running
        /// </summary>
        public bool WPTServiceWarning
        {
            // No backing field: the flag lives in the static MainViewPresenter.mainResult report,
            // so whatever reads that report sees each change at once.
            get { return MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Warning; }
            set { MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Warning = value; }
        }

        /// <summary>
        /// A service of the error list is not running
        /// </summary>
        public bool WPTServiceError
        {
            get { return MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Error; }
            set { MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Error = value; }
        }

        /// <summary>
        /// Initialize Presenter status
        /// </summary>
        public override void Initialize()
        {
            try
            {
                // After any run, Initialize leaves everything untouched, so results already shown
                // survive a second call.
                if (this.CurrentRunState == Diagnostic_Run_Status.NeverRun)
                {
                    view.ServiceSummary = string.Empty;
                    view.TaskSummary = string.Empty;
                    view.SQLIISSummary = string.Empty;
                    view.CentralSummary = string.Empty;

                    // The view takes the result as an int, so each enum value is cast before it is
                    // passed.
                    view.ServiceItemImage((int)Diagnostic_Result.NotRun);
                    view.TaskItemImage((int)Diagnostic_Result.NotRun);
                    view.SQLIISItemImage((int)Diagnostic_Result.NotRun);
                    view.CentralItemImage((int)Diagnostic_Result.NotRun);

                    view.EnableServiceItem = false;
                    view.EnableTaskItem = false;
                    view.EnableSQLIISItem = false;
                    view.EnableCentralItem = false;
                    view.EnableReview = false;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the view setters is shown to the user and swallowed, so
                // Initialize never throws to its caller.
                view.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Only the view's checkboxes are cleared; itemAckStatus and this presenter's own
        /// reviewChecked field keep their values.
        /// </summary>
        public override void ClearACKs()
        {
            view.ServiceAckChecked = false;
            view.TaskAckChecked = false;
            view.SQLIISAckChecked = false;
            view.CentralAckChecked = false;
            view.ReviewChecked = false;
        }

        private void EnableSummaryItems()
        {
            view.EnableServiceItem = true;
            view.EnableTaskItem = true;
            view.EnableSQLIISItem = true;
            view.EnableCentralItem = true;
        }

        private void EnableReview()
        {
            view.EnableReview = true;
        }

        public override void UpdateGUI(BaseDiagnostic itemEngine, Diagnostic_Result result)
        {
            // Every update enables all four items and the review checkbox, even items whose engine
            // has not reported yet.
            EnableSummaryItems();
            EnableReview();

            // The match is on the exact runtime type, so a subclass of any of these engines falls
            // through every branch and only enables the items.
            if (itemEngine.GetType() == typeof(WPTServiceDiagnostic))
            {
                view.ServiceSummary = itemEngine.DiagnosticSummary;
                view.ServiceItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_Server.Service] = result;
                // The acknowledge checkbox appears only for a non-OK result; for example, a
                // Warning shows it and an OK hides it.
                view.ServiceCheckVisible = (result != Diagnostic_Result.OK);

                // SSU result report !
                WPTServiceWarning = (result == Diagnostic_Result.Warning);
                // Both flags are rewritten on every service result: OK sets both false, Warning
                // sets only Warning true, and Error sets only Error true.
                WPTServiceError = (result == Diagnostic_Result.Error);
                // The list is emptied first, so a rerun replaces the earlier service list rather
                // than appending to it; each key/value pair of the detail data becomes one entry.
                MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Services.Clear();
                foreach (KeyValuePair<string, bool> service in ((WPTServiceDiagnostic)itemEngine).GetDetailData())
                {
                    MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Services.Add(new ServiceStatusResult { Name = service.Key, Running = service.Value });
                }
            }
            else if (itemEngine.GetType() == typeof(WPTTaskDiagnostic))
            {
                view.TaskSummary = itemEngine.DiagnosticSummary;
                view.TaskItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_Server.Task] = result;
                view.TaskCheckVisible = (result != Diagnostic_Result.OK);

                // SSU result report !
                MainViewPresenter.mainResult.ServerDiagnostic.TaskDiagnostic.DetailResult = ((WPTTaskDiagnostic)itemEngine).GetDetailData();
                // Both task values are overwritten on each run, so the report holds only the
                // latest task result.
                MainViewPresenter.mainResult.ServerDiagnostic.TaskDiagnostic.WarningExists = ((WPTTaskDiagnostic)itemEngine).WarningExists();
            }
            else if (itemEngine.GetType() == typeof(SQLIISDiagnostic))
            {
                view.SQLIISSummary = itemEngine.DiagnosticSummary;
                view.SQLIISItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_Server.SQLIIS] = result;
                view.SQLIISCheckVisible = (result != Diagnostic_Result.OK);

                // SSU result report !
                MainViewPresenter.mainResult.ServerDiagnostic.SQLIISDiagnostic.DetailResult = ((SQLIISDiagnostic)itemEngine).GetDetailData();
            }
            else if (itemEngine.GetType() == typeof(CentralServerUploadChecker))
            {
                view.CentralSummary = itemEngine.DiagnosticSummary;
                view.CentralItemImage((int)result);
                // The central server result is stored under the Tab_Server.Connection key, which
                // CheckChanged callers must use for this item.
                itemDiagnosticStatus[(int)Tab_Server.Connection] = result;
                view.CentralCheckVisible = (result != Diagnostic_Result.OK);

                // SSU result report !
                MainViewPresenter.mainResult.ServerDiagnostic.CentralServerDiagnostic.IsConnected = ((CentralServerUploadChecker)itemEngine).IsConnected();
            }
        }

        /// <summary>
        /// Validate user's Review check.
        /// </summary>
        /// <param name="reviewChecked"></param>
        public void ReviewChanged(bool reviewChecked)
        {
            // The property is set before the parent is told, so ChangeTabPageStatus below receives
            // the new value.
            this.ReviewChecked = reviewChecked;
            if (reviewChecked == true)
            {
                // A checked review shows the OK image and the after-review text; unchecking it
                // goes back to the Warning image and the before-review text.
                view.ReviewImage((int)Images.OK);
                view.ReviewLableText = EvnoTec.Properties.Resources.STR_REVIEW_AFTER;
            }
            else
            {
                view.ReviewImage((int)Images.Warning);
                view.ReviewLableText = EvnoTec.Properties.Resources.STR_REVIEW_BEFORE;
            }
            ((MainViewPresenter)this.ParentPresenter).ChangeTabPageStatus(Main_TabPages.Server, this.ReviewChecked);
        }

        public void CheckChanged(Tab_Server item, bool checkChecked)
        {
            // Hands the item's key, the shared result and acknowledge maps and the current review
            // flag to the base class's ChangeItemAck, which decides the tab status from them.
            ChangeItemAck(Main_TabPages.Server, itemDiagnosticStatus, itemAckStatus, (int)item, checkChecked, this.ReviewChecked);
        }
        #endregion Public Interface
    }
}
