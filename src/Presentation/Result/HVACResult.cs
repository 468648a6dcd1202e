/*
 * Holds the HVAC section of a diagnostic report as a serializable result code, a review flag and a
 * node calibration sub-result. The sub-result object exists from construction, but its
 * DetailResult list stays null until assigned, and MainResult.GetAll<NonCalibratedWPT> returns
 * that list.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Result
{
	[Serializable]
	public class HVACResult
	{
		public int DiagnosticResult;
        
        public bool ReviewChecked;

        /// <summary>
        /// Created eagerly so callers can reach NodeCalibrationDiagnostic fields without a null
        /// check.
        /// </summary>
        public NodeCalibrationResult NodeCalibrationDiagnostic = new NodeCalibrationResult();

        public HVACResult()
        {

        }
	}

    [Serializable]
    public class NodeCalibrationResult
    {
        /// <summary>
        /// Null until a caller assigns it, since the constructor leaves it unset.
        /// </summary>
        public List<NonCalibratedWPT> DetailResult;
        public bool AckChecked;

        public int DiagnosticResult;
        
        public string Summary;

        public NodeCalibrationResult()
        {
            
        }
    }
}
