using System;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// RWAL DUP class is a subclass of RWAL
    /// used to save RWAL duplicate data.
    /// </summary>
    public class RWALDUP : RWAL
    {
        /// <summary>
        /// Null unless a caller sets it; no default is assigned.
        /// </summary>
        public String DUPReason
        {
            get;
            set;
        }
    }
}
