/*
 * Turns forward-channel node records from a time window into per-link signal statistics.
 * BuildDataObjectFromRawData splits each record's routing string into hop-to-hop links and adds a
 * scaled reading per link to LinkData, keyed by link text. GetAllWithStat then computes each
 * link's average and spread, returns only links that are weak or fluctuating, and counts them in
 * DataStatistics. Both dictionaries are instance state and are cleared at the start of each
 * GetAllWithStat call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base.QueryModel;
using EvnoTec.Properties;

namespace EvnoTec.DataAccess.SQLServer
{
    class RSSIDataMapper : IDataMapper<RSSI>
    {
        /// <summary>
        /// NodeID joins characters 10-11 and 13-14 of RawData, and RoutingInfo is its last 53
        /// characters after trailing spaces are trimmed. UNION drops rows identical in all three
        /// columns, and CreatedTime order fixes the order in which readings reach each link.
        /// </summary>
        private static readonly string selectCommandText = @"
            select	SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, 
		            RIGHT(RTRIM(RawData), 53) as RoutingInfo,
		            CreatedTime
            from WPT_FwdChannelRawData f
            where f.CreatedTime between @startTime AND @endTime
		            AND RawData like '08%' -- look at only node data
            		
            UNION 		
            select	SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, 
		            RIGHT(RTRIM(RawData), 53) as RoutingInfo,
		            CreatedTime
            from WPT_FCRDataHistory f
            where f.CreatedTime between @startTime AND @endTime
		            AND RawData like '08%' 
		            order by CreatedTime
            ";
	    
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
        private Dictionary<string, RSSI> LinkData = new Dictionary<string,RSSI>();
        private DateTime startTime = DateTime.MinValue;
        private DateTime endTime = DateTime.MaxValue;

        /// <summary>
        /// Both thresholds are parsed with the invariant culture when the mapper is created, so a
        /// non-numeric setting throws at construction.
        /// </summary>
        double warningStdDev = double.Parse(Settings.Default.WeakRSSI_STD_WarningCriteia, new System.Globalization.CultureInfo("").NumberFormat);
        double errorStrength = double.Parse(Settings.Default.WeakRSSI_AVG_ErrorCriteia, new System.Globalization.CultureInfo("").NumberFormat);

        public IList<RSSI> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RSSI> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            DataStatistics.Clear();
            LinkData.Clear();
            // Both counters are seeded at zero so they appear in the result even when no link
            // qualifies.
            DataStatistics[Resources.STATUS_WEAK_RSSI_STD] = 0;
            DataStatistics[Resources.STATUS_WEAK_RSSI_AVG] = 0;

            List<RSSI> viewObjects = new List<RSSI>();
            this.startTime = startTime;
            this.endTime = endTime;


            using (SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString))
            {
                conn.Open();

                SqlCommand cmd = new SqlCommand(selectCommandText, conn);
                cmd.CommandTimeout = 3600;
                cmd.Parameters.AddWithValue("@startTime", this.startTime);
                cmd.Parameters.AddWithValue("@endTime", this.endTime);
                SqlDataReader reader = cmd.ExecuteReader();

                while (reader.Read())
                {
                    BuildDataObjectFromRawData(reader);
                }

                reader.Close();
            }

            foreach(KeyValuePair<string, RSSI> kvPair in LinkData)
            {
                RSSI viewObject = kvPair.Value;
                double avg = viewObject.GetAverage();
                // Strength is the mean scaled reading with one decimal. A path such as "1A2B 0C
                // 0D" becomes "1A2B-->0C-->0D".
                viewObject.Strength = string.Format("{0:F1}", avg);
                viewObject.WPTs = viewObject.GetWPTs();
                viewObject.Path = viewObject.Path.Replace(" ", "-->");

                if (viewObject.GetStdDev() > warningStdDev)
                    viewObject.Fluctuating = "Yes";
                else
                    viewObject.Fluctuating = "No";

                if (avg < errorStrength || viewObject.Fluctuating == "Yes")
                {
                    viewObjects.Add(viewObject);

                    // A link that is both weak and fluctuating is counted once, under the average
                    // counter, so STATUS_TOTAL equals the sum of the two counters.
                    if (avg < errorStrength)
                    {
                        DataStatistics[Resources.STATUS_WEAK_RSSI_AVG]++;
                    }
                    else
                    {
                        DataStatistics[Resources.STATUS_WEAK_RSSI_STD]++;
                    }
                }
            }

            DataStatistics[Resources.STATUS_TOTAL] = viewObjects.Count;
            // stat is the mapper's own dictionary, so the next call clears and refills what the
            // caller holds.
            stat = DataStatistics;

            return viewObjects;
        }

        public IList<RSSI> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public IList<RSSI> GetAllWithStat(out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RSSI> GetAll()
        {
            throw new NotImplementedException();
        }

        public IList<RSSI> GetByCriteria(Query query)
        {
            throw new NotImplementedException();
        }

        public RSSI GetData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }


        private void BuildDataObjectFromRawData(IDataRecord rawData)
        {
            string nodeId = ((string)rawData["NodeID"]).Trim();
            string routingInfo = ((string)rawData["RoutingInfo"]).Trim();
            // Tokens alternate hop id and hop power, and the first "00" id ends the route. Each id
            // token is read together with the token after it as its power.
            string[] routingInfoStrings = routingInfo.Split(new char [] {' '});
            string link = string.Empty;
            string power = string.Empty;
            string path = string.Empty; 

            for(int i = 0; i < routingInfoStrings.Length; i+=2)
            {
                if(routingInfoStrings[i] == "00")
                    break;

                // The first pass collects only hop ids, so each link of the record can carry the
                // record's full path.
                path = path + routingInfoStrings[i] + " ";                
            }

            // Remove the last space char in the path
            path = path.TrimEnd(new char[] {' '});
            
            for (int i = 0; i < routingInfoStrings.Length; i+=2)
            {
                if (routingInfoStrings[i] == "00")
                    return;

                // For node 1A2B with RoutingInfo "0C 05 0D 07 00 ...", the links are 1A2B-0C with
                // power 5 * 3 = 15 and 0C-0D with power 7 * 3 = 21, and the path is "0C 0D".
                if(i == 0)
                    link = nodeId + "-" + routingInfoStrings[i];
                else
                    link = routingInfoStrings[i-2] + "-" + routingInfoStrings[i];

                // The power token is hex, and the factor 3 puts values in steps of 3, which
                // matches the anchor points used by GetScaledRSSI.
                power = (Convert.ToUInt16(routingInfoStrings[i + 1], 16) * 3).ToString();
                RSSI viewObject = null;
                if (LinkData.ContainsKey(link))
                {
                    viewObject = LinkData[link];
                }
                else
                {
                    viewObject = new RSSI();
                }

                // A link seen in several records keeps one object. Its position and path reflect
                // the latest record, while readings keep accumulating and WPTList gains each
                // originating node once.
                viewObject.LocationInThePath = i/2;

                if (link.StartsWith(nodeId))
                {
                    // A link beginning with the originating node id gets that id in front of the
                    // path, as in "1A2B 0C 0D".
                    viewObject.Path = nodeId + " " + path;
                }
                else
                {
                    viewObject.Path = path;
                }

                viewObject.Link = link;
                viewObject.RawRSSIList.Add(GetRSSIDouble(power));

                if (!viewObject.WPTList.Contains(nodeId))
                    viewObject.WPTList.Add(nodeId);

                LinkData[link] = viewObject;
            }
        }

        private double GetRSSIDouble(string value)
        {
            double rssi = 0.0;
            bool isRSSI = double.TryParse(value, out rssi);

            // A power string that does not parse counts as a 0 reading rather than an error.
            if (isRSSI)
                rssi = GetScaledRSSI(rssi);
            else
                rssi = 0.0;

            return rssi;
        }

        public double GetScaledRSSI(double dblRSSI)
        {
            double retVal = 0;
            // Maps the value piecewise-linearly onto 1 to 5.5 through the anchors 3 to 1, 24 to 2,
            // 30 to 3, 39 to 4, 57 to 5 and 93 to 5.5. The equality branches return the anchors
            // exactly, and 15 gives 0.0476 * 15 + 0.8571 = 1.5711. Values below 3, including a 0
            // power token, give 0.
            if (dblRSSI == 3)
                retVal = 1.0;
            else if (dblRSSI > 3 && dblRSSI < 24)
                retVal = 0.0476 * dblRSSI + 0.8571;
            else if (dblRSSI == 24)
                retVal = 2;
            else if (dblRSSI > 24 && dblRSSI < 30)
                retVal = 0.1667 * dblRSSI - 2.0;
            else if (dblRSSI == 30)
                retVal = 3;
            else if (dblRSSI > 30 && dblRSSI < 39)
                retVal = 0.1111 * dblRSSI - 0.3333;
            else if (dblRSSI == 39)
                retVal = 4;
            else if (dblRSSI > 39 && dblRSSI < 57)
                retVal = 0.0556 * dblRSSI + 1.8333;
            else if (dblRSSI == 57)
                retVal = 5;
            else if (dblRSSI > 57 && dblRSSI < 93)
                retVal = 0.0139 * dblRSSI + 4.2083;
            else if (dblRSSI >= 93)
                retVal = 5.5;

            return retVal;
        }

    }
}
