/*
 * Defines a node entity whose static factory requires an id and copies every other argument as
 * given, while the parameterless constructor starts every string property as empty and the
 * timestamp at DateTime.MinValue. All members are virtual, so subclasses such as WPTNodeDUP can
 * override them.
 */
using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// Domain entity representing a WPT Node. A WPT Node is identified by its Id.
    /// </summary>
    public class WPTNode : DomainObject
    {
        #region Public Members
        /// <summary>
        /// Only id is checked; a null networkID, name, location, type or status passes through and
        /// replaces the empty default set by the constructor.
        /// </summary>
        public static WPTNode CreateNewWPTNode(string id, string networkID, string name, string location,
            DateTime timestamp, string type, string status)
        {
            //throw an ArgumentNullException if id is null
            if (id == null)
            {
                throw new ArgumentNullException("id", "Node Id cannot be null");
            }

            return new WPTNode()
            {
                Id = id,
                NetworkId = networkID,
                Name = name,
                Location = location,
                Timestamp = timestamp,
                Type = type,
                Status = status
            };
            

        }
        #endregion

        #region Constructors

        //Setting default values
        public WPTNode()
        {
            // These defaults keep a freshly constructed node free of null strings until a setter
            // or the factory assigns one.
            this.Id = string.Empty;
            this.NetworkId = string.Empty;
            this.Name = string.Empty;
            this.Location = string.Empty;
            this.Timestamp = DateTime.MinValue;
            this.Type = string.Empty;
            this.Status = string.Empty;
        }
        #endregion
        
        #region Properties

        

        public virtual string Id { get; set; }
        public virtual string NetworkId { get; set; }
        public virtual string Name { get; set; }
        public virtual string Location { get; set; }
        public virtual DateTime Timestamp { get; set; }
        public virtual string Type { get; set; }
        public virtual string Status { get; set; }

        /// <summary>
        /// Always returns zero here; being virtual, a subclass may override it.
        /// </summary>
        public virtual decimal CalculateNewData()
        {
            return 0;
        }
        #endregion
    }
}
