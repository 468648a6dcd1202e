using System;
using System.Collections.Generic;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// The root of the diagnostics: it carries the analysed time range and holds the group diagnostics
    /// (Installation, Server, System, HVAC and the routing packet retriever of the Wireless tab).
    /// </summary>
    public class DiagnosticEngine : BaseDiagnostic
    {
        #region Private/protected Members

        /// <summary>
        /// All group diagnostics, in the order they run
        /// </summary>
        private List<BaseDiagnostic> groupDiagnosticList = new List<BaseDiagnostic>();

        #endregion

        #region Constructor region

        /// <param name="presenter">The presenter that runs the diagnostics and shows their results</param>
        public DiagnosticEngine(object presenter, DateTime startTime, DateTime endTime)
        {
            // Set before the groups are created, so a group reading this engine's range during
            // construction already sees it.
            StartTime = startTime;
            EndTime = endTime;

            // Each group gets this engine as its parent. Their sub-diagnostics read StartTime and
            // EndTime through their own parent chain.
            groupDiagnosticList.Add(new InstallationDiagnostic(this));
            groupDiagnosticList.Add(new ServerDiagnostic(this));
            groupDiagnosticList.Add(new SystemDiagnostic(this));
            groupDiagnosticList.Add(new HVACDiagnostic(this));
            groupDiagnosticList.Add(new RWALPacketRetriever(this));

            // The group diagnostics analyse the same time range
            foreach (BaseDiagnostic diagnostic in groupDiagnosticList)
            {
                // DateTime is a value type, so changing the engine's range later does not update
                // the groups.
                diagnostic.StartTime = startTime;
                diagnostic.EndTime = endTime;
            }
        }

        #endregion

        #region Propery

        /// <summary>
        /// List of the group diagnostics
        /// </summary>
        public List<BaseDiagnostic> GroupDiagnosticList
        {
            get { return groupDiagnosticList; }
        }

        #endregion

        /// <summary>
        /// Nothing to build here, the engine has no criteria
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
        }

        /// <summary>
        /// The engine itself always reports OK
        /// </summary>
        public override Diagnostic_Result Run()
        {
            // Running the engine runs none of the group diagnostics.
            return Diagnostic_Result.OK;
        }
    }
}
