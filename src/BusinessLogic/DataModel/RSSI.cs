/*
 * Holds the signal record for one link: text descriptors, the list of nodes along its path and a
 * list of raw signal readings. It adds helpers that join the node list for display and compute the
 * mean and population standard deviation of the readings. The two lists are left out of XML
 * serialization, while the WPTs string is written. Nothing in this class fills WPTs from WPTList.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Linq;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// RSSI class
    /// </summary>
    public class RSSI : DomainObject
    {
        /// <summary>
        /// Stores the caller's list objects themselves, not copies, and checks nothing. WPTs keeps
        /// the constructor's empty string because the initializer never sets it.
        /// </summary>
        public static RSSI CreateNewRSSI(string link,
                                 string strength,
                                 string fluctuating,
                                 string path,
                                 List<string> wptList,
                                 List<double> rawRSSIList,
                                 int locationInThePath)
        {

            return new RSSI
            {
                Link = link,
                Strength = strength,
                Fluctuating = fluctuating,
                Path = path,
                WPTList = wptList,
                RawRSSIList = rawRSSIList,
                LocationInThePath = locationInThePath
            };
        }

        public RSSI()
        {
            Link = string.Empty;
            Strength = string.Empty;
            Fluctuating = string.Empty;
            Path = string.Empty;
            WPTs = string.Empty;
            WPTList = new List<String>();
            RawRSSIList = new List<Double>();
            LocationInThePath = 0;
        }

        
        public string Link { get; set; }
        
        public string Strength { get; set; }
        
        public string Fluctuating { get; set; }
        
        public string Path { get; set; }
        
        public string WPTs { get; set; }

        /// <summary>
        /// XmlSerializer skips both lists. After deserialization they hold the constructor's empty
        /// lists, so Average and StdDev then throw InvalidOperationException because
        /// Enumerable.Average rejects an empty sequence.
        /// </summary>
        [XmlIgnore]
        public List<String> WPTList { get; set; }

        [XmlIgnore]
        public List<Double> RawRSSIList { get; set; }

        public int LocationInThePath { get; set; }
        
        /// <summary>
        /// Puts " ▪ " between entries and none after the last one. For example, ["A","B","C"] gives
        /// "A ▪ B ▪ C", a single entry comes back alone, and an empty list gives an empty string.
        /// </summary>
        public string GetWPTs()
        {
            string allwpts = string.Empty;
            for (int i = 0; i < WPTList.Count; i++)
            {
                if (i == WPTList.Count - 1)
                {
                    allwpts += WPTList[i];
                }
                else
                {
                    allwpts = allwpts + WPTList[i] + " ▪ ";
                }
            }
            return allwpts;
        }

        public double Average
        {
            get {
                return RawRSSIList.Average();
            }
        }

        /// <summary>
        /// Computes the population standard deviation, dividing by the count rather than count
        /// minus one. For readings [1, 3] the mean is 2, both squared deviations are 1, their mean
        /// is 1 and the result is 1.
        /// </summary>
        public double StdDev
        {
            get
            {
                double avg = RawRSSIList.Average();
                return Math.Sqrt(RawRSSIList.Average(v => Math.Pow(v - avg, 2)));
            }
        }

        /// <summary>
        /// Same computation as the Average property, offered as a method.
        /// </summary>
        public double GetAverage()
        {
            return this.RawRSSIList.Average();
        }

        /// <summary>
        /// Same population formula as StdDev, recomputing the mean first.
        /// </summary>
        public double GetStdDev()
        {
            double avg = this.RawRSSIList.Average();
            return Math.Sqrt(this.RawRSSIList.Average(v => Math.Pow(v - avg, 2)));
        }

        /// <summary>
        /// Always returns 0; subclasses may override it.
        /// </summary>
        public virtual decimal CalculateNewData()
        {
            return 0;
        }
    }
}
