/*
 * Holds one site's identity and version record: its number and name, the time of its last upload
 * and two version strings. The factory rejects a zero site number, while the parameterless
 * constructor fills every field with empty defaults, leaving SiteID at that same zero.
 */
using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// MainInfo class
    /// </summary>
    public class MainInfo : DomainObject
    {
        /// <summary>
        /// Only a siteID of 0 is refused. Negative IDs, null or empty strings and DateTime.MinValue
        /// pass through unchanged, so a valid instance from here is guaranteed only a nonzero
        /// SiteID.
        /// </summary>
        public static MainInfo CreateNewMainInfo(int siteID,
                                      string siteName,
                                      DateTime lastUploadedTime,
                                      string serverVersion,
                                      string hubVersion)
        {
            if (siteID == 0)
            {
                throw new ArgumentOutOfRangeException("siteID", "SiteID cannot be zero");
            }

            return new MainInfo
            {
                SiteID = siteID,
                SiteName = siteName,
                LastUploadedTime = lastUploadedTime,
                ServerVersion = serverVersion,
                HubVersion = hubVersion
            };
        }

        /// <summary>
        /// SiteID starts at 0, the value the factory refuses, and the time starts at
        /// DateTime.MinValue. A default-built instance can therefore be told apart from one made by
        /// the factory.
        /// </summary>
        public MainInfo()
        {
            SiteID = 0;
            SiteName = string.Empty;
            LastUploadedTime = DateTime.MinValue;
            ServerVersion = string.Empty;
            HubVersion = string.Empty;
        }
        
        public virtual int SiteID { get; set; }
        
        public virtual string SiteName { get; set; }
        
        public virtual string ServerVersion { get; set; }
        
        public virtual string HubVersion { get; set; }
        
        public virtual DateTime LastUploadedTime { get; set; }
    }
}
