using System.Collections.Generic;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// It holds the system level sub-diagnostics: hop count, failed packets, WPTs per device, weak RSSI, software update and firmware versions.
    /// </summary>
    public class SystemDiagnostic : BaseDiagnostic
    {
        #region Private/protected Members

        /// <summary>
        /// All sub-Diagnostics of the system, in Tab_System order
        /// </summary>
        private List<BaseDiagnostic> itemDiagnosticList = new List<BaseDiagnostic>();

        #endregion

        #region Constructor region

        /// <summary>
        /// The order of the Adds is the Tab_System display order. Each child gets this object as
        /// its parent.
        /// </summary>
        public SystemDiagnostic(BaseDiagnostic parent) : base(parent)
        {
            itemDiagnosticList.Add(new HighHopDiagnostic(this));
            itemDiagnosticList.Add(new FailedPacketDiagnostic(this));
            itemDiagnosticList.Add(new HighWPTNumberDiagnostic(this));
            itemDiagnosticList.Add(new WeakRSSIDiagnostic(this));
            // Built with a parent here, so its Run reports to this diagnostic.
            itemDiagnosticList.Add(new SWUpdateChecker(this));
            itemDiagnosticList.Add(new FWVersionRetriever(this));
        }

        #endregion

        #region Propery

        /// <summary>
        /// List of sub-diagnostics
        /// </summary>
        public List<BaseDiagnostic> ItemDiagnosticList
        {
            // This returns the live list, not a copy.
            get { return itemDiagnosticList; }
        }

        #endregion

        /// <summary>
        /// Nothing to build here, SystemDiagnostic has no criteria
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
        }

        /// <summary>
        /// The system diagnostic itself always reports OK
        /// </summary>
        public override Diagnostic_Result Run()
        {
            // This returns OK without running any of the sub-diagnostics in ItemDiagnosticList.
            return Diagnostic_Result.OK;
        }
    }
}
