/*
 * Groups nodes by the RWAL they route through and rates each RWAL by how many nodes use it. The
 * query yields one row per distinct RWAL and node; BuildDataObjectFromRawData folds those rows
 * into rwalData, keyed by RWAL, holding a node count and a joined node list. GetAll and
 * GetAllWithStat then turn each entry into a WPTCountDataRWAL, set Error, Warning or OK from two
 * configured limits and store the entry count under STATUS_TOTAL. Both clear rwalData and
 * DataStatistics first, since these fields persist between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.DataAccess.Base.QueryModel;
using EvnoTec.Properties;

namespace EvnoTec.DataAccess.SQLServer
{
    internal class WPTCountRWALMapper : IDataMapper<WPTCountDataRWAL>
    {
        /// <summary>
        /// Takes forward-channel rows with ProcessStatusID 2410 from networks present in WPT_Hub
        /// whose RoutingInfo is longer than 3 characters without a comma, or longer than 6 with
        /// one, and uses its first two characters as the RWAL. Grouping keeps a row per originator,
        /// network and routing string; DISTINCT then collapses these to one row per RWAL and node,
        /// so a node counts once per RWAL even when seen on several routes.
        /// </summary>
        private static readonly string selectCommandText = @"
        select distinct RWAL, dbo.[udf_IntToHex](OrginatorID) as NodeID from
            (
	            select OrginatorID, LEFT(RoutingInfo, 2) as RWAL, MAX(CreatedTime) as MaxTime from
	            (   
		            select OrginatorID, f.NetworkID, RoutingInfo, CreatedTime from WPT_FwdChannelData f
			            JOIN WPT_Hub r ON f.NetworkId = r.NetworkId
			            where f.ProcessStatusID = 2410 AND ((RoutingInfo Is Not Null AND LEN(RoutingInfo) > 3 AND CHARINDEX(',', RoutingInfo) = 0) 
				            OR (RoutingInfo Is Not Null AND LEN(RoutingInfo) > 6 AND CHARINDEX(',', RoutingInfo) > 0))
		            --UNION
		            --select OrginatorID, f.NetworkID, RoutingInfo, CreatedTime from WPT_FCDHistory f
			           -- JOIN WPT_Hub r ON f.NetworkId = r.NetworkId
			           -- where (RoutingInfo Is Not Null AND LEN(RoutingInfo) > 3 AND CHARINDEX(',', RoutingInfo) = 0) 
				          --  OR (RoutingInfo Is Not Null AND LEN(RoutingInfo) > 6 AND CHARINDEX(',', RoutingInfo) > 0)
	            ) d  
	            group by OrginatorID, NetworkID, RoutingInfo              
            ) LatestData
            order by RWAL
        ";

        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
        /// <summary>
        /// Per RWAL: node count and the node IDs joined with " ▪ ", in read order.
        /// </summary>
        private Dictionary<string, KeyValuePair<int, string>> rwalData = new Dictionary<string, KeyValuePair<int, string>>();

        #region IDataMapper<WPTCountDataRWAL> members

        #region Unsupported Methods
        public IList<WPTCountDataRWAL> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<WPTCountDataRWAL> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<WPTCountDataRWAL> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }
        #endregion

        public IList<WPTCountDataRWAL> GetAllWithStat(out Dictionary<string, int> stat)
        {
            // Clear stored statistics before each invocation
            DataStatistics.Clear();
            rwalData.Clear();

            List<WPTCountDataRWAL> dataList = new List<WPTCountDataRWAL>();

            SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
            dbConnection.Open();

            SqlCommand dbCommand = new SqlCommand(selectCommandText, dbConnection);
            dbCommand.CommandTimeout = 3600;

            SqlDataReader reader = dbCommand.ExecuteReader();

            while (reader.Read())
            {
                BuildDataObjectFromRawData(reader);
            }

            WPTCountDataRWAL dataObject;

            // The error limit is tested first and both tests are strict. Example with warning 10
            // and error 20: 25 is Error, 20 or 15 is Warning, 10 is OK.
            foreach (KeyValuePair<string, KeyValuePair<int, string>> kvp in rwalData)
            {
                dataObject = new WPTCountDataRWAL();
                dataObject.Id = kvp.Key;
                dataObject.Count = kvp.Value.Key;
                dataObject.WPTs = kvp.Value.Value;

                // Both settings are parsed with int.Parse for every entry, so a non-numeric
                // setting throws FormatException.
                if (dataObject.Count > int.Parse(Settings.Default.HighWPT_RWAL_ErrorCriteia))
                {
                    dataObject.Status = Resources.STATUS_ERROR;
                }
                else if (dataObject.Count > int.Parse(Settings.Default.HighWPT_RWAL_WarningCriteia))
                {
                    dataObject.Status = Resources.STATUS_WARNING;
                }
                else
                {
                    dataObject.Status = Resources.STATUS_OK;
                }

                dataList.Add(dataObject);
            }

            reader.Close();
            dbConnection.Close();

            // Total is the number of RWALs, not of nodes.
            DataStatistics[Resources.STATUS_TOTAL] = dataList.Count;
            stat = DataStatistics;

            return dataList;
        }

        /// <summary>
        /// Same work as GetAllWithStat, but the statistics are left for GetDataStatistics to
        /// return.
        /// </summary>
        public IList<WPTCountDataRWAL> GetAll()
        {
            // Clear stored statistics before each invocation
            DataStatistics.Clear();
            rwalData.Clear();

            List<WPTCountDataRWAL> dataList = new List<WPTCountDataRWAL>();

            SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
            dbConnection.Open();

            SqlCommand dbCommand = new SqlCommand(selectCommandText, dbConnection);
            dbCommand.CommandTimeout = 3600;

            SqlDataReader reader = dbCommand.ExecuteReader();

            while (reader.Read())
            {
                BuildDataObjectFromRawData(reader);
            }

            WPTCountDataRWAL dataObject;

            foreach (KeyValuePair<string, KeyValuePair<int, string>> kvp in rwalData)
            {
                dataObject = new WPTCountDataRWAL();
                dataObject.Id = kvp.Key;
                dataObject.Count = kvp.Value.Key;
                dataObject.WPTs = kvp.Value.Value;

                if (dataObject.Count > int.Parse(Settings.Default.HighWPT_RWAL_ErrorCriteia))
                {
                    dataObject.Status = Resources.STATUS_ERROR;
                }
                else if (dataObject.Count > int.Parse(Settings.Default.HighWPT_RWAL_WarningCriteia))
                {
                    dataObject.Status = Resources.STATUS_WARNING;
                }
                else
                {
                    dataObject.Status = Resources.STATUS_OK;
                }

                dataList.Add(dataObject);
            }

            reader.Close();
            dbConnection.Close();

            DataStatistics[Resources.STATUS_TOTAL] = dataList.Count;
            
            return dataList;
        }

        public IList<WPTCountDataRWAL> GetByCriteria(Query query)
        {
            throw new NotImplementedException();
        }

        public WPTCountDataRWAL GetData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Add the node of the given raw data record to the count and node list of its RWAL.
        /// </summary>
        /// <param name="rawData">Data record</param>
        private void BuildDataObjectFromRawData(IDataRecord rawData)
        {
            string rwal = (string)rawData["RWAL"];
            string id = (string)rawData["NodeID"];
            string wpts = string.Empty;
            int count = 0;

            // The first row for an RWAL starts the count at 1; later rows add 1 and append the
            // node ID. Example: rows (01, 0A) and (01, 0B) leave 01 with 2 and "0A ▪ 0B".
            if (!rwalData.ContainsKey(rwal))
            {
                count = 1;
                wpts = id;
            }
            else
            {
                KeyValuePair<int, string> previousRWAL = rwalData[rwal];
                count = previousRWAL.Key + 1;
                wpts = rwalData[rwal].Value + " ▪ " + id;
            }

            // KeyValuePair cannot be changed in place, so the entry is replaced with a new pair.
            rwalData[rwal] = new KeyValuePair<int, string>(count, wpts);
        }

        #endregion
    }
}
