/*
 * Finds repeaters whose IDs collide and returns them as duplicate records with a single "Total"
 * statistic. GetAllWithStat first reads every repeater, plus uncommissioned originators heard
 * recently, and keeps those whose hex ID ends in a last digit that another row also ends in. It
 * then runs a 24-hour packet-timing query and appends the RWAL IDs that sent more packets than
 * their interval allows, judged against a configured percentage. The three instance collections
 * carry state between these steps, so each call clears them before it starts.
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
    internal class RWALDUPDataMapper : IDataMapper<RWALDUP>
    {
        private static readonly string selectExcessiveText = @"
            select Dup.RWALID, DropCount, TotalCount, Data.NetworkId, Data.Location, Data.Timestamp, Data.Status from
            (
				select  RWALID, SUM(Diff/@interval - 1) as DropCount, COUNT(RWALID)+1 as TotalCount  
                from
                (
                    SELECT secondData.RWALID, secondData.RowNum, DATEDIFF(minute, secondData.CreatedTime, firstdata.CreatedTime) as Diff
                    FROM    
                    (
                        select RWALID, CreatedTime, RANK() OVER(PARTITION BY RWALID ORDER BY data.CreatedTime DESC) as RowNum 
                        from 
                        (	
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FwdChannelRawData f
                                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
                            UNION
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FCRDataHistory h
                                where h.CreatedTime between @startTime and @endTime AND RawData like '19%'
                        ) data
                    ) firstData 
                    JOIN    
                    (
                        select RWALID, CreatedTime, RANK() OVER(PARTITION BY RWALID ORDER BY data.CreatedTime DESC) as RowNum 
                        from 
                        (	
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FwdChannelRawData f
                                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
                            UNION
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FCRDataHistory h
                                where h.CreatedTime between @startTime and @endTime AND RawData like '19%'
                        ) data
                    ) secondData 
                    ON firstData.RowNum = secondData.RowNum - 1 AND firstData.RWALID = secondData.RWALID 
                ) DropData
                group by RWALID
            ) Dup
	        JOIN
	        (
				select  dbo.[udf_IntToHex](r.ID) as [ID],
						r.NetworkID, 
						r.Location,
						case when data.LatestTime Is Null Then r.CreatedDate else data.LatestTime end as Timestamp,
						case when data.LatestTime Is Null Then 'Stranded' else case when r.DefectiveRepeaterFlag = 1 Then 'Offline' else 'OK' end end as Status
				from WPT_Repeaters r 
				LEFT JOIN
				(
					select d.OrginatorId, d.NetworkId, MAX(CreatedTime) as LatestTime
					from WPT_FCDNetworkStatus d
					group by OrginatorID, NetworkID
				) data 
				ON r.ID = data.OrginatorId AND r.NetworkId = data.NetworkId
	        ) Data ON Dup.RWALID = RIGHT(Data.ID, 2)
	        where Dup.DropCount < 0
            ";

        /// <summary>
        /// Lists every repeater with its latest network-status time, or its creation date when it
        /// has none, and a status: 'Stranded' without status rows, 'Offline' when
        /// DefectiveRepeaterFlag is 1, otherwise 'OK'. The UNION adds originators heard in the last
        /// day that have no repeater row, as 'Non-commissioned' with a NULL location. Rows are
        /// ordered by status text.
        /// </summary>
        private static readonly string selectCommandText = @"
            select  r.ID as [ID],
                    r.NetworkID, 
		            r.Location,
		            case when data.LatestTime Is Null Then r.CreatedDate else data.LatestTime end as Timestamp,
		            case when data.LatestTime Is Null Then 'Stranded' else case when r.DefectiveRepeaterFlag = 1 Then 'Offline' else 'OK' end end as Status
            from WPT_Repeaters r 
            LEFT JOIN
            (
				select d.OrginatorId, d.NetworkId, MAX(CreatedTime) as LatestTime
				from WPT_FCDNetworkStatus d
				group by OrginatorID, NetworkID
            ) data 
            ON r.ID = data.OrginatorId AND r.NetworkId = data.NetworkId
            UNION
            select  data.OrginatorId as [ID], 
                    data.NetworkID,
		            r.Location,
		            case when data.LatestTime Is Null Then r.CreatedDate else data.LatestTime end as Timestamp,
		            'Non-commissioned' as Status
		    from
            (
				select d.OrginatorId, d.NetworkId, MAX(CreatedTime) as LatestTime
                from WPT_FCDNetworkStatus d
                where CreatedTime > DATEADD(DAY, -1 , GETDATE())
                group by OrginatorID, NetworkID
            ) data 
            LEFT JOIN WPT_Repeaters r 
            ON r.ID = data.OrginatorId AND r.NetworkId = data.NetworkId
            where r.ID Is NULL
            order by Status";

        /// <summary>
        /// Maps the last character of each hex repeater ID to whether more than one row ends in it:
        /// false on first sight, true from the second. It is filled while rows are read and
        /// consulted only after all of them are in.
        /// </summary>
        private Dictionary<string, bool> _LSBs = new Dictionary<string, bool>();
        /// <summary>
        /// Holds only the "Total" entry; the same instance goes out through stat and
        /// GetDataStatistics, so the next call clears what an earlier caller received.
        /// </summary>
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
        /// <summary>
        /// Collects RWAL rows that pass the excess-packet threshold; filled by
        /// BuildHighFrequncyDupList and appended after the LSB matches.
        /// </summary>
        private List<RWALDUP> highFreqDupList = new List<RWALDUP>(); 

        #region IDataMapper<RWALDUP> members
        /// <summary>
        /// interval (minutes, 0 for the default) and endTime drive only the high-frequency check;
        /// the LSB check covers all repeaters regardless of time.
        /// </summary>
        public IList<RWALDUP> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            // Clear stored statistics before each invocation
            DataStatistics.Clear();
            highFreqDupList.Clear();
            _LSBs.Clear();
            List<RWALDUP> dataList = new List<RWALDUP>();
            List<RWALDUP> lsbList = new List<RWALDUP>();

            SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
            dbConnection.Open();

            SqlCommand dbCommand = new SqlCommand(selectCommandText, dbConnection);
            dbCommand.CommandTimeout = 3600;

            SqlDataReader reader = dbCommand.ExecuteReader();

            while (reader.Read())
            {
                dataList.Add(BuildDataObjectFromRawData(reader));
            }

            reader.Close();
            dbConnection.Close();

            string lsb = string.Empty;

            // Runs only after every row is read, so _LSBs holds final flags and both the first and
            // later rows sharing a last digit are reported. Example: IDs 1A, 2A and 3B give A true
            // and B false, so 1A and 2A are returned. Each lsb here was added while reading, so
            // the indexer always finds it.
            foreach (RWALDUP dataObject in dataList)
            {
                lsb = dataObject.Id.Substring(dataObject.Id.Length - 1);

                if (_LSBs[lsb])
                {
                    dataObject.DUPReason = Resources.RWAL_DUP_LSB;
                    lsbList.Add(dataObject);
                }
            }

            // High-frequency rows come from a separate query and are appended without checking
            // against the LSB matches, so one repeater can appear under both reasons.
            BuildHighFrequncyDupList(interval, endTime);

            foreach (RWALDUP dataObject in highFreqDupList)
            {
                lsbList.Add(dataObject);
            }

            // Total counts both kinds of duplicate together.
            DataStatistics["Total"] = lsbList.Count;
            stat = DataStatistics;

            return lsbList;
        }

        public IList<RWALDUP> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RWALDUP> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public IList<RWALDUP> GetAll()
        {
            throw new NotImplementedException();
        }

        public IList<RWALDUP> GetAllWithStat(out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RWALDUP> GetByCriteria(Query query)
        {
            throw new NotImplementedException();
        }

        public RWALDUP GetData()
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
        /// Build the list of 'high frequency duplicates' that occur in the 24 hours before the end time.
        /// Note: only cases that exceed the threshold defined in the Settings will be added to the list.
        /// </summary>
        /// <param name="interval">Interval of reading types defined in the Constants class</param>
        /// <param name="endTime">End of the time range</param>
        private void BuildHighFrequncyDupList(int interval, DateTime endTime)
        {
            // Looks back exactly 24 hours from endTime; normalCount is how many reports that
            // window should hold.
            DateTime startTime = endTime - new TimeSpan(24, 0, 0);
            int normalCount = 0;

            if (interval == 0)
            {
                normalCount = 96; // expected normal count in 24h 
            }
            else
            {
                // Example: interval 15 gives 1440 / 15 = 96, the same as the 0 default; integer
                // division drops any remainder, so 7 gives 205.
                normalCount = 1440 / interval;
            }

            SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString);
            dbConnection.Open();

            SqlCommand dbCommand = new SqlCommand(selectExcessiveText, dbConnection);
            dbCommand.CommandTimeout = 3600;
            dbCommand.Parameters.Add("@startTime", SqlDbType.DateTime).Value = startTime;
            dbCommand.Parameters.Add("@endTime", SqlDbType.DateTime).Value = endTime;
            // An interval of 0 is replaced by the default report interval so that Diff/@interval
            // in the SQL never divides by zero.
            dbCommand.Parameters.Add("@interval", SqlDbType.Int).Value = interval == 0 ? WPTPacketDataMapper.DEFAULT_REPORT_INTERVAL_MINUTE : interval;

            SqlDataReader reader = dbCommand.ExecuteReader();

            while (reader.Read())
            {
                BuildHighFrequncyDupDataObjectFromRawData(reader, normalCount);
            }

            reader.Close();
            dbConnection.Close();
        }

        /// <summary>
        /// Create an appropriate business data object with given raw data record and add it
        /// to the list of 'high freqency duplicates' when it exceeds the threshold.
        /// </summary>
        /// <param name="rawData">Data record</param>
        /// <param name="normalCount">Expected normal count in the time range</param>
        private void BuildHighFrequncyDupDataObjectFromRawData(IDataRecord rawData, int normalCount)
        {
            // DropCount is negative on every returned row, so negating it gives a positive count
            // of early packets.
            int dropCount = (int)rawData["DropCount"] * -1;
            int totalCount = (int)rawData["TotalCount"];
            // The expression reduces to totalCount - normalCount, the packets received beyond the
            // expected number; dropCount cancels out. Example: totalCount 150 and normalCount 96
            // give 54.
            int missingCount = dropCount - (dropCount - (totalCount - normalCount));

            //Criteria to be categorized as high frequency dup
            decimal threshold = Settings.Default.Duplicate_Detection_Threshold;
            // Continuing the example, 54 / 96 * 100 = 56.25, which must exceed the configured
            // threshold; decimal keeps the fraction that integer division would lose.
            decimal missingPercentage = ((decimal)missingCount / (decimal)normalCount) * 100;

            if (missingPercentage > threshold)
            {
                RWALDUP dataObject = new RWALDUP();

                // Id is the two-character RWAL ID from the query, not a formatted repeater ID, and
                // DUPReason is left unset here.
                dataObject.Id = (string)rawData["RWALID"];
                dataObject.NetworkId = String.Format("{0:X2}", rawData["NetworkID"]);
                dataObject.Location = (rawData["Location"] is DBNull ? string.Empty : (string)rawData["Location"]);
                dataObject.Timestamp = (rawData["Timestamp"] is DBNull ? DateTime.MinValue : (DateTime)rawData["Timestamp"]);
                dataObject.Status = (rawData["Status"] is DBNull ? string.Empty : (string)rawData["Status"]);

                highFreqDupList.Add(dataObject);
            }
        }

        /// <summary>
        /// Create and return an appropriate business data object with given raw data record.
        /// This method will assume the given raw data is not 'high freqency duplicates' and return
        /// RWALDUP data object accordingly.
        /// </summary>
        /// <param name="rawData">Data record</param>
        /// <returns>Business data object</returns>
        private RWALDUP BuildDataObjectFromRawData(IDataRecord rawData)
        {
            RWALDUP dataObject = new RWALDUP();

            // X2 renders an integer ID as upper-case hex of at least two digits, e.g. 26 becomes
            // "1A"; the last character of that text is the _LSBs key.
            dataObject.Id = String.Format("{0:X2}", rawData["ID"]);

            string lsb = dataObject.Id.Substring(dataObject.Id.Length - 1);

            // A second or later ID with the same last digit flips the flag to true; it never
            // returns to false within a call.
            if (_LSBs.ContainsKey(lsb))
            {
                _LSBs[lsb] = true;
            }
            else
            {
                _LSBs.Add(lsb, false);
            }
            

            dataObject.NetworkId =String.Format("{0:X2}", rawData["NetworkID"]);
            dataObject.Location = (rawData["Location"] is DBNull ? string.Empty : (string)rawData["Location"]);
            dataObject.Timestamp = (rawData["Timestamp"] is DBNull ? DateTime.MinValue : (DateTime)rawData["Timestamp"]);
            dataObject.Status = (rawData["Status"] is DBNull ? string.Empty : (string)rawData["Status"]);

            return dataObject;
        }
        #endregion
    }
}
