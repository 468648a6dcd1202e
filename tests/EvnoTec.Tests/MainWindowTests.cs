/*
 * Drives the main window through its presenter and through TestHost.Click. Each test checks what
 * the tabs, tab icons and main labels show before a run, after a run over the sample database,
 * after review and acknowledge changes, and after loading a saved result. Message boxes shown
 * during a test are answered and recorded in TestHost.Messages, so tests can assert that none
 * appeared or that exactly one expected text did. MainViewPresenter.mainResult is static and holds
 * the latest result, so tests read it right after a run, and the load test replaces it before
 * opening the file. Rows added to the database are removed in finally blocks.
 */
using System;
using System.IO;
using System.Linq;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Presentation.Logic.WPTNetworkImages;
using EvnoTec.Properties;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The jobs of the main window, run against the sample site of the SQL Server stand-in.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Kept as an int because the tab page image properties are compared as ints.
        /// </summary>
        private const int NotRun = (int)Diagnostic_Result.NotRun;

        [Fact]
        public void Start_RegistersEveryTabAndShowsNothingRunYet()
        {
            MainGUI form = TestHost.CreateMainWindow();
            MainViewPresenter presenter = form.GetPresenter();

            // Each Main_TabPages value serves as a child index in the presenter hierarchy, and
            // every child must point back to this presenter.
            foreach (Main_TabPages tabPage in Enum.GetValues(typeof(Main_TabPages)))
            {
                Assert.Same(presenter, presenter.Hierarchy.GetChild((int)tabPage).ParentPresenter);
            }
            Assert.Equal(Resources.MAIN_LABEL_MESSAGE_INIT, form.MainMessage);
            Assert.Equal(Resources.STATUS_NEVERRUN, form.MainLastRunTime);
            Assert.Equal(NotRun, form.InstallationTabPageImage);
            // A one-minute tolerance covers the time that passes between the window taking
            // DateTime.Now and this assertion.
            Assert.Equal(DateTime.Now.AddHours(-Settings.Default.AnalysisTimeRange_Hours), form.StartTime, TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void Run_FillsEveryTabFromTheDatabaseAndSavesTheResult()
        {
            MainGUI form = TestHost.CreateMainWindow();

            form.GetPresenter().RunDiagnostic(false);

            // No message box means the run reported no failure.
            Assert.Empty(TestHost.Messages);
            InstallationViewPresenter installation = TestHost.Tab<InstallationViewPresenter>(form, Main_TabPages.Installation);
            Assert.Contains(Resources.STATUS_OFFLINE + ": 1", installation.View.WPTSummary);
            Assert.Equal("WPT: 4, RWAL: 3", installation.View.DuplicateSummary);
            Assert.Equal(Diagnostic_Result.Error, installation.itemDiagnosticStatus[(int)Tab_Installation.DUP]);
            SystemViewPresenter system = TestHost.Tab<SystemViewPresenter>(form, Main_TabPages.System);
            Assert.Equal(Diagnostic_Result.Error, system.itemDiagnosticStatus[(int)Tab_System.HOP]);
            Assert.Equal("2 " + Resources.STR_WARNINGS, TestHost.Tab<HVACViewPresenter>(form, Main_TabPages.HVAC).View.CalibrationSummary);
            WirelessViewPresenter wireless = TestHost.Tab<WirelessViewPresenter>(form, Main_TabPages.Wireless);
            // After a run the wireless tab shows its last image, so the label reads n / n.
            Assert.Equal(wireless.bmps.Length + " / " + wireless.bmps.Length, wireless.View.CurrentPageLabel);

            Assert.Equal((int)Diagnostic_Result.Error, form.InstallationTabPageImage);
            // No host files were set up in this test, and the Server tab stays NotRun.
            Assert.Equal(NotRun, form.ServerTabPageImage);
            Assert.Equal("1001", form.MainSiteID);
            Assert.NotEqual(Resources.MAIN_LABEL_MESSAGE_INIT, form.MainMessage);
            // The result is saved as one XML file in the working folder, named with the data
            // prefix and site id 1001; the new folder per test makes exactly one match expected.
            Assert.Single(Directory.GetFiles(".", Resources.DATA_XML_PREFIX + "1001_*.xml"));
        }

        [Fact]
        public void Run_KeepsTheAnalysisPeriodTheUserChose()
        {
            MainGUI form = TestHost.CreateMainWindow();
            DateTime start = DateTime.Now.AddHours(-6);
            form.StartTime = start;
            // The run takes the window's start only while TargetTimeChanged is true.
            form.TargetTimeChanged = true;

            form.GetPresenter().RunDiagnostic(false);

            Assert.Equal(start, MainViewPresenter.mainResult.StartTime);

            form.TargetTimeChanged = false;
            form.GetPresenter().RunDiagnostic(false);

            // With the flag cleared, the run goes back to now minus the configured hours.
            Assert.Equal(DateTime.Now.AddHours(-Settings.Default.AnalysisTimeRange_Hours), MainViewPresenter.mainResult.StartTime, TimeSpan.FromMinutes(1));
        }

        [Fact]
        public void RunButton_RefusesAStartNotBeforeTheEnd()
        {
            MainGUI form = TestHost.CreateMainWindow();
            // A start a year after the end is refused before any run: one message, no last-run
            // time, and the state stays NeverRun.
            form.StartTime = form.EndTime.AddYears(1);
            form.TargetTimeChanged = true;

            TestHost.Click(form, "btnRun");

            Assert.Equal(Resources.STR_INVALID_TIME, TestHost.Messages.Single());
            Assert.Equal(Resources.STATUS_NEVERRUN, form.MainLastRunTime);
            Assert.Equal(Diagnostic_Run_Status.NeverRun, form.GetPresenter().CurrentRunState);
        }

        [Fact]
        public void RunButton_RunsOffTheSYRAROServerWhereNoSQLServerRuns()
        {
            MainGUI form = TestHost.CreateMainWindow();
            string state = TestHost.SetUpSYRAROHost();
            // Removing web.config makes IsOnSYRARO false (see
            // IsOnSYRARO_IsFalseWhenAHostFileIsMissing), and MSSQLSERVER is set to Stopped; the
            // run must still succeed with LocalMode false and the Server tab not run.
            File.Delete(Path.Combine("C:\\inetpub\\wwwroot\\WPTWebApp\\", "web.config"));
            File.WriteAllText(Path.Combine(state, "services.txt"), File.ReadAllText(Path.Combine(state, "services.txt"))
                .Replace("MSSQLSERVER=Running", "MSSQLSERVER=Stopped"));

            TestHost.Click(form, "btnRun");

            Assert.Empty(TestHost.Messages);
            Assert.Equal(Diagnostic_Run_Status.AlreadyRun, form.GetPresenter().CurrentRunState);
            Assert.False(MainViewPresenter.mainResult.LocalMode);
            Assert.Equal(NotRun, form.ServerTabPageImage);
            Assert.Equal("1001", form.MainSiteID);
        }

        [Fact]
        public void ReviewAndAcknowledge_ChangeTheTabIconAndTheVerdict()
        {
            MainGUI form = TestHost.CreateMainWindow();
            form.GetPresenter().RunDiagnostic(false);
            HVACViewPresenter hvac = TestHost.Tab<HVACViewPresenter>(form, Main_TabPages.HVAC);
            // The count after the run is the baseline that acknowledging and unacknowledging must
            // move by exactly one.
            int warnings = form.GetPresenter().WarningCount;
            Assert.Equal((int)Diagnostic_Result.Warning, form.HVACTabPageImage);

            // Acknowledging the calibration warning drops one warning, but the HVAC icon stays
            // Warning until the tab is also reviewed.
            hvac.View.CalibrationAckChecked = true;

            Assert.Equal(warnings - 1, form.GetPresenter().WarningCount);
            Assert.Equal((int)Diagnostic_Result.Warning, form.HVACTabPageImage);

            hvac.View.ReviewChecked = true;

            Assert.Equal((int)Diagnostic_Result.OK, form.HVACTabPageImage);
            Assert.Equal(Resources.STR_REVIEW_AFTER, hvac.View.ReviewLableText);

            // Unacknowledging restores the warning, and the icon returns to Warning even though
            // the review box is still checked.
            hvac.View.CalibrationAckChecked = false;

            Assert.Equal(warnings, form.GetPresenter().WarningCount);
            Assert.Equal((int)Diagnostic_Result.Warning, form.HVACTabPageImage);
        }

        [Fact]
        public void Load_RestoresASavedResultIntoANewWindow()
        {
            MainGUI first = TestHost.CreateMainWindow();
            first.GetPresenter().RunDiagnostic(false);
            string saved = Directory.GetFiles(".", Resources.DATA_XML_PREFIX + "*.xml").Single();
            string wptSummary = TestHost.Tab<InstallationViewPresenter>(first, Main_TabPages.Installation).View.WPTSummary;
            // Clearing the static result means the second window can only show what it reads from
            // the file.
            MainViewPresenter.mainResult = new Presentation.Result.MainResult();

            MainGUI second = new MainGUI();
            second.GetPresenter().LoadDataIntoForm(Path.GetFullPath(saved), false, false);

            Assert.Empty(TestHost.Messages);
            Assert.Equal(wptSummary, TestHost.Tab<InstallationViewPresenter>(second, Main_TabPages.Installation).View.WPTSummary);
            Assert.Equal(first.MainMessage, second.MainMessage);
            Assert.Equal(first.InstallationTabPageImage, second.InstallationTabPageImage);
            Assert.Equal(Diagnostic_Run_Status.Load, second.GetPresenter().CurrentRunState);
        }


        [Fact]
        public void Load_RefusesAFileThatIsNoResult()
        {
            MainGUI form = TestHost.CreateMainWindow();
            // The file is well-formed XML but not a saved result, so loading reports the combined
            // failure text and the state stays NeverRun.
            File.WriteAllText("other.xml", "<report/>");

            form.GetPresenter().LoadDataIntoForm(Path.GetFullPath("other.xml"), false, false);

            Assert.Equal(Resources.STR_DATAXML_LOADING_FAILED + " " + Resources.STR_NOT_DATAXML, TestHost.Messages.Single());
            Assert.Equal(Diagnostic_Run_Status.NeverRun, form.GetPresenter().CurrentRunState);
        }

        [Fact]
        public void Wireless_PagesThroughTheRoutingImages()
        {
            MainGUI form = TestHost.CreateMainWindow();
            // Half an hour ago RWAL 12 routed through RWAL 13 instead of the HUSB: a second network
            string packet = "19 01 00 00 12 00 00 00 00 00 00 00 01 05 13 14 01 16" + string.Concat(Enumerable.Repeat(" 00", 14));
            // Dated 30 minutes back, the row falls inside the default analysis range, so the run
            // draws an extra network.
            TestHost.Execute("INSERT INTO WPT_FwdChannelRawData (RawData, CreatedTime) VALUES ('" + packet + "', DATEADD(MINUTE, -30, GETDATE()))");
            try
            {
                form.GetPresenter().RunDiagnostic(false);
            }
            finally
            {
                TestHost.Execute("DELETE FROM WPT_FwdChannelRawData WHERE RawData = '" + packet + "'");
            }
            WirelessViewPresenter wireless = TestHost.Tab<WirelessViewPresenter>(form, Main_TabPages.Wireless);
            int count = wireless.bmps.Length;
            Assert.True(count > 1);

            wireless.Previous();

            // The label is 1-based and bmps is 0-based, so page count - 1 shows bmps[count - 2].
            Assert.Equal((count - 1) + " / " + count, wireless.View.CurrentPageLabel);
            Assert.Same(wireless.bmps[count - 2], wireless.View.RoutingImage);
            Assert.True(wireless.View.EnableNextButton);

            wireless.Next();
            // The first Next returns to the last page, and the second shows that paging stops
            // there and Next stays disabled.
            wireless.Next();

            Assert.Equal(count + " / " + count, wireless.View.CurrentPageLabel);
            Assert.False(wireless.View.EnableNextButton);

            // Drawing the networks leaves the packets it drew them from
            RWALPacketRetriever packets = new RWALPacketRetriever { StartTime = DateTime.Now.AddDays(-1), EndTime = DateTime.Now };
            packets.Run();
            int packetCount = packets.GetRWALPacketData().Count;
            // GenerateNetworks receives the retriever's own list, and the count check shows it
            // removes no entries.
            Networks.GenerateNetworks(packets.GetRWALPacketData());
            Assert.Equal(packetCount, packets.GetRWALPacketData().Count);
        }

        [Fact]
        public void Quit_ClosesTheWindow()
        {
            MainGUI form = TestHost.CreateMainWindow();
            // The window is shown first, so Quit closes a displayed window; IsDisposed shows that
            // closing disposed it.
            form.Show();

            form.GetPresenter().Quit();

            Assert.True(form.IsDisposed);
        }
    }
}
