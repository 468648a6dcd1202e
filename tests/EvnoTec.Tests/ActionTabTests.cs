/*
 * Tests of the Action tab's presenter. Each test builds a main window through TestHost and calls
 * ActionViewPresenter's backup, restore or report method directly. It then checks the files
 * written, the rows in the database and the messages TestHost collected, in the order they were
 * shown. TestHost.Answer is the reply to the restore's confirmation, so it must be set before
 * RestoreDatabase is called. The backup and report tests run the diagnostic first, so the tabs
 * hold results that the asserts can look for or expect to be cleared.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Properties;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The Action tab: database backup and restore through the SMO and SQL Server stand-ins, the report,
    /// and the upload to the central server stand-in.
    /// </summary>
    public class ActionTabTests
    {
        /// <summary>
        /// This filter selects exactly one row of WPT_Nodes in the sample database; the backup test
        /// deletes that row and expects the restore to bring it back.
        /// </summary>
        private const string SampleNode = "ID = 260";   // WPT 0104

        [Fact]
        public void BackupThenRestore_BringsTheDeletedRowsBackAndResetsTheTabs()
        {
            MainGUI form = TestHost.CreateMainWindow();
            ActionViewPresenter action = TestHost.Tab<ActionViewPresenter>(form, Main_TabPages.Action);
            form.GetPresenter().RunDiagnostic(false);
            // A full path, so the backup lands in the test's working folder, where File.Exists
            // looks for it.
            string backup = Path.GetFullPath("WPT_Database.bak");

            action.BackupDatabase(backup);

            Assert.True(File.Exists(backup));
            // Single() also proves that the backup raised no other message, such as a warning.
            Assert.StartsWith("BACKUP DATABASE successfully processed", TestHost.Messages.Single());
            // Execute returns the number of rows affected; this deletion happens after the backup,
            // so it is a change the restore must undo.
            Assert.Equal(1, TestHost.Execute("DELETE FROM WPT_Nodes WHERE " + SampleNode));
            // Yes confirms the restore. The confirmation's warning becomes Messages[1], after the
            // backup's message at index 0.
            TestHost.Answer = DialogResult.Yes;

            action.RestoreDatabase(backup);

            Assert.Equal(1, (int)TestHost.Scalar("SELECT COUNT(*) FROM WPT_Nodes WHERE " + SampleNode));
            Assert.Equal(Resources.RESTORE_DB_WARNING, TestHost.Messages[1]);
            Assert.StartsWith("RESTORE DATABASE successfully processed", TestHost.Messages[2]);
            // After the restore, the Installation tab's summary is expected to be empty.
            Assert.Equal(string.Empty, TestHost.Tab<InstallationViewPresenter>(form, Main_TabPages.Installation).View.WPTSummary);
        }

        [Fact]
        public void Restore_DoesNothingWhenNotConfirmed()
        {
            MainGUI form = TestHost.CreateMainWindow();
            // No declines the confirmation, so the restore stops before it reaches the missing
            // file: the warning is the only message, with none about missing.bak.
            TestHost.Answer = DialogResult.No;

            TestHost.Tab<ActionViewPresenter>(form, Main_TabPages.Action).RestoreDatabase(Path.GetFullPath("missing.bak"));

            Assert.Equal(Resources.RESTORE_DB_WARNING, TestHost.Messages.Single());
        }

        [Fact]
        public void FileJobs_RefuseAPathWithoutFolderOrFileName()
        {
            MainGUI form = TestHost.CreateMainWindow();
            ActionViewPresenter action = TestHost.Tab<ActionViewPresenter>(form, Main_TabPages.Action);

            // The first three calls each fail a different path check: an empty path, a bare file
            // name with no folder, and a folder with a trailing separator but no file name. Their
            // warnings come in that order.
            action.BackupDatabase(string.Empty);
            action.RestoreDatabase("WPT_Database.bak");
            action.GenerateReport(Path.GetFullPath(".") + Path.DirectorySeparatorChar);
            // A folder that cannot be made: its parent is a file
            action.BackupDatabase(Path.Combine(typeof(TestHost).Assembly.Location, "Backup", "WPT_Database.bak"));

            // The fourth message comes from the folder that cannot be created; only its presence
            // is counted, not its text.
            Assert.Equal(new[] { Resources.EMPTY_FILEPATH_WARNING, Resources.NO_FOLDERNAME_WARNING, Resources.NO_FILENAME_WARNING }, TestHost.Messages.Take(3));
            Assert.Equal(4, TestHost.Messages.Count);
            // No call may leave a file in the working folder.
            Assert.Empty(Directory.GetFiles("."));
        }

        [Fact]
        public void GenerateReport_WritesTheReportAndThePunchList()
        {
            MainGUI form = TestHost.CreateMainWindow();
            form.GetPresenter().RunDiagnostic(false);
            HVACViewPresenter hvac = TestHost.Tab<HVACViewPresenter>(form, Main_TabPages.HVAC);
            SystemViewPresenter system = TestHost.Tab<SystemViewPresenter>(form, Main_TabPages.System);
            // With calibration acknowledged, the asserts below expect NodeCalibrationDiagnostic in
            // the full report but not in the punch list.
            hvac.View.CalibrationAckChecked = true;
            string report = Path.GetFullPath("Site.html");

            TestHost.Tab<ActionViewPresenter>(form, Main_TabPages.Action).GenerateReport(report);

            Assert.Equal(Resources.STR_REPORT_GENERATED + " " + report, TestHost.Messages.Single());
            // Besides Site.html, the report writes Site.xml and SitePunchList.html, both named
            // from the report's base name.
            Assert.True(File.Exists("Site.xml"));
            string html = File.ReadAllText(report);
            string punchList = File.ReadAllText("SitePunchList.html");
            Assert.Contains(hvac.View.CalibrationSummary, html);
            Assert.Contains(system.View.HighHopSummary, html);
            Assert.Contains("NodeCalibrationDiagnostic", html);
            Assert.DoesNotContain("NodeCalibrationDiagnostic", punchList);
            Assert.Contains("HighHopDiagnostic", punchList);
            Assert.Contains(system.View.HighHopSummary, punchList);
        }
    }
}
