using System;
using System.Linq;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Forms;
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

            DiagnosticEngine engine = new DiagnosticEngine(null, start, end);

            Assert.Equal(new[] { typeof(InstallationDiagnostic), typeof(ServerDiagnostic), typeof(SystemDiagnostic), typeof(HVACDiagnostic), typeof(RWALPacketRetriever) },
                engine.GroupDiagnosticList.Select(group => group.GetType()));
            Assert.All(engine.GroupDiagnosticList, group =>
            {
                Assert.Same(engine, group.ParentDiagnostic);
                Assert.Equal(start, group.StartTime);
                Assert.Equal(end, group.EndTime);
            });
            SystemDiagnostic system = (SystemDiagnostic)engine.GroupDiagnosticList[2];
            Assert.All(system.ItemDiagnosticList, item => Assert.Equal(typeof(SystemDiagnostic), item.GetParentType()));
        }

        [Theory]
        [InlineData(Diagnostic_Result.Warning, 0, 0, "review")]
        [InlineData(Diagnostic_Result.Warning, 0, 2, "warnings")]
        [InlineData(Diagnostic_Result.Error, 3, 0, "errors")]
        [InlineData(Diagnostic_Result.Error, 3, 2, "both")]
        [InlineData(Diagnostic_Result.Ignore, 0, 0, "ok")]
        public void MainVerdict_CountsTheErrorsAndWarningsLeft(Diagnostic_Result result, int errors, int warnings, string message)
        {
            MainGUI form = TestHost.CreateMainWindow();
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
