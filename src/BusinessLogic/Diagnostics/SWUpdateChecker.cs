/*
 * Reports the latest known software version as a diagnostic whose result is always OK. It reads a
 * semicolon-separated setting and, when a parent diagnostic was given, passes its result up to
 * that parent.
 */
namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class SWUpdateChecker: BaseDiagnostic
    {
        public SWUpdateChecker()
            : base()
        {
        }

        public SWUpdateChecker(BaseDiagnostic parent)
            : base(parent)
        {
        }

        protected override void BuildDiagnosticCriteria()
        {
        }

        public override Diagnostic_Result Run()
        {
            // Verdict First
            MakeVerdict();
            // Inform Upstreams if any
            if (parentDiagnostic != null)
            {
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            }
            return diagnosticResult;
        }

        private void MakeVerdict()
        {
            diagnosticResult = Diagnostic_Result.OK;
            // The setting needs at least two fields separated by ';'. The first is shown as the
            // as-of text and the second as the version; with fewer fields, reading latestInfo[1]
            // throws.
            string[] latestInfo = global::EvnoTec.Properties.Settings.Default.LatestSYRARO_SW.Split(';');

            diagnosticSummary = "As of " + latestInfo[0] + ", the latest version is " + latestInfo[1];
        }

    }
}
