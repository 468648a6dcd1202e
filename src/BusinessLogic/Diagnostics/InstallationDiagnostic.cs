using System.Collections.Generic;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// It holds the installation level sub-diagnostics: database, WPT tally, RWAL tally and duplicates.
    /// </summary>
    public class InstallationDiagnostic : BaseDiagnostic
    {
        #region Private/protected Members

        /// <summary>
        /// All sub-Diagnostics of the installation, in Tab_Installation order
        /// </summary>
        private List<BaseDiagnostic> itemDiagnosticList = new List<BaseDiagnostic>();

        #endregion

        #region Constructor region

        public InstallationDiagnostic(BaseDiagnostic parent) : base(parent)
        {
            // The order of the Adds is the display order. Each child gets this object as its
            // parent, so its result is reported here.
            itemDiagnosticList.Add(new DBDiagnostic(this));
            itemDiagnosticList.Add(new WPTTallyDiagnostic(this));
            itemDiagnosticList.Add(new RWALTallyDiagnostic(this));
            itemDiagnosticList.Add(new DUPDiagnostic(this));
        }

        #endregion

        #region Propery

        /// <summary>
        /// List of sub-diagnostics
        /// </summary>
        public List<BaseDiagnostic> ItemDiagnosticList
        {
            // This returns the live list, not a copy, so changes made by callers change the run
            // list.
            get { return itemDiagnosticList; }
        }

        #endregion

        /// <summary>
        /// Nothing to build here, InstallationDiagnostic has no criteria
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
        }

        /// <summary>
        /// The installation diagnostic itself always reports OK
        /// </summary>
        public override Diagnostic_Result Run()
        {
            // This returns OK without running any of the sub-diagnostics in ItemDiagnosticList.
            return Diagnostic_Result.OK;
        }
    }
}
