using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// DeviceVersion class is a domain class used to 
    /// save Software firmware Version Info.
    /// </summary>
    public class DeviceVersion : DomainObject
    {
        #region Factory method

        /// <summary>
        /// Only a null id is rejected; an empty id passes. A null version or type is stored as
        /// given, unlike the constructor, which sets empty strings.
        /// </summary>
        public static DeviceVersion CreateNewDeviceVersion(string id, string version,
                    string type)
        {
            // Validation has already been performed by the external container.
            if (id == null)
            {
                throw new ArgumentNullException("id", "Id cannot be null");
            }

            return new DeviceVersion()
            {
                Id = id,

                Version = version,

                Type = type
            };
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor with no parameter for DeviceVersion.
        /// Default constructor is neccessary for creating command object.
        /// </summary>
        public DeviceVersion()
        {
            // Defaults are empty strings rather than null, so a default instance can be read
            // without null checks.
            this.Id             =   string.Empty;
            
            this.Version        =   string.Empty;

            this.Type           =   string.Empty;
        }

        #endregion

        #region Properties
        public virtual string Id { get; set; }

        public virtual string Version { get; set; }

        public virtual string Type { get; set; }


        #endregion

        #region Public Method

        public virtual decimal CalculateNewData()
        {
            // Always returns zero.
            return (decimal)0.0;
        }


        #endregion
    }
}
