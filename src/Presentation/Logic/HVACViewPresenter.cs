/*
 * Drives the HVAC tab. Initialize blanks the calibration item while diagnostics have never run.
 * UpdateGUI shows each calibration result, records it in itemDiagnosticStatus and copies the
 * detail data into the shared main result. The check and review handlers pass user
 * acknowledgements up to the parent, and both cast ParentPresenter to MainViewPresenter, so the
 * parent must be set before they are called. The base ChangeItemAck reads the two public
 * dictionaries, keyed by Tab_HVAC cast to int, to adjust the error and warning counts and the tab
 * status.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
using EvnoTec.Models;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Presenter for HVAC view
    /// </summary>
    public class HVACViewPresenter : BaseViewPresenter
    {
        #region Public variables

        // Item diagnostic status for update Info
        public Dictionary<int, Diagnostic_Result> itemDiagnosticStatus = new Dictionary<int, Diagnostic_Result>();
        /// <summary>
        /// Keyed like itemDiagnosticStatus; an item with no entry here counts as not acknowledged
        /// when the tab status is worked out.
        /// </summary>
        public Dictionary<int, bool> itemAckStatus = new Dictionary<int, bool>();

        #endregion Public variables

        #region Private variables

        // View implementer
        private IHVACView view;

        // R&R Review CHeck
        private bool reviewChecked = false;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// Initialize HVAC view presenter
        /// </summary>
        /// <param name="view"></param>
        public HVACViewPresenter(IHVACView view)
        {
            this.view = view;
        }

        #endregion Constructor

        #region Public Interface

        /// <summary>
        /// Get view interface of HVACViewPresenter
        /// </summary>
        public IHVACView View
        {
            get { return view; }
        }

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
                // Only a presenter that has never run is reset, so results shown after a run are
                // kept when Initialize is called again.
                if (this.CurrentRunState == Diagnostic_Run_Status.NeverRun)
                {
                    view.CalibrationSummary = string.Empty;
                    // NotRun cast to int selects the image, so the view's image order must follow
                    // Diagnostic_Result.
                    view.CalibrationItemImage((int)Diagnostic_Result.NotRun);
                    view.EnableCalibrationItem = false;
                    view.EnableReview = false;
                }
            }
            catch (Exception ex)
            {
                view.ShowErrorMessage(ex.Message);
            }
        }

        public override void ClearACKs()
        {
            // Only the view's checkboxes are cleared; itemAckStatus and the main error and warning
            // counts are not changed by this method.
            view.CalibrationAckChecked = false;
            view.ReviewChecked = false;
        }

        public override void UpdateGUI(BaseDiagnostic itemEngine, Diagnostic_Result result)
        {
            view.EnableCalibrationItem = true;
            view.EnableReview = true;

            // Exact type match, so a subclass of NodeCalibrationDiagnostic is not handled here;
            // any other engine only enables the item and review controls.
            if (itemEngine.GetType() == typeof(NodeCalibrationDiagnostic))
            {
                view.CalibrationSummary = itemEngine.DiagnosticSummary;
                view.CalibrationItemImage((int)result);
                itemDiagnosticStatus[(int)Tab_HVAC.Calibration] = result;
                // The acknowledge checkbox appears for any result but OK, for example Warning or
                // Error, so an OK item cannot be acknowledged.
                view.CalibrationCheckVisible = (result != Diagnostic_Result.OK);

                // SSU result report !
                MainViewPresenter.mainResult.HVACDiagnostic.NodeCalibrationDiagnostic.DetailResult = ((NodeCalibrationDiagnostic)itemEngine).GetDetailData();
            }
        }

        /// <summary>
        /// Validate user's Review check.
        /// </summary>
        /// <param name="reviewChecked"></param>
        public void ReviewChanged(bool reviewChecked)
        {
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
            ((MainViewPresenter)this.ParentPresenter).ChangeTabPageStatus(Main_TabPages.HVAC, this.ReviewChecked);
        }

        public void CheckChanged(Tab_HVAC item, bool checkChecked)
        {
            // For example, checking the calibration item when its result is Error lowers the main
            // error count by one; unchecking it raises the count by one again.
            ChangeItemAck(Main_TabPages.HVAC, itemDiagnosticStatus, itemAckStatus, (int)item, checkChecked, this.ReviewChecked);
        }
        #endregion Public Interface
    }
}
