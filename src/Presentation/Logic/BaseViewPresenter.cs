using System.Collections.Generic;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Base class of every presenter.
    /// </summary>
    public abstract class BaseViewPresenter
    {
        /// <summary>
        /// Every presenter starts as NeverRun, the state in which derived Initialize methods write
        /// their defaults.
        /// </summary>
        private Diagnostic_Run_Status currentRunState = Diagnostic_Run_Status.NeverRun;

        #region Properties

        /// <summary>
        /// The run state of the diagnostics shown by the presenter.
        /// </summary>
        public Diagnostic_Run_Status CurrentRunState
        {
            get { return currentRunState; }
            set { currentRunState = value; }
        }

        /// <summary>
        /// The presenter holding this presenter in its hierarchy.
        /// </summary>
        public BaseViewPresenter ParentPresenter { get; set; }

        #endregion

        #region Public functions

        /// <summary>
        /// Initializes the view.
        /// </summary>
        public virtual void Initialize()
        {
        }

        /// <summary>
        /// Shows the result of an item diagnostic.
        /// </summary>
        public virtual void UpdateGUI(BaseDiagnostic itemEngine, Diagnostic_Result result)
        {
        }

        /// <summary>
        /// Clears the acknowledgements of the view.
        /// </summary>
        public virtual void ClearACKs()
        {
        }

        /// <summary>
        /// Navigates to the given url, with this presenter as the argument.
        /// </summary>
        public void NavigateTo(string url)
        {
            NavigationService.Navigate(url, this);
        }

        #endregion

        #region Protected functions

        /// <summary>
        /// Acknowledges an item of a tab, or takes the acknowledgement back: the error and warning counts
        /// of the main presenter and the status of the tab follow.
        /// </summary>
        protected void ChangeItemAck(Main_TabPages tabPage, Dictionary<int, Diagnostic_Result> itemDiagnosticStatus,
            Dictionary<int, bool> itemAckStatus, int item, bool checkChecked, bool reviewChecked)
        {
            // ParentPresenter must be the MainViewPresenter; any other parent makes this cast
            // throw.
            MainViewPresenter mainPresenter = (MainViewPresenter)ParentPresenter;
            Diagnostic_Result itemResult;

            // The ack is stored even for an item with no result yet; such an item changes no
            // count.
            itemAckStatus[item] = checkChecked;
            if (itemDiagnosticStatus.TryGetValue(item, out itemResult))
            {
                // Checking an Error item lowers ErrorCount by one and unchecking raises it again,
                // e.g. 3 to 2 and back to 3. Nothing compares with the previous ack, so the same
                // value sent twice moves the count twice.
                int change = checkChecked ? -1 : 1;
                if (itemResult == Diagnostic_Result.Error)
                    mainPresenter.ErrorCount += change;
                else if (itemResult == Diagnostic_Result.Warning)
                    mainPresenter.WarningCount += change;
            }

            mainPresenter.ChangeTabPageStatus(tabPage, GetOverallStatus(itemDiagnosticStatus, itemAckStatus), reviewChecked);
        }

        /// <summary>
        /// The status of a tab: its worst item not acknowledged; Ignore when all its warnings and errors are acknowledged.
        /// </summary>
        protected static Diagnostic_Result GetOverallStatus(Dictionary<int, Diagnostic_Result> itemDiagnosticStatus, Dictionary<int, bool> itemAckStatus)
        {
            // An empty dictionary yields NotRun.
            Diagnostic_Result overallStatus = Diagnostic_Result.NotRun;

            foreach (KeyValuePair<int, Diagnostic_Result> entry in itemDiagnosticStatus)
            {
                // An item missing from itemAckStatus counts as not acknowledged.
                bool acknowledged = itemAckStatus.ContainsKey(entry.Key) && itemAckStatus[entry.Key];
                Diagnostic_Result status = acknowledged ? Diagnostic_Result.Ignore : entry.Value;

                // Error wins over Warning, Warning over Ignore, Ignore over OK, and OK over
                // NotRun; any other result leaves the status unchanged. Example: a checked Warning
                // plus an OK item gives Ignore, and adding an unchecked Error gives Error.
                if (status == Diagnostic_Result.Error)
                    overallStatus = Diagnostic_Result.Error;
                else if (status == Diagnostic_Result.Warning && overallStatus != Diagnostic_Result.Error)
                    overallStatus = Diagnostic_Result.Warning;
                else if ((status == Diagnostic_Result.OK || status == Diagnostic_Result.Ignore)
                    && overallStatus != Diagnostic_Result.Error && overallStatus != Diagnostic_Result.Warning
                    && overallStatus != Diagnostic_Result.Ignore)
                    overallStatus = status;
            }

            return overallStatus;
        }

        #endregion
    }
}
