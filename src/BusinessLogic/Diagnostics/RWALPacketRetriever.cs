/*
 * Loads RWALPacketData records for a time window and keeps them for the caller. Run takes the
 * window from the parent diagnostic when one is set, otherwise from this instance. It then opens a
 * data context and replaces the stored list with what GetAll returns. GetRWALPacketData hands back
 * that list, so it is only filled after Run.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;

namespace EvnoTec.BusinessLogic.Diagnostics
{
    public class RWALPacketRetriever : BaseDiagnostic
    {
        #region Constructor and Fields
        private IList<RWALPacketData> detailRWALPacketItems;

        public RWALPacketRetriever()
        {
        }

        public RWALPacketRetriever(BaseDiagnostic parent)
            : base(parent)
        {
        }
        #endregion

        protected override void BuildDiagnosticCriteria()
        {
            // not in use
            return;
        }

        /// <summary>
        /// Obtains the RWALPacketData objects
        /// </summary>
        /// <returns></returns>
        public List<RWALPacketData> GetRWALPacketData()
        {
            // Before the first Run the field is still null, so this returns null.
            return (List<RWALPacketData>)detailRWALPacketItems;
        }

        /// <summary>
        /// Run diagnostic method: gets the data from the data-base
        /// </summary>
        public override Diagnostic_Result Run()
        {
            if(detailRWALPacketItems != null)
                detailRWALPacketItems.Clear();
            // Both bounds are read from the same object, so a child retriever always uses its
            // parent's window rather than its own.
            DateTime startTime = (parentDiagnostic ?? this).StartTime;    
            DateTime endTime = (parentDiagnostic ?? this).EndTime;
            
            DataAccessProviderFactory factory = new DataAccessProviderFactory();
            using (IDataContext context = factory.GetDataContext())
            {
                detailRWALPacketItems = context.GetAll<RWALPacketData>(startTime, endTime);
            }
            // Nothing above assigns diagnosticResult, so this returns whatever value the base
            // class holds.
            return diagnosticResult;
        }
    }
}
