/*
 * Three plain data holders derived from DomainObject, each built either by its parameterless
 * constructor, which sets strings to empty and counts to zero, or by a static factory that fills
 * the identifying fields and the count. None carries logic beyond that, and each CalculateNewData
 * returns 0.0m.
 */
using System.Xml.Serialization;

using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    public class WPTCountData : DomainObject
    {
        /// <summary>
        /// Copies both arguments as given; neither the id nor the count is checked, so a null id or
        /// negative count passes through.
        /// </summary>
        public static WPTCountData CreateNewWPTCountData(string wptID, int count)
        {
            WPTCountData newWPT = new WPTCountData();
            newWPT.WPTID_HUB = wptID;
            newWPT.WPTCount_SVR = count;

            return newWPT;
        }

        /// <summary>
        /// Strings start as empty rather than null.
        /// </summary>
        public WPTCountData()
        {
            WPTID_HUB = string.Empty;
            WPTCount_SVR = 0;
        }

        public virtual string WPTID_HUB { get; set; }
        /// <summary>
        /// XmlIgnore keeps the count out of XmlSerializer output, so after an XML round trip it is
        /// back to the constructor's 0.
        /// </summary>
        [XmlIgnore]
        public virtual int WPTCount_SVR { get; set; }

        public virtual decimal CalculateNewData()
        {
            return 0.0m;
        }
    }

    public class WPTCountDataRWAL : DomainObject
    {
        /// <summary>
        /// Status is not a parameter and keeps the empty string set by the constructor.
        /// </summary>
        public static WPTCountDataRWAL CreateNewWPTCountDataRWAL(string id, int count, string wpts)
        {
            WPTCountDataRWAL newWPT = new WPTCountDataRWAL();
            newWPT.Id = id;
            newWPT.Count = count;
            newWPT.WPTs = wpts;

            return newWPT;
        }

        public WPTCountDataRWAL()
        {
            Id = string.Empty;
            Count = 0;
            WPTs = string.Empty;
            Status = string.Empty;
        }

        public virtual string Id { get; set; }
        public virtual int Count { get; set; }
        public virtual string WPTs { get; set; }
        public virtual string Status { get; set; }

        public virtual decimal CalculateNewData()
        {
            return 0.0m;
        }
    }

    public class HopInfo : DomainObject
    {
        /// <summary>
        /// Status is not a parameter and stays at the constructor's empty string.
        /// </summary>
        public static HopInfo CreateNewHopInfo(int count, string path)
        {
            HopInfo newWPT = new HopInfo();
            newWPT.Count = count;
            newWPT.Path = path;

            return newWPT;
        }

        public HopInfo()
        {
            Count = 0;
            Path = string.Empty;
            Status = string.Empty;
        }

        public virtual int Count { get; set; }
        public virtual string Path { get; set; }
        public virtual string Status { get; set; }

        public virtual decimal CalculateNewData()
        {
            return 0.0m;
        }
    }
}
