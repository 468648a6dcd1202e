/*
 * Computes per-ID packet drop statistics from SQL Server over a time window. A call to
 * GetAllWithStat or GetAll stores the window in fields, finds the most common reporting interval
 * and lists IDs already seen before the window. It then runs one large query returning, per ID,
 * row counts, gap-based drop counts, active duration and firmware codes.
 * BuildDataObjectFromRawData turns each row into a RWALFailedPacketData with rate, status, time
 * share and version. Error, warning, OK and possible-duplicate counts accumulate in a shared
 * dictionary that each call clears first, so an instance holds only its latest call's state.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using EvnoTec.DataAccess.Base;
using EvnoTec.DataAccess.Base.QueryModel;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.DataAccess.SQLServer
{
    internal class RWALPacketDataMapper : IDataMapper<RWALFailedPacketData>
    {
        /// <summary>
        /// Reused across calls and handed out by reference through stat and GetDataStatistics, so
        /// the next call clears the dictionary that an earlier caller still holds.
        /// </summary>
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
        /// <summary>
        /// IDs with rows before the window's start, filled by BuildPastRWALList and read by
        /// BuildDataObjectFromRawData; each Contains lookup is a linear scan of the list.
        /// </summary>
        List<string> RWALList = new List<string>();

        private DateTime startTime = DateTime.MinValue;
        private DateTime endTime = DateTime.MaxValue;
        /// <summary>
        /// Window length in minutes, reset on each call before RetrieveCommonInterval divides it by
        /// the interval.
        /// </summary>
        private decimal totalDurationInMinutes = WPTPacketDataMapper.DEFAULT_REPORT_INTERVAL_MINUTE;

        /// <summary>
        /// Parsed with the invariant culture, so the settings text uses '.' as the decimal
        /// separator whatever the machine culture; compared against a drop rate already multiplied
        /// by 100, so both thresholds are percentages.
        /// </summary>
        private decimal warningThreshold = decimal.Parse(
            Settings.Default.FailedPacket_WarningCriteia, 
            System.Globalization.CultureInfo.InvariantCulture.NumberFormat);
        private decimal errorThreshold = decimal.Parse(
            Settings.Default.FailedPacket_ErrorCriteia,
            System.Globalization.CultureInfo.InvariantCulture.NumberFormat);

        /// <summary>
        /// Earliest and latest CreatedTime over both raw-data tables; read only by
        /// CheckStartAndEndTimes.
        /// </summary>
        private static readonly string selectMinMaxTimeText = @"
            select MIN(combined.CreatedTime) as startTime, MAX(combined.CreatedTime) as endTime from
            (
	            select CreatedTime from WPT_FwdChannelRawData f where RawData like '19%'
	            UNION
	            select CreatedTime from WPT_FCRDataHistory h where RawData like '19%'
            ) combined
            ";

        /// <summary>
        /// Finds the most frequent gap between an ID's consecutive rows. Rows are ranked newest
        /// first per ID, each row is joined to the next older one by RowNum, and the minute
        /// difference becomes Diff. TOP 1, after grouping by Diff and sorting by count, picks the
        /// commonest gap. Example: gaps of 5, 5, 5 and 12 minutes give 5. UNION drops rows that
        /// repeat the same ID and time in both tables.
        /// </summary>
        private static readonly string selectIntervalText = @"
            select TOP 1 Diff as IntervalInMunutes, Count(*) as IntervalCount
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
            ) CountData
            Group By Diff
            order by IntervalCount DESC
            ";
        /// <summary>
        /// IDs present before the window; UNION also removes repeats, so each ID appears once.
        /// </summary>
        private static readonly string selectRWALText = @"
                    select SUBSTRING(RawData, 13, 2) as RWALID from WPT_FwdChannelRawData f
			            where f.CreatedTime < @startTime AND RawData like '19%'
		            UNION
		            select SUBSTRING(RawData, 13, 2) as RWALID from WPT_FCRDataHistory h
			            where h.CreatedTime < @startTime AND RawData like '19%'
            ";
        private static readonly string selectCommandText = @"
            select TotalData.RWALID, ISNULL(DropData.DropCount, 0) as DropCount, TotalCount, DurationInMinutes, FWData.FW from
            (
                select RWALID, COUNT(CreatedTime) as TotalCount,  DateDiff(minute, MIN(CreatedTime), MAX(CreatedTime)) as DurationInMinutes from
                (	
	                select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FwdChannelRawData f
		                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
	                UNION
	                select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FCRDataHistory h
		                where h.CreatedTime between @startTime and @endTime AND RawData like '19%'
                ) data
                group by RWALID
            ) TotalData
            JOIN
            (
                select distinct TD2.RWALID, 
	                (STUFF((SELECT '.' + FW FROM 
		                (
			                select RWALID, FW from
			                (	
				                select SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 40, 2) as FW from WPT_FwdChannelRawData f
					                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
				                UNION
				                select SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 40, 2) as FW from WPT_FCRDataHistory h
					                where h.CreatedTime between @startTime and @endTime AND RawData like '19%'
			                ) data
			                group by RWALID, FW
		                ) TD1 
		                WHERE  TD1.RWALID = TD2.RWALID ORDER BY FW  
		                FOR XML PATH(''), TYPE, ROOT).value('root[1]','nvarchar(max)'),1,1,'')) as FW  
                from 
                (
			                select RWALID, FW from
			                (	
				                select SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 40, 2) as FW from WPT_FwdChannelRawData f
					                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
				                UNION
				                select SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 40, 2) as FW from WPT_FCRDataHistory h
					                where h.CreatedTime between @startTime and @endTime AND RawData like '19%'
			                ) data
			                group by RWALID, FW
                ) TD2 
            ) FWData ON TotalData.RWALID = FWData.RWALID
            LEFT JOIN
            (
                select  RWALID, SUM(DropCount) as DropCount 
                from
                (
                    SELECT secondData.RWALID, SUM(DATEDIFF(minute, secondData.CreatedTime, firstdata.CreatedTime)/@interval - 1) as DropCount
                    FROM    
                    (
                        select RWALID, CreatedTime, RANK() OVER(PARTITION BY RWALID ORDER BY data.CreatedTime DESC) as RowNum 
                        from 
                        (	
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FwdChannelRawData f
                                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
                        ) data
                    ) firstData 
                    JOIN    
                    (
                        select RWALID, CreatedTime, RANK() OVER(PARTITION BY RWALID ORDER BY data.CreatedTime DESC) as RowNum 
                        from 
                        (	
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FwdChannelRawData f
                                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
                        ) data
                    ) secondData 
                    ON firstData.RowNum = secondData.RowNum - 1 AND firstData.RWALID = secondData.RWALID 
                    group by secondData.RWALID
                    UNION ALL
                    SELECT secondData.RWALID, SUM(DATEDIFF(minute, secondData.CreatedTime, firstdata.CreatedTime)/@interval - 1) as DropCount
                    FROM    
                    (
                        select RWALID, CreatedTime, RANK() OVER(PARTITION BY RWALID ORDER BY data.CreatedTime DESC) as RowNum 
                        from 
                        (	
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FCRDataHistory f
                                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
                        ) data
                    ) firstData 
                    JOIN    
                    (
                        select RWALID, CreatedTime, RANK() OVER(PARTITION BY RWALID ORDER BY data.CreatedTime DESC) as RowNum 
                        from 
                        (	
                            select SUBSTRING(RawData, 13, 2) as RWALID, CreatedTime from WPT_FCRDataHistory f
                                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
                        ) data
                    ) secondData 
                    ON firstData.RowNum = secondData.RowNum - 1 AND firstData.RWALID = secondData.RWALID 
                    group by secondData.RWALID
                ) DropData
                group by RWALID
            ) DropData ON TotalData.RWALID = DropData.RWALID
            ";

        #region IDataMapper<RWALFailedPacketData> Members
        /// <summary>
        /// Returns one object per ID plus the shared statistics. The steps must run in this order:
        /// the window fields and totalDurationInMinutes are set before RetrieveCommonInterval and
        /// BuildPastRWALList read them, and the interval is known before any row is built.
        /// </summary>
        public IList<RWALFailedPacketData> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            // The four counters are seeded at zero because BuildDataObjectFromRawData increments
            // them with ++, which would throw KeyNotFoundException on a missing key.
            DataStatistics.Clear();
            DataStatistics[Resources.FAILED_ERROR_RATE_COUNT] = 0;
            DataStatistics[Resources.FAILED_WARNING_RATE_COUNT] = 0;
            DataStatistics[Resources.STATUS_POSSIBLE_DUPLICATE] = 0;
            DataStatistics[Resources.FAILED_OK_RATE_COUNT] = 0;

            List<RWALFailedPacketData> failedPackets = new List<RWALFailedPacketData>();

            // we will assume startTIme and endTIme is within the db range
            this.startTime = startTime;
            this.endTime = endTime;

            TimeSpan totalDuration = this.endTime - this.startTime;
            // Example: a window from 08:00 to 18:00 gives 600 minutes.
            totalDurationInMinutes = (decimal)totalDuration.TotalMinutes;

            // A zero interval from the query is replaced by the default before it is used as a
            // divisor here and as @interval in the main query.
            int interval = RetrieveCommonInterval();
            // Must follow the assignment of this.startTime, which its query uses as the cut-off.
            BuildPastRWALList();

            using(SqlConnection sqlConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(selectCommandText, sqlConnection);
                sqlCommand.Parameters.AddWithValue("@startTime", this.startTime);
                sqlCommand.Parameters.AddWithValue("@endTime", this.endTime);
                sqlCommand.Parameters.AddWithValue("@interval", interval);
                sqlCommand.CommandTimeout = 3600;   //1 hour 
                // Each row becomes an object at once, and building it updates the status counters
                // in DataStatistics.
                SqlDataReader dataReader = sqlCommand.ExecuteReader();
                while(dataReader.Read())
                {
                    failedPackets.Add(BuildDataObjectFromRawData(dataReader, interval));
                }
                dataReader.Close();
                sqlConnection.Close();
            }

            // The total is the number of IDs returned, not the number of packets.
            DataStatistics[Resources.STATUS_TOTAL] = failedPackets.Count;
            DataStatistics[Resources.STATUS_REPORTING_INTERVAL] = interval;

            // stat refers to the same dictionary the mapper keeps, not a copy.
            stat = DataStatistics;
            return failedPackets; 
        }

        /// <summary>
        /// Runs the same steps as GetAllWithStat, but the statistics are reachable only through
        /// GetDataStatistics after the call.
        /// </summary>
        public IList<RWALFailedPacketData> GetAll(DateTime startTime, DateTime endTime)
        {
            DataStatistics.Clear();
            DataStatistics[Resources.FAILED_ERROR_RATE_COUNT] = 0;
            DataStatistics[Resources.FAILED_WARNING_RATE_COUNT] = 0;
            DataStatistics[Resources.STATUS_POSSIBLE_DUPLICATE] = 0;
            DataStatistics[Resources.FAILED_OK_RATE_COUNT] = 0;

            List<RWALFailedPacketData> failedPackets = new List<RWALFailedPacketData>();

            // we will assume startTIme and endTIme is within the db range
            this.startTime = startTime;
            this.endTime = endTime;

            TimeSpan totalDuration = this.endTime - this.startTime;
            totalDurationInMinutes = (decimal)totalDuration.TotalMinutes;

            int interval = RetrieveCommonInterval();
            BuildPastRWALList();
            using (SqlConnection sqlConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(selectCommandText, sqlConnection);
                sqlCommand.Parameters.AddWithValue("@startTime", this.startTime);
                sqlCommand.Parameters.AddWithValue("@endTime", this.endTime);
                sqlCommand.Parameters.AddWithValue("@interval", interval);
                sqlCommand.CommandTimeout = 3600;   //1 hour 
                SqlDataReader dataReader = sqlCommand.ExecuteReader();
                while (dataReader.Read())
                {
                    failedPackets.Add(BuildDataObjectFromRawData(dataReader, interval));
                }
                dataReader.Close();
                sqlConnection.Close();
            }

            DataStatistics[Resources.STATUS_TOTAL] = failedPackets.Count;
            DataStatistics[Resources.STATUS_REPORTING_INTERVAL] = interval;

            return failedPackets;
        }

        #region Unsupported Methods
        public IList<RWALFailedPacketData> GetAll()
        {
                throw new NotImplementedException();
        }

        public IList<RWALFailedPacketData> GetAllWithStat(out Dictionary<string, int> stat)
        {
                throw new NotImplementedException();
        }

        public IList<RWALFailedPacketData> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
                throw new NotImplementedException();
        }

        public IList<RWALFailedPacketData> GetByCriteria(Query query)
        {
                throw new NotImplementedException();
        }

        public RWALFailedPacketData GetData()
        {
                throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Returns the live dictionary of the latest GetAll or GetAllWithStat call, including
        /// TOTAL_POSSIBLE_PACKET_COUNT, which is set during the interval lookup.
        /// </summary>
        public Dictionary<string, int> GetDataStatistics()
        { 
            return DataStatistics;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Refills RWALList from scratch so that IDs from an earlier call's window do not linger.
        /// </summary>
        private void BuildPastRWALList()
        {
            RWALList.Clear();
            using (SqlConnection sqlConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(selectRWALText, sqlConnection);
                sqlCommand.Parameters.AddWithValue("@startTime", this.startTime);
                sqlCommand.CommandTimeout = 3600;   //1 hour 
                SqlDataReader dataReader = sqlCommand.ExecuteReader();
                while (dataReader.Read())
                {
                    RWALList.Add((string)dataReader["RWALID"]);
                }
                dataReader.Close();
                sqlConnection.Close();
            }
        }
        private void CheckStartAndEndTimes(DateTime startTime, DateTime endTime)
        {
            TimeSpan totalDuration = endTime - startTime;

            DateTime tableMinStart = DateTime.MinValue;
            DateTime tableMaxEnd = DateTime.MaxValue;
            using (SqlConnection sqlConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(selectMinMaxTimeText, sqlConnection);
                sqlCommand.CommandTimeout = 3600;   //1 hour 
                SqlDataReader dataReader = sqlCommand.ExecuteReader();
                if (dataReader.Read())
                {
                    tableMinStart = dataReader["startTime"] is System.DBNull ? DateTime.MinValue : (DateTime)dataReader["startTime"];
                    tableMaxEnd = dataReader["endTime"] is System.DBNull ? DateTime.MaxValue : (DateTime)dataReader["endTime"];
                }
                dataReader.Close();
                sqlConnection.Close();
            }
            if(tableMinStart > startTime)
            {
                this.startTime = tableMinStart;
            }
            else
            {
                this.startTime = startTime;
            }

            if(tableMaxEnd < endTime)
            {
                this.endTime = tableMaxEnd;
            }
            else
            {
                this.endTime = endTime;
            }

            if(this.startTime > this.endTime)
            {
                // start is after end -> reselect startTime if possible
                if(tableMaxEnd < this.startTime)
                {
                    // user selected DB range and shifted to 30 days later - tableMaxEnd must be >= this.startTime
                    this.endTime = tableMaxEnd;
                    this.startTime = this.endTime - totalDuration;
                    if(this.startTime < tableMinStart)
                        this.startTime = tableMinStart;
                }
                else
                {
                    // limit endTime later than tableMaxEnd
                    this.endTime = this.startTime + totalDuration;
                    if(this.endTime > tableMaxEnd)
                        this.endTime = tableMaxEnd;
                }
            }


            TimeSpan actualDuration = this.endTime - this.startTime;

            totalDurationInMinutes = (decimal)actualDuration.TotalMinutes;

        }

        /// <summary>
        /// Queries the commonest gap for the current window fields and falls back to the default
        /// when no pair exists or the result is NULL. It also records how many reports fit in the
        /// window.
        /// </summary>
        private int RetrieveCommonInterval()
        {
            int interval = WPTPacketDataMapper.DEFAULT_REPORT_INTERVAL_MINUTE;
            using (SqlConnection sqlConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                sqlConnection.Open();
                SqlCommand sqlCommand = new SqlCommand(selectIntervalText, sqlConnection);
                sqlCommand.Parameters.AddWithValue("@startTime", startTime);
                sqlCommand.Parameters.AddWithValue("@endTime", endTime);
                sqlCommand.CommandTimeout = 3600;   //1 hour 
                SqlDataReader dataReader = sqlCommand.ExecuteReader();
                if (dataReader.Read())
                {
                    interval = dataReader["IntervalInMunutes"] is System.DBNull ?
                        WPTPacketDataMapper.DEFAULT_REPORT_INTERVAL_MINUTE : (int)dataReader["IntervalInMunutes"];
                }
                dataReader.Close();
                sqlConnection.Close();
            }
            // A commonest gap of 0 minutes, as DATEDIFF gives for rows inside the same minute,
            // would break every later division by interval, so the default replaces it.
            if (interval == 0)
            {
                interval = WPTPacketDataMapper.DEFAULT_REPORT_INTERVAL_MINUTE;
            }

            // Minutes are truncated and then divided as integers: 600 minutes at interval 10 gives
            // 60.
            DataStatistics[Resources.TOTAL_POSSIBLE_PACKET_COUNT] = (int)totalDurationInMinutes / interval;
            return interval;
        }

        /// <summary>
        /// Turns one query row into a result and updates the status counters; relies on RWALList
        /// and totalDurationInMinutes from the current call.
        /// </summary>
        private RWALFailedPacketData BuildDataObjectFromRawData(IDataRecord rawData, int interval)
        {
            RWALFailedPacketData failedPackets = new RWALFailedPacketData();

            failedPackets.Id = (string)rawData["RWALID"];
            failedPackets.Dropped = (int)rawData["DropCount"];
            // A negative sum arises only when gaps shorter than the interval (each adding -1)
            // outweigh longer ones, so the count is clamped to 0 and the row marked irregular.
            if (failedPackets.Dropped < 0)
            {
                failedPackets.Dropped = 0;
                failedPackets.HasIrregularInterval = true;
            }
            failedPackets.ActualTotal = (int)rawData["TotalCount"];
            int durationOfRWAL = (int)rawData["DurationInMinutes"];
            // An ID seen before the window whose active span falls short of the window by more
            // than one interval counts as silent for the rest. With window 600, interval 10 and
            // span 500, Dropped gains 10 and the span becomes 600.
            if (RWALList.Contains(failedPackets.Id) &&
                ((int)totalDurationInMinutes - durationOfRWAL) > interval)
            {
                failedPackets.Dropped += ((int)totalDurationInMinutes - durationOfRWAL) / interval;
                durationOfRWAL = (int)totalDurationInMinutes;
            }

            // The expected count is the span divided by the interval, nudged by one when actual
            // plus dropped is exactly one away. A span of 600 at interval 10 gives 60, and 55
            // actual plus 4 dropped moves it to 59.
            failedPackets.ExpectedTotal = durationOfRWAL/interval;
            if (failedPackets.ExpectedTotal - 1 == failedPackets.ActualTotal + failedPackets.Dropped)
                failedPackets.ExpectedTotal -= 1;
            else if (failedPackets.ExpectedTotal + 1 == failedPackets.ActualTotal + failedPackets.Dropped)
                failedPackets.ExpectedTotal += 1;

            // calculate drop rate
            decimal calculatedRate = 0.0m;
            // A zero actual count gives rate 0 without any division.
            if (failedPackets.ActualTotal == 0)
            {
                calculatedRate = 0.0m;
            }
            else
            {
                // Divides by the larger of the two totals: 3 dropped of 60 expected gives 5%.
                if (failedPackets.ExpectedTotal >= failedPackets.ActualTotal)
                {
                    calculatedRate = (decimal)failedPackets.Dropped / (decimal)failedPackets.ExpectedTotal * 100.0m;
                }
                else
                {
                    calculatedRate = (decimal)failedPackets.Dropped / (decimal)failedPackets.ActualTotal * 100.0m;
                    // More rows than expected, together with a clamped negative drop count, is
                    // treated as possible duplicates. Rate and drops are zeroed, and the row is
                    // counted under STATUS_POSSIBLE_DUPLICATE instead of OK.
                    if (failedPackets.HasIrregularInterval)
                    {
                        calculatedRate = 0.0m;
                        failedPackets.Dropped = 0;
                        failedPackets.Status = Resources.STATUS_POSSIBLE_DUPLICATE;
                        DataStatistics[Resources.STATUS_POSSIBLE_DUPLICATE]++;
                    }
                }
            }
            // Thresholds use strict greater-than, so a rate equal to a threshold falls to the
            // lower status.
            if (calculatedRate > errorThreshold)
            {
                DataStatistics[Resources.FAILED_ERROR_RATE_COUNT]++;
                failedPackets.Status = Resources.STATUS_ERROR;
            }
            else if (calculatedRate > warningThreshold)
            {
                DataStatistics[Resources.FAILED_WARNING_RATE_COUNT]++;
                failedPackets.Status = Resources.STATUS_WARNING;
            }
            else if (!failedPackets.HasIrregularInterval)
            {
                // Regular rows at or below the warning threshold count as OK.
                DataStatistics[Resources.FAILED_OK_RATE_COUNT]++;
                failedPackets.Status = Resources.STATUS_OK;
            }
            else if (failedPackets.Status != Resources.STATUS_POSSIBLE_DUPLICATE)
            {
                // when HasIrregularInterval == true but not possible duplicate, it must be <= OK, no problem reported
                DataStatistics[Resources.FAILED_OK_RATE_COUNT]++;
                failedPackets.Status = Resources.STATUS_OK;
            }

            // decimal.Round uses banker's rounding by default, so 2.345 becomes 2.34.
            failedPackets.Rate = decimal.Round(calculatedRate, 2);

            // Share of the window the ID was active: a span of 450 of 600 minutes gives 75.00, or
            // 100 when the span was extended for an ID seen earlier.
            decimal calculatedTime = (decimal)durationOfRWAL / totalDurationInMinutes * 100.0m;
            failedPackets.TimePercent = decimal.Round(calculatedTime, 2);

            // FW holds the ID's distinct codes joined by '.'; only the first two are used.
            string[] FWVersions = ((string)rawData["FW"]).Split(new char[] { '.' });

            string FWVersion = string.Empty;
            if (FWVersions.Length > 1)
            {
                FWVersion = FWVersions[0] + ".";
                // The second code is read as hex and its top bit cleared: "0A.81" gives 0x81 &
                // 0x7F = 0x01, so Version is "0A.01". A single code is used unchanged.
                int minorVersion = Convert.ToInt32(FWVersions[1], 16) & 0x7F;
                FWVersion += string.Format("{0:X2}", minorVersion);
            }
            else
            {
                FWVersion = FWVersions[0];
            }

            failedPackets.Version = FWVersion;

            return failedPackets;
        }

        #endregion
    }
}
