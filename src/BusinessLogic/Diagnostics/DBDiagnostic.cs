/*
 * Checks database size. Run reads a DBInfo through a data context and builds a summary. It grades
 * the size percentage against the warning and error thresholds set in BuildDiagnosticCriteria,
 * then passes the result to a parent diagnostic if one was given.
 */
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class DBDiagnostic : BaseDiagnostic
    {
        private DBInfo dbInfo;
        /// <summary>
        /// Returns null until Run has completed once.
        /// </summary>
        public DBInfo GetDetailData()
        {
            return dbInfo;
        }

        public DBDiagnostic()
            : base()
        { }

        public DBDiagnostic(BaseDiagnostic parent) : base(parent)
        { }

        protected override void BuildDiagnosticCriteria()
        {
            warningCriteria[Properties.Resources.STATUS_DB_PERCENTAGE] = Properties.Settings.Default.Database_WarningCriteia;
            errorCriteria[Properties.Resources.STATUS_DB_PERCENTAGE] = Properties.Settings.Default.Database_ErrorCriteia;
        }

        public override Diagnostic_Result Run()
        {
            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            using (IDataContext context = factory.GetDataContext())
            {
                dbInfo = context.GetData<DBInfo>();
                MakeVerdict(dbInfo);
            }
            if (parentDiagnostic != null)
            {
                parentDiagnostic.SetDiagnosticResult(diagnosticResult, true);
            }
            return diagnosticResult;
        }

        private void MakeVerdict(DBInfo dbInfo)
        {
            // Example: CurrentSize 512 and SizePercent 12.345 give "512 MB ( 12.35 % )"; the 0.##
            // format keeps at most two decimals.
            diagnosticSummary = dbInfo.CurrentSize.ToString() + " MB ( " + string.Format("{0:0.##}", dbInfo.SizePercent) + " % )";
            ApplyCriteria(Properties.Resources.STATUS_DB_PERCENTAGE, dbInfo.SizePercent);
        }
    }
}
