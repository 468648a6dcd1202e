using System.Collections.Generic;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// This diagnostic works only from central server. It holds the server level sub-diagnostics:
    /// required services, service, task and upload checks.
    /// </summary>
    public class ServerDiagnostic: BaseDiagnostic
    {

        #region Private/protected Members

        /// <summary>
        /// All sub-Diagnostics we want to do on the server should be added to this list
        /// </summary>
        private List<BaseDiagnostic> itemDiagnosticList = new List<BaseDiagnostic>();

        #endregion

        #region Constructor region

        /// <summary>
        /// The parent is left as the implicit base() constructor sets it.
        /// </summary>
        public ServerDiagnostic()
        {
            // Add all diagnostics to the run list

            // 1. Required Services check
            itemDiagnosticList.Add(new SQLIISDiagnostic(this));

            // 2. Service diagnostic
            itemDiagnosticList.Add(new WPTServiceDiagnostic(this));

            // 3. Task diagnostic
            itemDiagnosticList.Add(new WPTTaskDiagnostic(this));

            // 4. Upload checker
            itemDiagnosticList.Add(new CentralServerUploadChecker(this));
        }

        /// <summary>
        /// The implicit base() is used, so the parent is stored by direct assignment. The children
        /// receive this, not parent, so where that assignment falls among the Adds does not change
        /// them.
        /// </summary>
        public ServerDiagnostic(BaseDiagnostic parent)
        {
            // Add all diagnostics to the run list

            // 1. Required Services check
            itemDiagnosticList.Add(new SQLIISDiagnostic(this));

            // remember my parent
            parentDiagnostic = parent;

            // 2. Service diagnostic
            itemDiagnosticList.Add(new WPTServiceDiagnostic(this));

            // 3. Task diagnostic
            itemDiagnosticList.Add(new WPTTaskDiagnostic(this));

            // 4. Upload checker
            itemDiagnosticList.Add(new CentralServerUploadChecker(this));
        }

       #endregion

        #region Propery

        /// <summary>
        /// List of sub-diagnostics that we can print and add...
        /// </summary>
        public List<BaseDiagnostic> ItemDiagnosticList
        {
            // This returns the live list, in the numbered order of the constructor.
            get { return itemDiagnosticList; }
        }
        #endregion

        /// <summary>
        /// Nothing to build here, ServerDiagnostic has no criteria
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
        }

        /// <summary>
        /// The server diagnostic itself always reports OK
        /// </summary>
        /// <returns></returns>
        public override Diagnostic_Result Run()
        {
            // ServerDiagnostic shouldn't have a result
            return Diagnostic_Result.OK;
        }
    }
}
