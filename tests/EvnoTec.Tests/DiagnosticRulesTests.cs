/*
 * Tests of BaseDiagnostic's threshold and escalation rules, using TestDiagnostic, a subclass whose
 * Run only returns the current result. ApplyCriteria compares a value with the warning and error
 * thresholds stored under a key. SetDiagnosticResult raises a result and, when asked, passes it up
 * to the parents.
 */
using EvnoTec.BusinessLogic.Diagnostics;
using Xunit;

namespace EvnoTec.Tests
{
    /// <summary>
    /// The criteria and result escalation rules every diagnostic rests on.
    /// </summary>
    public class DiagnosticRulesTests
    {
        private class TestDiagnostic : BaseDiagnostic
        {
            public TestDiagnostic(BaseDiagnostic parent) : base(parent) { }

            protected override void BuildDiagnosticCriteria()
            {
                // Thresholds are strings: count warns above 2 and errors above 5. The text
                // threshold of 2.5 is expected to have no effect in the test below.
                warningCriteria["count"] = "2";
                errorCriteria["count"] = "5";
                warningCriteria["text"] = "2.5";
            }

            public override Diagnostic_Result Run()
            {
                return diagnosticResult;
            }
        }

        /// <summary>
        /// The thresholds are exclusive: 2 and 5 equal a threshold and stay at the lower result,
        /// while 3 and 6 pass them.
        /// </summary>
        [Theory]
        [InlineData(2, Diagnostic_Result.OK)]
        [InlineData(3, Diagnostic_Result.Warning)]
        [InlineData(5, Diagnostic_Result.Warning)]
        [InlineData(6, Diagnostic_Result.Error)]
        public void ApplyCriteria_FlagsValuesAboveTheThresholds(int value, Diagnostic_Result expected)
        {
            TestDiagnostic diagnostic = new TestDiagnostic(null);

            diagnostic.ApplyCriteria("count", value);
            Assert.Equal(expected, diagnostic.DiagnosticResult);

            // A later criterion never lowers an error
            diagnostic.ApplyCriteria("count", 6m);
            // Whatever the first value was, applying it again after 6m leaves the Error in place.
            diagnostic.ApplyCriteria("count", value);
            Assert.Equal(Diagnostic_Result.Error, diagnostic.DiagnosticResult);
        }

        [Fact]
        public void ApplyCriteria_IgnoresNonNumericAndUnknownCriteria()
        {
            TestDiagnostic diagnostic = new TestDiagnostic(null);

            // Both calls use 100, far above any threshold, so the OK result shows that these
            // criteria are skipped.
            diagnostic.ApplyCriteria("text", 100);
            diagnostic.ApplyCriteria("unknown", 100);

            Assert.Equal(Diagnostic_Result.OK, diagnostic.DiagnosticResult);
        }

        [Fact]
        public void SetDiagnosticResult_EscalatesToTheParentsAndNeverDowngrades()
        {
            TestDiagnostic root = new TestDiagnostic(null);
            TestDiagnostic group = new TestDiagnostic(root);

            // Passing true carries the Warning up to the root.
            group.SetDiagnosticResult(Diagnostic_Result.Warning, true);
            Assert.Equal(Diagnostic_Result.Warning, root.DiagnosticResult);

            group.SetDiagnosticResult(Diagnostic_Result.Error, true);
            // With true, a lower result after Error changes neither the group nor the root.
            group.SetDiagnosticResult(Diagnostic_Result.Warning, true);
            group.SetDiagnosticResult(Diagnostic_Result.OK, true);
            Assert.Equal(Diagnostic_Result.Error, group.DiagnosticResult);
            Assert.Equal(Diagnostic_Result.Error, root.DiagnosticResult);

            // With false, the result is set as given even when it is lower: Error becomes OK.
            group.SetDiagnosticResult(Diagnostic_Result.OK, false);
            Assert.Equal(Diagnostic_Result.OK, group.DiagnosticResult);
        }
    }
}
