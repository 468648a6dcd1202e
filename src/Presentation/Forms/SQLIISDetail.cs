/*
 * Displays the state of the SQL and IIS services in a Windows Form. Each view property reads or
 * writes the text of one label, and the two image methods pick a picture from the form's image
 * list by index. The form creates its presenter right after building its controls. The presenter
 * fills these labels straight away through the view interface.
 */
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;

namespace EvnoTec.Presentation.Forms
{
    public partial class SQLIISDetail : Form, ISQLIISDetailView
    {
        /// <summary>
        /// Created in the constructor and exposed through GetPresenter; the presenter keeps this
        /// form as its view.
        /// </summary>
        protected SQLIISDetailViewPresenter presenter;

        #region Constructor
        public SQLIISDetail()
        {
            // Must run before the presenter is created, because the presenter's constructor calls
            // Initialize, which writes to the labels and picture boxes created here.
            InitializeComponent();
            presenter = new SQLIISDetailViewPresenter(this);
        }
        #endregion

        #region Public Methods
        public SQLIISDetailViewPresenter GetPresenter()
        {
            return presenter;
        }

        public void ShowErrorMessage(string message)
        {
            // Modal box that returns once the user closes it; the presenter uses it to report
            // exceptions caught while loading data.
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region ISQLIISDetailView Members
        public string SQLOverallStatus
        {
            get { return lblSQL_OverallStatus.Text; }
            set { lblSQL_OverallStatus.Text = value; }
        }

        public string SQLRunningStatus
        {
            get { return lblSQLRunningStatus.Text; }
            set { lblSQLRunningStatus.Text = value; }
        }

        public string SQLCPU
        {
            get { return lblSQLCPU.Text; }
            set { lblSQLCPU.Text = value; }
        }

        public string SQLCPUWarning
        {
            get { return lblSQLCPUWarning.Text; }
            set { lblSQLCPUWarning.Text = value; }
        }

        public string SQLMemory
        {
            get { return lblSQLMemory.Text; }
            set { lblSQLMemory.Text = value; }
        }

        public string SQLMemoryWarning
        {
            get { return lblSQLMemoryWarning.Text; }
            set { lblSQLMemoryWarning.Text = value; }
        }

        public void SQLStatusImage(int imageIndex)
        {
            // The presenter passes a SQLIIS_Status_Overall value cast to int, so the order of
            // imageListItem must follow that enum; an index outside the list makes the ImageList
            // indexer throw.
            pBoxSQL.Image = imageListItem.Images[imageIndex];
        }

        public string IISOverallStatus
        {
            get { return lblIIS_OverallStatus.Text; }
            set { lblIIS_OverallStatus.Text = value; }
        }

        public string IISRunningStatus
        {
            get { return lblIISRunningStatus.Text; }
            set { lblIISRunningStatus.Text = value; }
        }

        public string IISCPU
        {
            get { return lblIISCPU.Text; }
            set { lblIISCPU.Text = value; }
        }

        public string IISCPUWarning
        {
            get { return lblIISCPUWarning.Text; }
            set { lblIISCPUWarning.Text = value; }
        }

        public string IISMemory
        {
            get { return lblIISMemory.Text; }
            set { lblIISMemory.Text = value; }
        }

        public string IISMemoryWarning
        {
            get { return lblIISMemoryWarning.Text; }
            set { lblIISMemoryWarning.Text = value; }
        }

        public void IISStatusImage(int imageIndex)
        {
            // Uses the same image list and index rule as the SQL picture, so both groups show
            // matching icons for the same status.
            pBoxIIS.Image = imageListItem.Images[imageIndex];
        }
        #endregion
    }
}
