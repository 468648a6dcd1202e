/*
 * Builds the list of duplicated wireless nodes from SQL Server in two passes. The first query
 * finds node IDs seen under more than one network, either in the node table or in the last day's
 * forward-channel data. The second query compares, per node, how many packets arrived in a 24-hour
 * window against the count expected at the report interval, and keeps nodes whose excess exceeds a
 * configured percentage. GetAllWithStat runs both and concatenates the results. The two instance
 * collections hold state across the passes and are cleared at the start of each call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.DataAccess.Base.QueryModel;

namespace EvnoTec.DataAccess.SQLServer
{
    /// <summary>
    /// Of the interface members, only GetAllWithStat(int, DateTime, out) and GetDataStatistics do
    /// work. The rest throw NotImplementedException.
    /// </summary>
    internal class WPTNodeDUPDataMapper : IDataMapper<WPTNodeDUP>
    {
        /// <summary>
        /// The only key ever written is "Total". This same dictionary object is handed out through
        /// the out parameter and GetDataStatistics, so a later GetAllWithStat call clears and
        /// overwrites what an earlier caller holds.
        /// </summary>
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
        /// <summary>
        /// Filled row by row by BuildHighFrequncyDupDataObjectFromRawData, then appended to the
        /// GetAllWithStat result.
        /// </summary>
        private List<WPTNodeDUP> highFreqDupList = new List<WPTNodeDUP>();

        // Limit 96 per day time interval per node
        #region Excessive SQL Command
        private static readonly String selectExcessiveText = @"
            select Dup.NodeID, DropCount, TotalCount, Data.NetworkId, Data.NodeName, Data.Location, Data.Timestamp, Data.Type, Data.Status from
            (
				select  NodeID, SUM(Diff/@Interval - 1) as DropCount, COUNT(NodeID)+1 as TotalCount 
	            from
	            (
		            SELECT secondData.NodeID, secondData.RowNum, DATEDIFF(minute, secondData.CreatedTime, firstdata.CreatedTime) as Diff
		            FROM    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FwdChannelRawData f
					            where f.CreatedTime between @StartTime and @EndTime AND RawData like '08%'
				            UNION
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FCRDataHistory h
					            where h.CreatedTime between @StartTime and @EndTime AND RawData like '08%'
			            ) data
		            ) firstData 
		            JOIN    
		            (
			            select NodeID, CreatedTime, RANK() OVER(PARTITION BY NodeID ORDER BY data.CreatedTime DESC) as RowNum 
			            from 
			            (	
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FwdChannelRawData f
					            where f.CreatedTime between @StartTime and @EndTime AND RawData like '08%'
				            UNION
				            select SUBSTRING(RawData, 10, 2) + SUBSTRING(RawData, 13, 2) as NodeID, CreatedTime from WPT_FCRDataHistory h
					            where h.CreatedTime between @StartTime and @EndTime AND RawData like '08%'
			            ) data
		            ) secondData 
		            ON firstData.RowNum = secondData.RowNum - 1 AND firstData.NodeID = secondData.NodeID 
	            ) DropData
	            group by NodeID
	         ) Dup
	         JOIN
	         (
				select dbo.[udf_IntToHex](NodeID) as NodeID, NetworkId, NodeName, Location, Timestamp, Type, Status from
				(
					select  n.ID as NodeID, 
							n.NetworkID,
							n.NodeName,
							n.Location,
							case when data.LatestTime Is Null Then n.CreatedDate else data.LatestTime end as Timestamp,
							case when n.IsDeadband = 1 Then 'Deadband' else 'Conventional' end as Type, 
							case when data.LatestTime Is Null Then 'Stranded' else case when n.DefectiveNodeFlag = 1 Then 'Offline' else 'OK' end end as Status
					from WPT_Nodes n 
					LEFT JOIN
					(
						select d.OrginatorId, d.NetworkId, MAX(CreatedTime) as LatestTime
						from WPT_FwdChannelData d
						group by OrginatorID, NetworkID
					) data 
					ON n.ID = data.OrginatorId AND n.NetworkId = data.NetworkId
				) Node_Data
	        ) Data ON Dup.NodeID = Data.NodeID
	        where Dup.DropCount < 0
            ";
        #endregion
                                                      
        #region SQL Command
        /// <summary>
        /// The first UNION branch lists every node in WPT_Nodes with its latest forward-data time.
        /// Timestamp falls back to CreatedDate, Type comes from IsDeadband, and Status is
        /// 'Stranded' when no data exists, otherwise 'Offline' or 'OK' by DefectiveNodeFlag. The
        /// second branch adds originator/network pairs seen in the last day with no node row,
        /// labelled 'Unknown' and 'Non-commissioned', with null name and location. The outer IN
        /// keeps an ID if either its row count in WPT_Nodes or its count of last-day networks
        /// exceeds 1. Both one-day windows use the database server's GETDATE(), not the endTime
        /// argument.
        /// </summary>
        private static readonly String selectCommandText = @"
            select dbo.[udf_IntToHex](NodeID) as NodeID, NetworkId, NodeName, Location, Timestamp, Type, Status from
            (
	            select  n.ID as NodeID, 
                        n.NetworkID,
                        n.NodeName,
                        n.Location,
                        case when data.LatestTime Is Null Then n.CreatedDate else data.LatestTime end as Timestamp,
                        case when n.IsDeadband = 1 Then 'Deadband' else 'Conventional' end as Type, 
                        case when data.LatestTime Is Null Then 'Stranded' else case when n.DefectiveNodeFlag = 1 Then 'Offline' else 'OK' end end as Status
                from WPT_Nodes n 
                LEFT JOIN
                (
					select d.OrginatorId, d.NetworkId, MAX(CreatedTime) as LatestTime
					from WPT_FwdChannelData d
					group by OrginatorID, NetworkID
                ) data 
                ON n.ID = data.OrginatorId AND n.NetworkId = data.NetworkId
	            UNION
                select  data.OrginatorId, 
                        data.NetworkID,
                        n.NodeName,
                        n.Location,
                        case when data.LatestTime Is Null Then n.CreatedDate else data.LatestTime end as Timestamp,
                        'Unknown' as Type, 
                        'Non-commissioned' as Status
                from 
                (
					select d.OrginatorId, d.NetworkId, MAX(CreatedTime) as LatestTime
                    from WPT_FwdChannelData d
                    where CreatedTime > DATEADD(DAY, -1 , GETDATE())
                    group by OrginatorID, NetworkID
                ) data
                LEFT JOIN WPT_Nodes n 
                ON n.ID = data.OrginatorId AND n.NetworkId = data.NetworkId
                where n.ID Is NULL
            ) Node_Data
            where Node_Data.NodeID IN
            (
	            select ID
	            from
	            (
		            select n.ID, count(n.NetworkID) as DataCount  
		            from WPT_Nodes n
		            group by n.ID 
		            UNION
		            select data.ID, count(data.NetworkID) as DataCount
		            from 
		            (
			            select f.OrginatorID as ID, f.NetworkId as NetworkID
			            from WPT_FwdChannelData f
                        where f.CreatedTime > DATEADD(DAY, -1 , GETDATE())
			            group by f.OrginatorID, f.NetworkId
		            ) data
		            group by data.ID
	            ) DUP
	            where DUP.DataCount > 1
            )";
        #endregion

        #region Collect duplicated data for wpt
        /// <summary>
        /// Clears the shared state, reads the multi-network rows, then runs the high-frequency pass
        /// and appends its matches. The two lists are not de-duplicated against each other, so a
        /// node that qualifies in both passes appears twice.
        /// </summary>
        public IList<WPTNodeDUP> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            DataStatistics.Clear();
            highFreqDupList.Clear();            
            
            List<WPTNodeDUP> dataList = new List<WPTNodeDUP>();

            // Create and open connection
            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();

            // Create and execute select command with connection
            SqlCommand selectCommand = new SqlCommand(selectCommandText, conn);
            // Allows each query up to 3600 seconds, one hour.
            selectCommand.CommandTimeout = 3600;
            SqlDataReader dataReader = selectCommand.ExecuteReader();
            while (dataReader.Read())
            {
                dataList.Add(BuildDataObjectFromRawData(dataReader));
            }
            dataReader.Close();

            // Close connection
            conn.Close();

            // Runs on its own connection after the first one is closed. It fills highFreqDupList
            // as a side effect instead of returning a list.
            BuildHighFrequncyDupList(interval, endTime);

            if (highFreqDupList != null && highFreqDupList.Count > 0)
            {
                foreach (var dup in highFreqDupList)
                {
                    dataList.Add(dup);
                }
            }

            // "Total" counts both passes combined.
            DataStatistics["Total"] = dataList.Count;
            stat = DataStatistics;
            return dataList;
        }

        #region Unsupported Methods
        /// <summary>
        /// These overloads exist only to satisfy IDataMapper. Callers must use the interval-based
        /// GetAllWithStat.
        /// </summary>
        public IList<WPTNodeDUP> GetAll()
        {
                throw new NotImplementedException();
        }

        public IList<WPTNodeDUP> GetAll(DateTime startTime, DateTime endTime)
        {
                throw new NotImplementedException();
        }

        public IList<WPTNodeDUP> GetAllWithStat(out Dictionary<string, int> stat)
        {
                throw new NotImplementedException();
        }

        public IList<WPTNodeDUP> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
                throw new NotImplementedException();
        }

        public IList<WPTNodeDUP> GetByCriteria(Query query)
        {
                throw new NotImplementedException();
        }

        public WPTNodeDUP GetData()
        {
                throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Returns the live dictionary from the most recent GetAllWithStat, or an empty one if that
        /// has not run.
        /// </summary>
        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }

        private void BuildHighFrequncyDupList(int interval, DateTime endTime)
        {
            DateTime startTime = endTime - new TimeSpan(24, 0, 0);
            int normalCount = 0;
            
            if (interval == 0)
            {
                // An interval of 0 means 96 expected reports per day. Otherwise the count is
                // 1440/interval by integer division: 15 gives 96, 10 gives 144 and 7 gives 205. An
                // interval above 1440 gives 0, and the decimal division in the rate step then
                // throws DivideByZeroException.
                normalCount = 24 * 4;
            }
            else
            {
                normalCount = 24 * 60 / interval;
            }
            

            // Create and open connection
            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();

            // Create and execute select command with connection
            SqlCommand selectCommand = new SqlCommand(selectExcessiveText, conn);
            selectCommand.Parameters.AddWithValue("@StartTime", startTime);
            selectCommand.Parameters.AddWithValue("@EndTime", endTime);
            // The SQL gap size comes from the shared default constant when interval is 0, while
            // normalCount above uses the fixed 24*4.
            selectCommand.Parameters.AddWithValue("@Interval", interval == 0 ? WPTPacketDataMapper.DEFAULT_REPORT_INTERVAL_MINUTE : interval);
            selectCommand.CommandTimeout = 3600;
            SqlDataReader dataReader = selectCommand.ExecuteReader();
            while (dataReader.Read())
            {
                BuildHighFrequncyDupDataObjectFromRawData(dataReader, normalCount);
            }
            dataReader.Close();

            // Close connection
            conn.Close();
        }

        private void BuildHighFrequncyDupDataObjectFromRawData(IDataRecord rawData, int normalCount)
        {
            #region add to highfrequencyduplist 

            // DropCount arrives negative because of the query's filter, so it is negated here.
            int dropCount = (int)rawData["DropCount"] * -1;
            int totalCount = (int)rawData["TotalCount"];
            // dropCount cancels out, leaving totalCount − normalCount, the number of packets above
            // the expected daily count. For example, 120 received against 96 expected gives 24.
            int dupCount = dropCount - ((dropCount) - (totalCount - normalCount));
            // The threshold is read from application settings and compared as a percentage.
            decimal threhold = Properties.Settings.Default.Duplicate_Detection_Threshold;

            // The cast to decimal comes before the division so the fraction is not truncated:
            // 24/96*100 gives 25. Receiving fewer than expected makes the rate negative.
            decimal dupRate = (decimal)dupCount / normalCount * 100;

            if (dupRate > threhold)
            {
                WPTNodeDUP data = new WPTNodeDUP();

                data.Id = (string)rawData["NodeID"];

                // Formats the network ID as two-digit uppercase hex, so 10 becomes "0A".
                data.NetworkId = String.Format("{0:X2}", rawData["NetworkID"]);

                // Database nulls become empty strings, and a null Timestamp becomes
                // DateTime.MinValue, both in this method and in BuildDataObjectFromRawData.
                data.Name = rawData["NodeName"] is DBNull ? string.Empty : (string)rawData["NodeName"];

                data.Location = rawData["Location"] is DBNull ? string.Empty : (string)rawData["Location"];

                data.Timestamp = rawData["Timestamp"] is DBNull ? DateTime.MinValue : (DateTime)rawData["Timestamp"];

                data.Type = rawData["Type"] is DBNull ? string.Empty : (string)rawData["Type"];

                data.Status = rawData["Status"] is DBNull ? string.Empty : (string)rawData["Status"];

                highFreqDupList.Add(data);
            }

            #endregion
        }

        /// <summary>
        /// Maps every row of the multi-network query without filtering. Looking up "NetworkID"
        /// matches the SQL alias "NetworkId" because SqlDataReader falls back to a case-insensitive
        /// name match.
        /// </summary>
        private WPTNodeDUP BuildDataObjectFromRawData(IDataRecord rawData)
        {
            return new WPTNodeDUP()
            {
                Id = (string)rawData["NodeID"],
                NetworkId = String.Format("{0:X2}", rawData["NetworkID"]),
                Name = rawData["NodeName"] is DBNull ? string.Empty : (string)rawData["NodeName"],
                Location = rawData["Location"] is DBNull ? string.Empty : (string)rawData["Location"],
                Timestamp = rawData["Timestamp"] is DBNull ? DateTime.MinValue : (DateTime)rawData["Timestamp"],
                Type = rawData["Type"] is DBNull ? string.Empty : (string)rawData["Type"],
                Status = rawData["Status"] is DBNull ? string.Empty : (string)rawData["Status"]
            };
        }
        #endregion
    }
}
