/*
 * Builds the tool's main window and forwards its commands to a MainViewPresenter, which reads and
 * writes the window through the IMainView members. The constructor creates the presenter first,
 * hosts each tab form inside its tab page and registers that form's presenter under the same
 * index, and only then lets the presenter initialize. Whether the tool runs on the SYRARO server
 * is checked once, when the window is first shown, and reused by every later run and load. A run
 * checks SQL Server and the time range, then shows progress while the presenter runs the
 * diagnostic. Loading a saved XML result shows the tab pane only when the presenter ends in the
 * Load state.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Properties;

namespace EvnoTec.Presentation.Forms
{
    /// <summary>
    /// The main window: the main information, the analysis period, the commands and the six tab forms.
    /// </summary>
    public partial class MainGUI : Form, IMainView
    {
        private MainViewPresenter presenter;
        /// <summary>
        /// Set in MainGUI_Shown and read by btnRun_Click and LoadDataIntoForm; until the window is
        /// shown it stays false.
        /// </summary>
        private bool isOnSYRARO;
        /// <summary>
        /// True once the user edits either date picker; the StartTime and EndTime setters clear it
        /// again.
        /// </summary>
        private bool targetTimeChanged;

        public MainGUI()
        {
            InitializeComponent();
            // These three styles make the form paint itself into a back buffer, which reduces
            // flicker.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Must exist before AddTabForm, which registers each tab presenter in
            // presenter.Hierarchy.
            presenter = new MainViewPresenter(this);

            // Host the tab forms in Main_TabPages order and register their presenters
            InstallationForm installationForm = new InstallationForm();
            ServerForm serverForm = new ServerForm();
            SystemForm systemForm = new SystemForm();
            HVACForm hvacForm = new HVACForm();
            ActionForm actionForm = new ActionForm();
            WirelessForm wirelessForm = new WirelessForm();
            // The Main_TabPages value is both the tab page index and the child index in the
            // hierarchy, so the enum order must match the designer's tab order.
            AddTabForm(Main_TabPages.Installation, installationForm, installationForm.GetPresenter());
            AddTabForm(Main_TabPages.Server, serverForm, serverForm.GetPresenter());
            AddTabForm(Main_TabPages.System, systemForm, systemForm.GetPresenter());
            AddTabForm(Main_TabPages.HVAC, hvacForm, hvacForm.GetPresenter());
            AddTabForm(Main_TabPages.Action, actionForm, actionForm.GetPresenter());
            AddTabForm(Main_TabPages.Wireless, wirelessForm, wirelessForm.GetPresenter());

            // Runs after all six tab presenters are registered, so both calls can reach them.
            presenter.InitializeHierarchyControls();
            presenter.Initialize();
            // Clears any flag raised by date changes made while initializing, so only later user
            // edits count.
            targetTimeChanged = false;

            toolTipMain.SetToolTip(dtpStartTime, Resources.TOOLTIP_START_TIME + Environment.NewLine
                + Resources.TOOLTIP_STARTTIME_SMALLER + Environment.NewLine + Resources.TOOLTIP_DATE_FORMAT);
            toolTipMain.SetToolTip(dtpEndTime, Resources.TOOLTIP_ENDTIME + Environment.NewLine
                + Resources.TOOLTIP_ENDTIME_GREATER + Environment.NewLine + Resources.TOOLTIP_DATE_FORMAT);
        }

        private void AddTabForm(Main_TabPages tabPage, Form tabForm, BaseViewPresenter tabPresenter)
        {
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection; without it Windows Forms throws.
            tabForm.TopLevel = false;
            tabForm.FormBorderStyle = FormBorderStyle.None;
            tabForm.Dock = DockStyle.Fill;
            tabControlMain.TabPages[(int)tabPage].Controls.Add(tabForm);
            tabForm.Show();

            // Registers the presenter under the same integer used to pick the tab page above.
            presenter.Hierarchy.AddChild((int)tabPage, tabPresenter);
        }

        public MainViewPresenter GetPresenter()
        {
            return this.presenter;
        }

        #region Main Page Properties

        public string MainMessage
        {
            get { return lblMainMessage.Text; }
            set { lblMainMessage.Text = value; }
        }

        public void MainMessageImage(int imageIndex)
        {
            pBoxMainMessage.Image = imageListMain.Images[imageIndex];
        }

        public string MainToolVersion
        {
            get { return lblToolVersion.Text; }
            set { lblToolVersion.Text = value; }
        }

        public string MainSYRAROVersion
        {
            get { return lblSYRAROVersion.Text; }
            // With a null warning, SetWarningLabel restores the normal colour and removes the
            // tooltip; this setter and MainSYRAROVersionWarning share one label, so the last one
            // set wins.
            set { SetWarningLabel(lblSYRAROVersion, value, null); }
        }

        public string MainSYRAROVersionWarning
        {
            get { return lblSYRAROVersion.Text; }
            set { SetWarningLabel(lblSYRAROVersion, value, Resources.SW_VERSION_WARNING); }
        }

        public string MainHUSBVersion
        {
            get { return lblHUSBVersion.Text; }
            set { lblHUSBVersion.Text = value; }
        }

        public string MainSiteID
        {
            get { return lblSiteID.Text; }
            set { lblSiteID.Text = value; }
        }

        public string MainSiteName
        {
            get { return lblSiteName.Text; }
            // Shares lblSiteName with MainSiteNameWarning, which sets the same label with a
            // warning tooltip.
            set { SetWarningLabel(lblSiteName, value, null); }
        }

        public string MainSiteNameWarning
        {
            get { return lblSiteName.Text; }
            set { SetWarningLabel(lblSiteName, value, Resources.SITENAME_WARNING); }
        }

        public string MainLastRunTime
        {
            get { return lblLastRun.Text; }
            set { lblLastRun.Text = value; }
        }

        public DateTime StartTime
        {
            get { return dtpStartTime.Value; }
            // Cleared after the assignment, because setting the picker's value can raise the
            // change event that sets the flag.
            set { dtpStartTime.Value = value; targetTimeChanged = false; }
        }

        public DateTime EndTime
        {
            get { return dtpEndTime.Value; }
            set { dtpEndTime.Value = value; targetTimeChanged = false; }
        }

        public bool TargetTimeChanged
        {
            get { return targetTimeChanged; }
            set { targetTimeChanged = value; }
        }

        /// <summary>
        /// Shows a value; in red with the warning as tooltip when a warning is given.
        /// </summary>
        private void SetWarningLabel(Label label, string value, string warning)
        {
            label.Text = value;
            // Any non-null warning turns the text red, even an empty string.
            label.ForeColor = warning == null ? SystemColors.ControlText : Color.Red;
            toolTipMain.SetToolTip(label, warning);
        }

        #endregion Main Page Properties

        #region Progress Bar

        public void ShowMainProgrssBar(bool bValue)
        {
            // Resets to 0 whether the bar is being shown or hidden, so each run starts from an
            // empty bar.
            progressBarMain.Value = 0;
            progressBarMain.Visible = bValue;
        }

        public void IncrementProgressBar()
        {
            progressBarMain.PerformStep();
            // Refresh repaints at once, so each step is seen while the diagnostic keeps the window
            // busy.
            progressBarMain.Refresh();
        }

        public void SetProgressBarPercent(int percent)
        {
            progressBarMain.Visible = true;
            // Scales a 0 to 100 percentage to the bar's range and clamps it. With Maximum 18 and
            // percent 50: 50 * 18 / 100 = 9 (integer division). With percent 150 the result is 27,
            // clamped to 18, and a negative percent gives Minimum.
            progressBarMain.Value = Math.Max(progressBarMain.Minimum, Math.Min(progressBarMain.Maximum, percent * progressBarMain.Maximum / 100));
            progressBarMain.Refresh();
        }

        #endregion

        #region Tab Pages

        public void ShowShowHideButton(bool bValue)
        {
            btnShowHide.Visible = bValue;
        }

        public void ShowTabPane(bool bValue)
        {
            tabControlMain.Visible = bValue;
            btnShowHide.Text = bValue ? "Hide Details" : "Show Details";
        }

        public void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public void SetDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }

        public int InstallationTabPageImage
        {
            get { return tabPageInstallation.ImageIndex; }
            set { tabPageInstallation.ImageIndex = value; }
        }

        public int ServerTabPageImage
        {
            get { return tabPageServer.ImageIndex; }
            set { tabPageServer.ImageIndex = value; }
        }

        public int SystemTabPageImage
        {
            get { return tabPageSystem.ImageIndex; }
            set { tabPageSystem.ImageIndex = value; }
        }

        public int HVACTabPageImage
        {
            get { return tabPageHVAC.ImageIndex; }
            set { tabPageHVAC.ImageIndex = value; }
        }

        public void TabPageImage(Main_TabPages tabPage, int imageIndex)
        {
            // Covers any tab, including those without a dedicated image property above.
            tabControlMain.TabPages[(int)tabPage].ImageIndex = imageIndex;
        }

        #endregion

        #region General

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void ShowInfoMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Events

        private void MainGUI_Shown(object sender, EventArgs e)
        {
            isOnSYRARO = presenter.IsOnSYRARO();
            // Off the SYRARO server the tool reads its database over the network: no SQL Server need run here
            if (isOnSYRARO && !presenter.IsSQLRunning())
            {
                ShowErrorMessage(Resources.SYRARO_SQL_NOT_RUNNING);
            }

            // Called with the cached result, so the actions match where the tool runs.
            presenter.EnableOnSYRAROActions(isOnSYRARO, true);

            // Show the newest saved result, from where the presenter saves them
            FileInfo newest = new DirectoryInfo(GetDataXMLFolder()).GetFiles(Resources.DATA_XML_PREFIX + "*.xml")
                .OrderByDescending(file => file.LastWriteTime).FirstOrDefault();
            // FirstOrDefault gives null when the folder has no matching file; the window then
            // starts with no result.
            if (newest != null)
            {
                LoadDataIntoForm(newest.FullName, true);
            }
        }

        private void dtpTime_ValueChanged(object sender, EventArgs e)
        {
            targetTimeChanged = true;
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Checked again at each run, because SQL Server may have stopped since the window was
            // shown.
            if (isOnSYRARO && !presenter.IsSQLRunning())
            {
                ShowErrorMessage(Resources.SYRARO_SQL_NOT_RUNNING);
                return;
            }
            // Equal times are rejected as well, so the period must have a positive length.
            if (StartTime >= EndTime)
            {
                ShowErrorMessage(Resources.STR_INVALID_TIME);
                return;
            }

            presenter.NavigateTo("main");
            SetWaitCursor();
            MainMessage = Resources.MAIN_LABEL_MESSAGE_RUNNING;
            // Refreshed at once so the running message shows before the diagnostic starts.
            lblMainMessage.Refresh();
            // Set before ShowMainProgrssBar, so the reset to 0 and the following steps use this
            // run's range; SetProgressBarPercent also scales by it.
            progressBarMain.Maximum = isOnSYRARO ? 18 : 14;
            ShowMainProgrssBar(true);

            // Before the run: the Server tab's actions clear its items, which the run then fills
            presenter.EnableOnSYRAROActions(isOnSYRARO, false);
            presenter.RunDiagnostic(isOnSYRARO);

            // The tab pane and show/hide button are revealed after every run that got past the
            // checks above.
            ShowMainProgrssBar(false);
            ShowTabPane(true);
            ShowShowHideButton(true);
            SetDefaultCursor();
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "XML files (*.xml)|*.xml";
                dialog.InitialDirectory = GetDataXMLFolder();
                // The using block disposes the dialog whether or not a file was chosen.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Passes false, unlike the automatic load in MainGUI_Shown.
                    LoadDataIntoForm(dialog.FileName, false);
                }
            }
        }

        /// <summary>
        /// The folder of the saved results: the folder of the default report, else the working folder.
        /// </summary>
        private static string GetDataXMLFolder()
        {
            string dataXMLFolder = Path.GetDirectoryName(Resources.DEFAULT_REPORT_FILEPATH);
            // Directory.Exists returns false for a null or empty path, so a path with no folder
            // part also falls back to the working folder.
            return Directory.Exists(dataXMLFolder) ? dataXMLFolder : Directory.GetCurrentDirectory();
        }

        private void LoadDataIntoForm(string dataXMLFilePath, bool bInitialLoading)
        {
            presenter.NavigateTo("main");
            presenter.LoadDataIntoForm(dataXMLFilePath, bInitialLoading, isOnSYRARO);
            // The tab pane is revealed only if the presenter ends in the Load state; otherwise the
            // current view is left as it is.
            if (presenter.CurrentRunState == BusinessLogic.Diagnostics.Diagnostic_Run_Status.Load)
            {
                ShowTabPane(true);
                ShowShowHideButton(true);
            }
        }

        private void btnShowHide_Click(object sender, EventArgs e)
        {
            // Toggles from the control's current visibility, and ShowTabPane updates the button
            // text to match.
            ShowTabPane(!tabControlMain.Visible);
        }

        private void btnQuit_Click(object sender, EventArgs e)
        {
            presenter.Quit();
        }

        private void MainGUI_FormClosing(object sender, FormClosingEventArgs e)
        {
            presenter.NavigateTo("main");
        }

        #endregion
    }
}
