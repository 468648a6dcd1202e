/*
 * Tests of the central server connectivity check, the upload, and the check on how old the last
 * upload is. The upload and connectivity tests first call SetUpSYRAROHost, then either start the
 * tool and click its buttons or call the presenters directly. The offline test stops the central
 * server with a script and restarts it in a finally block, so later tests still find it running.
 * The age test overwrites LastUploadedTime in WPT_SiteSettings and writes the earlier value back
 * afterwards, so the shared database is left as it was found.
 */
using System;
using System.IO;
using System.Linq;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Properties;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The central server connectivity check and the upload, against the central server stand-in.
    /// </summary>
    public class CentralServerTests
    {
        [Fact]
        public void Upload_SendsTheSiteDataOncePerClickAndMovesTheLastUploadTime()
        {
            TestHost.NewWorkingFolder();
            TestHost.SetUpSYRAROHost();
            // Each upload is expected to create one new directory in this site's uploads folder,
            // which is found through SYRARO_STUBS.
            string uploads = Path.Combine(Environment.GetEnvironmentVariable("SYRARO_STUBS"), "central/uploads/site-1001");
            // The upload time before the run, kept to prove that the upload moves it forward.
            DateTime before = (DateTime)TestHost.Scalar("SELECT LastUploadedTime FROM WPT_SiteSettings");

            // Run (with its connectivity check), then Upload twice, on the window of a started tool
            TestHost.StartProgram(form =>
            {
                TestHost.Click(form, "btnRun");
                ActionViewPresenter action = TestHost.Tab<ActionViewPresenter>(form, Main_TabPages.Action);
                for (int click = 0; click < 2; click++)
                {
                    // The listing is taken before each click, so the directory that click creates
                    // can be told apart. The folder may not exist yet before the first upload.
                    string[] uploadsBefore = Directory.Exists(uploads) ? Directory.GetDirectories(uploads) : new string[0];

                    TestHost.Click(form, "btn_Action_Upload");

                    Assert.StartsWith(Resources.CENTRAL_SYSTEM_DATA_UPLOAD_FINISHED + " at ", action.View.CentralUploadMessage);
                    // Exactly one new directory per click means the second click sends the data
                    // again rather than skipping or reusing the first upload.
                    Assert.Single(Directory.GetDirectories(uploads).Except(uploadsBefore));
                }
            });

            // Neither the run nor the uploads may raise a message box.
            Assert.Empty(TestHost.Messages);
            Assert.True((DateTime)TestHost.Scalar("SELECT LastUploadedTime FROM WPT_SiteSettings") > before);
        }

        [Fact]
        public void WithoutTheCentralServer_TheCheckWarnsAndTheUploadIsRefused()
        {
            MainGUI form = TestHost.CreateMainWindow();
            TestHost.SetUpSYRAROHost();
            ActionViewPresenter action = TestHost.Tab<ActionViewPresenter>(form, Main_TabPages.Action);
            // The server is stopped only around the run, so the check finds no server. The finally
            // restarts it even if the run throws, so other tests are not left without it.
            TestHost.RunStubScript("CentralServer/stop.sh");
            try
            {
                form.GetPresenter().RunDiagnostic(true);
            }
            finally
            {
                TestHost.RunStubScript("CentralServer/start.sh");
            }

            // By this point the server is running again, yet the asserts below still expect a
            // refusal, so the upload follows the earlier failed check.
            action.CentralServerUpload();

            ServerViewPresenter server = TestHost.Tab<ServerViewPresenter>(form, Main_TabPages.Server);
            Assert.Equal(Resources.STATUS_NOT_CONNECTED, server.View.CentralSummary);
            // The Server tab's Connection item is expected to be a Warning, not an Error.
            Assert.Equal(Diagnostic_Result.Warning, server.itemDiagnosticStatus[(int)Tab_Server.Connection]);
            Assert.Equal("There is no central server connectivity!", TestHost.Messages.Single());
            Assert.Equal(Resources.STATUS_NOT_CONNECTED, action.View.CentralUploadMessage);
        }

        [Theory]
        [InlineData("NULL", false)]
        [InlineData("DATEADD(HOUR, -1, GETDATE())", false)]
        [InlineData("DATEADD(DAY, -3, GETDATE())", true)]
        public void Check_TellsNeverUploadedUploadedOrMissed(string lastUpload, bool missed)
        {
            TestHost.CreateMainWindow();
            TestHost.SetUpSYRAROHost();
            // The value is kept so it can be written back. It is cast to DateTime in the finally
            // block, so the sample database must hold a non-null value here.
            object before = TestHost.Scalar("SELECT LastUploadedTime FROM WPT_SiteSettings");
            // Each case puts a SQL expression into the column: NULL for never uploaded, one hour
            // ago for an upload within the interval, and three days ago for a missed one.
            TestHost.Execute("UPDATE WPT_SiteSettings SET LastUploadedTime = " + lastUpload);
            CentralServerUploadChecker checker = new CentralServerUploadChecker(new ServerDiagnostic());
            try
            {
                checker.Run();
            }
            finally
            {
                // The value is written back as a text literal in month/day/year form, which the
                // database must read that way; seconds are kept, fractions of a second are lost.
                TestHost.Execute("UPDATE WPT_SiteSettings SET LastUploadedTime = '" + ((DateTime)before).ToString("MM/dd/yyyy HH:mm:ss") + "'");
            }

            // The server stays up in this test, so the check always connects; only the summary and
            // the result vary between cases.
            Assert.True(checker.IsConnected());
            if (lastUpload == "NULL")
            {
                Assert.Equal(Resources.STATUS_NEVER_UPLOADED, checker.DiagnosticSummary);
                Assert.Equal(Diagnostic_Result.Warning, checker.DiagnosticResult);
            }
            else
            {
                Assert.StartsWith("Last Updated at ", checker.DiagnosticSummary);
                Assert.Contains("(24 hour interval)", checker.DiagnosticSummary);
                Assert.Equal(missed, checker.DiagnosticSummary.EndsWith(Resources.STATUS_MISSED_UPLOAD));
                Assert.Equal(missed ? Diagnostic_Result.Warning : Diagnostic_Result.OK, checker.DiagnosticResult);
            }
        }
    }
}
