/*
 * Lets a user run backup, restore, report and central-upload actions from one window, acting as
 * the view that ActionViewPresenter drives through IActionView. The constructor builds the
 * controls first and only then creates the presenter with this form. Any view member the presenter
 * reads therefore already has its control. Each action button hands the current text-box path, or
 * nothing for upload, to the presenter. The browse buttons open file dialogs preset from that path
 * and write the chosen file back. The presenter reports back through the progress bar, upload
 * label, enable switch and message boxes.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Properties;

namespace EvnoTec.Presentation.Forms
{
    public partial class ActionForm : Form, IActionView
    {
        /// <summary>
        /// Created once in the constructor and never replaced; every button handler and
        /// GetPresenter use this same instance.
        /// </summary>
        ActionViewPresenter presenter;

        public ActionForm()
        {
            InitializeComponent();
            // Together these three styles make the form paint through an off-screen buffer, which
            // reduces flicker on redraw.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Only the backup button gets a tooltip; toolTipAction was created with the designer's
            // components container, so it is disposed with the form.
            this.toolTipAction.SetToolTip(this.btn_Action_Backup, Resources.TOOLTIP_DB_BACKUP);
            this.presenter = new ActionViewPresenter(this);
        }

        public ActionViewPresenter GetPresenter()
        {
            return this.presenter;
        }

        #region IActionView Members

        #region SYRARO Backup/Restore/Report Downloaded File
        /// <summary>
        /// The three path properties read and write the text boxes directly without validation, so
        /// a getter returns whatever is typed, including an empty string.
        /// </summary>
        public string DBBackupFilePath
        {
            get
            {
                return this.txt_Action_Backup.Text;
            }
            set
            {
                this.txt_Action_Backup.Text = value;
            }
        }

        public string DBRestoreFilePath
        {
            get
            {
                return this.txt_Action_Restore.Text;
            }
            set
            {
                this.txt_Action_Restore.Text = value;
            }
        }

        public string ReportFilePath
        {
            get
            {
                return this.txt_Action_Report.Text;
            }
            set
            {
                this.txt_Action_Report.Text = value;
            }
        }
        #endregion

        #region SYRARO Stat Upload to Central Progress Bar
        public void InitializeUploadProgrssBar()
        {
            // UploaderWSClient.uploadData adds Step at most 12 times and throws once Value passes Maximum.
            this.pBar_Action_Upload.Minimum = 0;
            // Resetting all four values means a repeated upload starts from an empty bar: thirteen
            // steps of 10 fill it, and after twelve steps Value is 120, still below 130.
            this.pBar_Action_Upload.Maximum = 130;
            this.pBar_Action_Upload.Step = 10;
            this.pBar_Action_Upload.Value = 0;
            // Refresh repaints immediately instead of waiting for the message loop, so the change
            // shows even while the caller keeps the UI thread busy.
            this.pBar_Action_Upload.Refresh();
        }

        public void ShowUploadProgrssBar(bool bValue)
        {
            this.pBar_Action_Upload.Visible = bValue;
            this.pBar_Action_Upload.Refresh();
        }

        public string CentralUploadMessage
        {
            get
            {
                return this.lbl_Action_Upload.Text;
            }
            set
            {
                this.lbl_Action_Upload.Text = value;
                // Repainted at once for the same reason as the progress bar, so each status text
                // appears while the upload is still running.
                this.lbl_Action_Upload.Refresh();
            }
        }

        /// <summary>
        /// Hands out the control itself so the caller can step or change it directly, not just
        /// through the two methods above.
        /// </summary>
        public ProgressBar CentralUploadProgressBar
        {
            get
            {
                return this.pBar_Action_Upload;
            }
        }
        #endregion

        /// <summary>
        /// Backup, restore and the central upload work on the SYRARO server only (value);
        /// the report is switched off when bDisableReport is true.
        /// </summary>
        public void EnableOnSYRAROActions(bool value, bool bDisableReport)
        {
            // The two flags act independently: value=false with bDisableReport=false disables
            // backup, restore and upload but leaves the report row usable.
            this.txt_Action_Backup.Enabled = value;
            this.btn_Action_Backup_Browse.Enabled = value;
            this.btn_Action_Backup.Enabled = value;

            this.txt_Action_Restore.Enabled = value;
            this.btn_Action_Restore_Browse.Enabled = value;
            this.btn_Action_Restore.Enabled = value;

            this.btn_Action_Upload.Enabled = value;

            this.txt_Action_Report.Enabled = !bDisableReport;
            this.btn_Action_Report_Browse.Enabled = !bDisableReport;
            this.btn_Action_Report.Enabled = !bDisableReport;
        }

        #region General
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowInfoMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public bool GetWarningConfirmation(string message)
        {
            // Any answer other than Yes yields false.
            return MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes;
        }
        #endregion

        #endregion

        #region File dialogs
        /// <summary>
        /// Example: "C:\bak\db.bak" sets FileName "db.bak", and sets InitialDirectory "C:\bak" only
        /// if that folder exists. If GetDirectoryName throws, the ArgumentException catch skips
        /// FileName too, and other exception types propagate to the caller.
        /// </summary>
        private static void PresetDialog(FileDialog dialog, string currentPath)
        {
            if (string.IsNullOrEmpty(currentPath))
                return;
            try
            {
                string dir = Path.GetDirectoryName(currentPath);
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                    dialog.InitialDirectory = dir;
                dialog.FileName = Path.GetFileName(currentPath);
            }
            catch (ArgumentException)
            {
                // a path with invalid characters: open the dialog without a preset
            }
        }
        #endregion

        #region event handler for controls
        private void btn_Action_Backup_Browse_Click(object sender, EventArgs e)
        {
            // The dialog is disposed after use, and the text box changes only on OK, so Cancel
            // keeps the old path.
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = Resources.BACKUP_FILE_DIALOG_TITLE;
                dialog.Filter = "Backup files (*.bak)|*.bak|All files (*.*)|*.*";
                // A typed name without an extension gets ".bak" added by the dialog.
                dialog.DefaultExt = "bak";
                PresetDialog(dialog, this.DBBackupFilePath);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.DBBackupFilePath = dialog.FileName;
            }
        }

        private void btn_Action_Restore_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Title = Resources.RESTORE_FILE_DIALOG_TITLE;
                dialog.Filter = "Backup files (*.bak)|*.bak|All files (*.*)|*.*";
                // Unlike the backup and report save dialogs, restore only accepts a file that
                // already exists.
                dialog.CheckFileExists = true;
                PresetDialog(dialog, this.DBRestoreFilePath);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.DBRestoreFilePath = dialog.FileName;
            }
        }

        private void btn_Action_Report_Browse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = Resources.REPORT_FILE_DIALOG_TITLE;
                dialog.Filter = "HTML files (*.html)|*.html|All files (*.*)|*.*";
                dialog.DefaultExt = "html";
                PresetDialog(dialog, this.ReportFilePath);
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    this.ReportFilePath = dialog.FileName;
            }
        }

        private void btn_Action_Backup_Click(object sender, EventArgs e)
        {
            // Passes the text box contents unchecked, which may be empty.
            this.presenter.BackupDatabase(this.DBBackupFilePath);
        }

        private void btn_Action_Restore_Click(object sender, EventArgs e)
        {
            this.presenter.RestoreDatabase(this.DBRestoreFilePath);
        }

        private void btn_Action_Report_Click(object sender, EventArgs e)
        {
            this.presenter.GenerateReport(this.ReportFilePath);
        }

        private void btn_Action_Upload_Click(object sender, EventArgs e)
        {
            this.presenter.CentralServerUpload();
        }

        private void btn_Action_Detail_Click(object sender, EventArgs e)
        {
            // The string is a key handed to the presenter's NavigateTo unchanged.
            this.presenter.NavigateTo("action_detail");
        }
        #endregion
    }
}
