using System.Collections.Generic;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    /// <summary>
    /// This diagnostic works only from site/building level. It holds the node level sub-diagnostics.
    /// </summary>
    public class HVACDiagnostic: BaseDiagnostic
    {

        #region Private/protected Members

        /// <summary>
        /// All sub-Diagnostics we want to do on a Site/HVAC (IDs) should be added to this list
        /// </summary>
        private List<BaseDiagnostic> itemDiagnosticList = new List<BaseDiagnostic>();

        #endregion

        #region Constructor region

        /// <summary>
        /// Without a parent. The calibration sub-diagnostic still gets this instance as its parent.
        /// </summary>
        public HVACDiagnostic()
        {
            // Add all diagnostics to the run list

            // 1. Node diagnostic (not timely if top level) 
            itemDiagnosticList.Add(new NodeCalibrationDiagnostic(this));
        }

        /// <summary>
        /// Assigns parentDiagnostic itself instead of chaining to base(parent).
        /// </summary>
        public HVACDiagnostic(BaseDiagnostic parent)
        {
            // remember my parent
            parentDiagnostic = parent;

            // Add all diagnostics to the run list

            // 1. Node diagnostic (not timely if top level) 
            itemDiagnosticList.Add(new NodeCalibrationDiagnostic(this));
        }
        #endregion

        #region Public properties

        /// <summary>
        /// List of sub-diagnostics that we can print and add...
        /// </summary>
        public List<BaseDiagnostic> ItemDiagnosticList
        {
            // Returns the same list instance, not a copy, so changes by callers change the stored
            // list.
            get { return itemDiagnosticList; }
        }
        #endregion


        /// <summary>
        /// Nothing to build here, HVACDiagnostic has no criteria
        /// </summary>
        protected override void BuildDiagnosticCriteria()
        {
        }
        /// <summary>
        /// The HVAC diagnostic itself always reports OK
        /// </summary>
        /// <returns></returns>
        public override Diagnostic_Result Run()
        {
            // Running this runs none of the sub-diagnostics in ItemDiagnosticList.
            return Diagnostic_Result.OK;
        }   
    }
}
