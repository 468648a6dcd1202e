/*
 * Contract for the action view: it holds the file paths chosen for database backup, database
 * restore and the downloaded report, and exposes an upload progress bar with its message. It also
 * toggles the SYRARO action controls and shows error, info and warning messages, with
 * GetWarningConfirmation returning the user's answer as a bool.
 */
using System.Windows.Forms;

namespace EvnoTec.Presentation.Logic
{
    public interface IActionView
    {

        #region SYRARO Backup/Restore/Report Downloaded File

        string DBBackupFilePath
        { get; set; }
        string DBRestoreFilePath
        { get; set; }
        string ReportFilePath
        { get; set; }

        #endregion

        #region SYRARO Stat Upload to Central Progress Bar

        void InitializeUploadProgrssBar();
        void ShowUploadProgrssBar(bool bValue);

        string CentralUploadMessage
        { get; set; }
        ProgressBar CentralUploadProgressBar
        { get; }

        #endregion

        void EnableOnSYRAROActions(bool value, bool bDisableReport);

        #region General

        ActionViewPresenter GetPresenter();

        void ShowErrorMessage(string message);
        void ShowInfoMessage(string message);

        bool GetWarningConfirmation(string message);

        #endregion
    }
}
