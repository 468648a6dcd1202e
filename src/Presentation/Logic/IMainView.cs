/*
 * Contract for the main window: a presenter accessor and Close, plus main-page text for the
 * message, the tool, SYRARO and HUSB versions, the site ID, and the site name with paired warning
 * strings. It also carries the last run time, the start and end times of the target window, and a
 * flag marking that they changed. The progress bar, tab pane, cursor and the image index of each
 * tab page are driven through it as well.
 */
using System;
using EvnoTec.Presentation.Forms;

namespace EvnoTec.Presentation.Logic
{
    public interface IMainView
    {
        #region Application Services

        MainViewPresenter GetPresenter();

        void Close();
        #endregion

        #region Main Page Properties

        // Message
        string MainMessage { get; set; }
        void MainMessageImage(int imageIndex);

        // Tool Version
        string MainToolVersion { get; set; }

        // SYRARO Version & Warning
        string MainSYRAROVersion { get; set; }
        string MainSYRAROVersionWarning { get; set; }

        // HUSB Version
        string MainHUSBVersion { get; set; }

        // Site ID
        string MainSiteID { get; set; }

        // Site Name Name + Warning
        string MainSiteName { get; set; }
        string MainSiteNameWarning { get; set; }

        // Time Information
        string MainLastRunTime { get; set; }
        DateTime StartTime { get; set; }
        DateTime EndTime { get; set; }
        bool TargetTimeChanged { get; set; }

        #endregion Main Page Properties

        #region Progress Bar

        void ShowMainProgrssBar(bool bValue);
        void IncrementProgressBar();
        /// <summary>
        /// SetProgressBarPercent takes a percentage, while IncrementProgressBar advances the bar
        /// one step.
        /// </summary>
        void SetProgressBarPercent(int percent);

        #endregion

        #region Tab Pages

        // Set ShowHide Button Visibility.
        void ShowShowHideButton(bool bValue);
        void ShowTabPane(bool bValue);

        // Cursor
        void SetWaitCursor();
        void SetDefaultCursor();

        // Tab Page Visual State
        int InstallationTabPageImage { get; set; }
        int ServerTabPageImage { get; set; }
        int SystemTabPageImage { get; set; }
        int HVACTabPageImage { get; set; }
        /// <summary>
        /// TabPageImage selects a tab by Main_TabPages value, while the four int properties address
        /// each tab page by name.
        /// </summary>
        void TabPageImage(Main_TabPages tabPage, int imageIndex);

        #endregion

        #region General

        void ShowErrorMessage(string message);
        void ShowInfoMessage(string message);

        #endregion
    }
}
