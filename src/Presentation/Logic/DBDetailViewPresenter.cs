/*
 * Fills the database detail view with edition, maximum size, current size and time range taken
 * from the shared MainViewPresenter.mainResult. The constructor calls Initialize immediately,
 * which runs ShowCurrentData and turns any exception into an error message on the view.
 */
using System;

namespace EvnoTec.Presentation.Logic
{
    public class DBDetailViewPresenter : BaseViewPresenter
    {
        #region Private variables

        // View implementer
        private IDBDetailView view;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// Initialize DB detail view presenter
        /// </summary>
        /// <param name="view"></param>
        public DBDetailViewPresenter(IDBDetailView view)
        {
            this.view = view;
            // Because this runs inside the constructor, mainResult's database diagnostic must
            // already exist; an override of ShowCurrentData in a derived class also runs here,
            // before that class's constructor body.
            this.Initialize();
       }

        #endregion Constructor

        #region Public Interface

        /// <summary>
        /// Get view interface of DBDetailViewPresenter
        /// </summary>
        public IDBDetailView View
        {
            get { return view; }
        }

        /// <summary>
        /// Initialize Presenter status
        /// </summary>
        public override void Initialize()
        {
            try
            {
                this.ShowCurrentData();
            }
            catch (Exception ex)
            {
                view.ShowErrorMessage("Error while retrieving the data - " + ex.Message);
            }
        }

        /// <summary>
        /// Virtual, so derived presenters can replace what is copied into the view.
        /// </summary>
        public virtual void ShowCurrentData()
        {
            view.DBEdition = MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.Edition;
            view.DBMaxSize = MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.MaxSize;
            view.DBCurrentSize = MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.CurrentSize;
            view.TimeRange = MainViewPresenter.mainResult.InstallationDiagnostic.DatabaseDiagnostic.TimeRange;
        }
    #endregion Public Interface
    }
}
