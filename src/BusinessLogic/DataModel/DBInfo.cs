using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// DBInfo class is a domain class used to save
    /// the SQL Server and database size information.
    /// </summary>
    public class DBInfo : DomainObject
    {
        #region Properties

        /// <summary>
        /// The SQL Server edition.
        /// </summary>
        public virtual string Edition { get; set; }

        /// <summary>
        /// The SQL Server product version.
        /// </summary>
        public virtual string Version { get; set; }

        /// <summary>
        /// The maximum database size of the edition, as text in GB.
        /// </summary>
        public virtual string MaxSizeStringInGB { get; set; }

        /// <summary>
        /// The current database size in MB.
        /// </summary>
        public virtual decimal CurrentSize { get; set; }

        /// <summary>
        /// The current database size in percent of the maximum size.
        /// </summary>
        public virtual decimal SizePercent { get; set; }

        /// <summary>
        /// The time of the oldest data.
        /// </summary>
        public virtual DateTime MinTime { get; set; }

        /// <summary>
        /// The time of the newest data.
        /// </summary>
        public virtual DateTime MaxTime { get; set; }

        #endregion
    }
}
