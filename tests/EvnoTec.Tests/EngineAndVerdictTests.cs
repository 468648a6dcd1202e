/*
 * Checks how the diagnostics engine builds its groups, how single diagnostics turn database rows
 * into results, and which main verdict text the presenter picks from its error and warning counts.
 * Some tests only construct objects and inspect them. Others insert rows into
 * WPT_FwdChannelRawData through TestHost.Execute, run a diagnostic, and delete those rows in a
 * finally block, so later tests see the sample data unchanged. Settings are changed only inside
 * TestHost.WithSetting, which restores them afterwards.
 */
using System;
using System.Linq;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Properties;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The diagnostics engine's parent chain and time range, and the main verdict's message.
    /// </summary>
    public class EngineAndVerdictTests
    {
        [Fact]
        public void Engine_HangsTheGroupsUnderItselfWithItsTimeRange()
        {
            DateTime start = new DateTime(2026, 1, 1, 8, 0, 0);
            DateTime end = start.AddHours(6);

            // A null first argument is enough here, because the test only checks the group list
            // and the times passed down to it.
            DiagnosticEngine engine = new DiagnosticEngine(null, start, end);

            // The order matters: index 2 is cast to SystemDiagnostic below and in
            // FailedPacketDiagnostic_CountsEachRunAfresh, so this assertion also guards those
            // casts.
            Assert.Equal(new[] { typeof(InstallationDiagnostic), typeof(ServerDiagnostic), typeof(SystemDiagnostic), typeof(HVACDiagnostic), typeof(RWALPacketRetriever) },
                engine.GroupDiagnosticList.Select(group => group.GetType()));
            Assert.All(engine.GroupDiagnosticList, group =>
            {
                Assert.Same(engine, group.ParentDiagnostic);
                Assert.Equal(start, group.StartTime);
                Assert.Equal(end, group.EndTime);
            });
            SystemDiagnostic system = (SystemDiagnostic)engine.GroupDiagnosticList[2];
            // Items report their parent's type, so every item under the system group must name
            // SystemDiagnostic rather than the engine.
            Assert.All(system.ItemDiagnosticList, item => Assert.Equal(typeof(SystemDiagnostic), item.GetParentType()));
        }

        [Fact]
        public void Run_JudgesDuplicatesByTheReportingIntervalItMeasures()
        {
            MainGUI form = TestHost.CreateMainWindow();
            // A day ten days ago, out of the sample data: WPTs 0101, 0102 and 0107 report every 5 minutes, 0106 twice as often
            DateTime end = DateTime.Now.AddDays(-10);
            string[] nodes = { "01 01", "01 02", "01 07", "01 06" };
            foreach (string node in nodes)
            {
                // Node 0106 gets 150 s against 300 s for the others, so over one day it gets 86400
                // / 150 = 576 rows against 288.
                int seconds = node == "01 06" ? 150 : 300;
                // k runs from 1 to the row count, so each timestamp steps back from end by one
                // interval and all rows fall within the day before end.
                TestHost.Execute("INSERT INTO WPT_FwdChannelRawData (RawData, CreatedTime) VALUES " + string.Join(", ",
                    Enumerable.Range(1, 86400 / seconds).Select(k => "('08 01 " + (k % 256).ToString("X2") + " " + node
                        + " 00 00 00 00 00 00 00 00 24 01 14" + string.Concat(Enumerable.Repeat(" 00", 16)) + "', '"
                        + end.AddSeconds(-k * seconds).ToString("yyyy-MM-dd HH:mm:ss") + "')")));
            }
            // The run window is exactly the day the rows cover; TargetTimeChanged makes the run
            // use these times instead of the default range.
            form.StartTime = end.AddDays(-1);
            form.EndTime = end;
            form.TargetTimeChanged = true;
            try
            {
                TestHost.Click(form, "btnRun");
            }
            finally
            {
                // This runs even if the click throws, so the inserted rows cannot leak into later
                // tests.
                TestHost.Execute("DELETE FROM WPT_FwdChannelRawData WHERE CreatedTime < '" + end.AddMinutes(1).ToString("yyyy-MM-dd HH:mm:ss") + "'");
            }

            // Result ids carry no space (0106), so Insert(2, " ") maps them back to the node
            // strings; the filter limits the check to the four inserted nodes, of which only the
            // one reporting twice as often is flagged.
            Assert.Equal(new[] { "0106" }, MainViewPresenter.mainResult.InstallationDiagnostic.DuplicationDiagnostic.DetailWPTResult
                .Select(node => node.Id).Where(id => nodes.Contains(id.Insert(2, " "))));
        }

        [Fact]
        public void Diagnostics_WithoutAParentRunOverTheirOwnPeriod()
        {
            TestHost.CreateMainWindow();
            // Neither object gets a parent diagnostic, so each runs over the StartTime and EndTime
            // set on it here.
            RWALPacketRetriever packets = new RWALPacketRetriever { StartTime = DateTime.Now.AddDays(-30), EndTime = DateTime.Now };
            WeakRSSIDiagnostic rssi = new WeakRSSIDiagnostic { StartTime = DateTime.Now.AddDays(-30), EndTime = DateTime.Now };

            packets.Run();

            Assert.NotEmpty(packets.GetRWALPacketData());
            // Over 30 days of sample data the weak RSSI check returns Error with two detail rows.
            Assert.Equal(Diagnostic_Result.Error, rssi.Run());
            Assert.Equal(2, rssi.GetDetailData().Count);

            // A second run that finds only the fluctuating link judges and sums up that alone
            TestHost.WithSetting("WeakRSSI_AVG_ErrorCriteia", "0", () => Assert.Equal(Diagnostic_Result.Warning, rssi.Run()));
            // The summary counts only the one link found by the second run.
            Assert.Equal(Resources.STATUS_WEAK_RSSI_STD + ": 1", rssi.DiagnosticSummary);
        }

        [Fact]
        public void FailedPacketDiagnostic_CountsEachRunAfresh()
        {
            TestHost.CreateMainWindow();
            // Index 2 is the SystemDiagnostic, as Engine_HangsTheGroupsUnderItselfWithItsTimeRange
            // asserts.
            SystemDiagnostic system = (SystemDiagnostic)new DiagnosticEngine(null, DateTime.Now.AddDays(-30), DateTime.Now).GroupDiagnosticList[2];
            FailedPacketDiagnostic failed = system.ItemDiagnosticList.OfType<FailedPacketDiagnostic>().Single();
            // The sample's failing WPT and RWAL count as warnings below this error threshold
            TestHost.WithSetting("FailedPacket_ErrorCriteia", "100", () =>
            {
                failed.Run();
                // A second run that still yields one warning each shows the counts restart on
                // every run instead of adding up.
                failed.Run();
            });

            Assert.Equal(new[] { 1, 1 }, new[] { failed.GetWPTPacketWarningCount(), failed.GetRWALPacketWarningCount() });

            // A unit heard once in the period is listed too
            TestHost.AddRWAL16Packets("05");
            TestHost.Execute("INSERT INTO WPT_FwdChannelRawData (RawData, CreatedTime) VALUES ('08 01 00 01 05 00 00 00 00 00 00 00 00 24"
                + string.Concat(Enumerable.Repeat(" 00", 18)) + "', DATEADD(HOUR, -1, GETDATE()))");
            try
            {
                failed.Run();
            }
            finally
            {
                // The LIKE prefixes match the rows added by AddRWAL16Packets and by the insert
                // above, so both are removed even if Run throws.
                TestHost.Execute("DELETE FROM WPT_FwdChannelRawData WHERE RawData LIKE '19 01 00 00 16%' OR RawData LIKE '08 01 00 01 05%'");
            }
            Assert.Contains("16", failed.GetDetailRWALData().Select(rwal => rwal.Id));
            Assert.Contains("0105", failed.GetDetailWPTData().Select(wpt => wpt.Id));
        }

        /// <summary>
        /// The message column only chooses which resource text to expect. A Warning verdict with no
        /// warnings left asks for review, nonzero counts pick the warnings, errors or combined
        /// format, and Ignore shows OK.
        /// </summary>
        [Theory]
        [InlineData(Diagnostic_Result.Warning, 0, 0, "review")]
        [InlineData(Diagnostic_Result.Warning, 0, 2, "warnings")]
        [InlineData(Diagnostic_Result.Error, 3, 0, "errors")]
        [InlineData(Diagnostic_Result.Error, 3, 2, "both")]
        [InlineData(Diagnostic_Result.Ignore, 0, 0, "ok")]
        public void MainVerdict_CountsTheErrorsAndWarningsLeft(Diagnostic_Result result, int errors, int warnings, string message)
        {
            MainGUI form = TestHost.CreateMainWindow();
            // The counts are set straight on the presenter, so ChangeMainDiagnosticStatus reads
            // them without any diagnostic run.
            form.GetPresenter().ErrorCount = errors;
            form.GetPresenter().WarningCount = warnings;

            form.GetPresenter().ChangeMainDiagnosticStatus(result);

            string expected = message == "review" ? Resources.MAIN_LABEL_MESSAGE_WARNING_REVIEW
                : message == "warnings" ? string.Format(Resources.MAIN_LABEL_MESSAGE_WARNING_ONLY, warnings)
                : message == "errors" ? string.Format(Resources.MAIN_LABEL_MESSAGE_ERROR_ONLY, errors)
                : message == "both" ? string.Format(Resources.MAIN_LABEL_MESSAGE_ERROR_WARNING, errors, warnings)
                : Resources.MAIN_LABEL_MESSAGE_OK;
            Assert.Equal(expected, form.MainMessage);
        }
    }
}
