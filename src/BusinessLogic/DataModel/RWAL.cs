using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// RWAL class is a domain class used to 
    /// save RWAL Info.
    /// </summary>
    public class RWAL : DomainObject
    {
        #region Factory method

        /// <summary>
        /// Factory method for creating RWALInfo.
        /// </summary>
        /// <returns>RWALInfo</returns>
        public static RWAL CreateNewRWAL(string id, string networkID, string location,
            DateTime timestamp, string status ) 
        {
            // Validation has already been performed by the external container.
            if( id == null )
            {
                // Only a null id is rejected. The other values, including a null network id,
                // location or status, are stored as given.
                throw new ArgumentNullException("id", "RWAL Id cannot be null");
            }

            return new RWAL()
            {
                Id                  =  id,

                NetworkId            =  networkID,

                Location            =  location,

                Timestamp           =  timestamp,

                Status              =  status
            };
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor with no parameter for RWAL.
        /// </summary>
        public RWAL()
        {
            // Defaults are empty strings and DateTime.MinValue, so a default RWAL has no null
            // members.
            this.Id                 =   string.Empty;

            this.NetworkId          =   string.Empty;

            this.Location           =   string.Empty;

            // DateTime.MinValue marks the timestamp as unset.
            this.Timestamp          =   DateTime.MinValue;

            this.Status             =   string.Empty;
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// The unique Identifier, maps to 
        /// the RWAL_ID column.
        /// </summary>
        public virtual string Id { get; set; }

        /// <summary>
        /// The network id column in RWAL table.
        /// </summary>
        public virtual string NetworkId { get; set; }

        /// <summary>
        /// The location column in RWAL table.
        /// </summary>
        public virtual string Location { get; set; }

        /// <summary>
        /// The timestampe column in RWAL table.
        /// </summary>
        public virtual DateTime Timestamp { get; set; }

        /// <summary>
        /// The status(FLAG) column in RWAL table.
        /// </summary>
        public virtual string Status { get; set; }

        #endregion

        #region Public Method

        public virtual decimal CalculateNewData()
        {
            // Always returns zero.
            return (decimal) 0.0;
        }


        #endregion
    }
}
