/*
 * Runs the Server tab's diagnostics in a working folder that TestHost.SetUpSYRAROHost makes into a
 * SYRARO host, with web.config and a state folder holding copies of services.txt, wmi.txt,
 * tasks.txt and the other state files. Tests change the host by text replacement in those files
 * before a run, so each replaced string must occur in the copied files for a case to test
 * anything. Some tests go through the Run button and read the view and
 * MainViewPresenter.mainResult. Others build one diagnostic on a new ServerDiagnostic and call Run
 * directly.
 */
using System.IO;
using System.Linq;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Presentation.Result;
using EvnoTec.Properties;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The Server tab, run on a SYRARO server made of the host and Windows stand-ins.
    /// </summary>
    public class ServerTabTests
    {
        [Fact]
        public void Run_FillsTheServerTabFromTheHostAndFollowsItsState()
        {
            MainGUI form = TestHost.CreateMainWindow();
            string state = TestHost.SetUpSYRAROHost();
            ServerViewPresenter server = TestHost.Tab<ServerViewPresenter>(form, Main_TabPages.Server);
            // A precondition: the host setup must make IsOnSYRARO true, or the run would leave the
            // Server tab alone.
            Assert.True(form.GetPresenter().IsOnSYRARO());

            TestHost.Click(form, "btnRun");

            Assert.Equal("7 " + Resources.STATUS_SERVICES_RUNNING, server.View.ServiceSummary);
            ServerResult saved = MainViewPresenter.mainResult.ServerDiagnostic;
            // Each view summary must equal the summary kept in the saved result.
            Assert.Equal(new[] { saved.TaskDiagnostic.Summary, saved.SQLIISDiagnostic.Summary, saved.CentralServerDiagnostic.Summary },
                new[] { server.View.TaskSummary, server.View.SQLIISSummary, server.View.CentralSummary });
            Assert.NotEmpty(server.View.CentralSummary);
            Assert.True(server.itemDiagnosticStatus.Values.All(result => result == Diagnostic_Result.OK));
            // Eleven services are listed, of which the summary above counts seven as running.
            Assert.Equal(11, MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Services.Count);
            Assert.Equal("V1.1.3", form.MainSYRAROVersion);
            Assert.Equal("v02.05", form.MainHUSBVersion);

            // A core service and IIS stop, the antivirus goes, the cleanup task fails (the restart log still shows the restart)
            File.WriteAllText(Path.Combine(state, "services.txt"), File.ReadAllText(Path.Combine(state, "services.txt"))
                .Replace("WPT_DiagnosticService=Running", "WPT_DiagnosticService=Stopped").Replace("W3SVC=Running", "W3SVC=Stopped"));
            File.WriteAllText(Path.Combine(state, "wmi.txt"), File.ReadAllText(Path.Combine(state, "wmi.txt")).Replace("[AntivirusProduct]", "[OtherProduct]"));
            File.WriteAllText(Path.Combine(state, "tasks.txt"), File.ReadAllText(Path.Combine(state, "tasks.txt")).Replace("Last Result=0", "Last Result=1"));

            // The second click runs again on the same folder and reads the changed state files.
            TestHost.Click(form, "btnRun");

            Assert.Equal(Diagnostic_Result.Error, server.itemDiagnosticStatus[(int)Tab_Server.Service]);
            // One fewer service is running than before, and removing the antivirus product adds 4
            // AV issues to the summary.
            Assert.Equal("6 " + Resources.STATUS_SERVICES_RUNNING + ", 4 AV Issues", server.View.ServiceSummary);
            Assert.True(MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Error);
            Assert.Equal(Diagnostic_Result.Error, server.itemDiagnosticStatus[(int)Tab_Server.SQLIIS]);
            Assert.Equal(SQLIIS_Status_Overall.NotRunning, MainViewPresenter.mainResult.ServerDiagnostic.SQLIISDiagnostic.DetailResult[1].StatusEnum);
            Assert.Equal(Diagnostic_Result.Error, server.itemDiagnosticStatus[(int)Tab_Server.Task]);
            // DetailResult[1] is the cleanup task; index 0 is the restart task, as the task theory
            // below relies on.
            Assert.Equal(Task_Status_Overall.Failed, MainViewPresenter.mainResult.ServerDiagnostic.TaskDiagnostic.DetailResult[1].OverallStatusEnum);
            Assert.Equal((int)Diagnostic_Result.Error, form.ServerTabPageImage);
        }

        [Theory]
        [InlineData("Run As User=SYSTEM", "Run As User=Administrator", Task_Status_Overall.IncorrectAuthority)]
        [InlineData("Schedule Type=Daily", "Schedule Type=Daily\nLast Run Time=N/A", Task_Status_Overall.NotRunYet)]
        [InlineData("TaskName=WPT_RestartServices", "TaskName=WPT_Other", Task_Status_Overall.NotRunYet)]
        public void TaskDiagnostic_ReadsTheTaskStatesFromSCHTASKS(string line, string replacement, Task_Status_Overall expected)
        {
            TestHost.CreateMainWindow();
            string state = TestHost.SetUpSYRAROHost();
            string tasks = File.ReadAllText(Path.Combine(state, "tasks.txt"));
            int restart = tasks.IndexOf("TaskName=WPT_RestartServices");
            int cleanup = tasks.IndexOf("TaskName=WPT_DatabaseCleanup");
            // Only the text between the restart task's name and the cleanup task's is edited, so
            // the cleanup task keeps reading OK at index 1. Renaming the task in the third case
            // means the restart task is no longer found and reads NotRunYet.
            File.WriteAllText(Path.Combine(state, "tasks.txt"), tasks.Substring(0, restart)
                + tasks.Substring(restart, cleanup - restart).Replace(line, replacement) + tasks.Substring(cleanup));
            WPTTaskDiagnostic diagnostic = new WPTTaskDiagnostic(new ServerDiagnostic());

            diagnostic.Run();

            Assert.Equal(expected, diagnostic.GetDetailData()[0].OverallStatusEnum);
            Assert.Equal(Task_Status_Overall.OK, diagnostic.GetDetailData()[1].OverallStatusEnum);
        }

        [Theory]
        [InlineData("[AntivirusProduct]", "[OtherProduct]", Diagnostic_Result.Warning)]
        [InlineData("WPT_BACnetService=Running", "WPT_BACnetService=Stopped", Diagnostic_Result.OK)]
        [InlineData("WPT_AlarmNotificationService=Running", "WPT_AlarmNotificationService=Stopped", Diagnostic_Result.Error)]
        public void ServiceDiagnostic_JudgesByTheWarningAndErrorListsOfTheSettings(string line, string replacement, Diagnostic_Result expected)
        {
            TestHost.CreateMainWindow();
            string state = TestHost.SetUpSYRAROHost();
            // The same replacement is applied to both files, so a case need not say which file
            // holds its line.
            foreach (string file in new[] { "services.txt", "wmi.txt" })
            {
                File.WriteAllText(Path.Combine(state, file), File.ReadAllText(Path.Combine(state, file)).Replace(line, replacement));
            }
            WPTServiceDiagnostic diagnostic = new WPTServiceDiagnostic(new ServerDiagnostic());

            // A missing antivirus product only warns, a stopped BACnet service stays OK, and a
            // stopped alarm notification service is an error.
            Assert.Equal(expected, diagnostic.Run());
        }

        [Theory]
        [InlineData("V1.1.10.0", false)]
        [InlineData("V1.1.8.0", true)]
        public void Run_MarksAServerVersionBelowTheLeastSupportedOne(string version, bool outdated)
        {
            MainGUI form = TestHost.CreateMainWindow();
            TestHost.SetUpSYRAROHost();
            string webConfig = Path.Combine("C:\\inetpub\\wwwroot\\WPTWebApp\\", "web.config");
            File.WriteAllText(webConfig, File.ReadAllText(webConfig).Replace("V1.1.3.0", version));
            TestHost.WithSetting("Least_Supported_SW_Version", "1.1.9", () => TestHost.Click(form, "btnRun"));

            Assert.Equal(version.Substring(0, version.Length - 2), form.MainSYRAROVersion);
            // An outdated version is shown only by the red color of lblSYRAROVersion.
            Assert.Equal(outdated, form.Controls.Find("lblSYRAROVersion", true).Single().ForeColor == System.Drawing.Color.Red);
        }

        [Fact]
        public void IsOnSYRARO_IsFalseWhenAHostFileIsMissing()
        {
            MainGUI form = TestHost.CreateMainWindow();
            TestHost.SetUpSYRAROHost();
            // Removing web.config alone is enough to make IsOnSYRARO false.
            File.Delete(Path.Combine("C:\\inetpub\\wwwroot\\WPTWebApp\\", "web.config"));

            Assert.False(form.GetPresenter().IsOnSYRARO());
        }
    }
}
