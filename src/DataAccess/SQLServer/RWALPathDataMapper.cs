/*
 * Reads packet rows from two raw-data tables for a time window and turns each into an
 * RWALPacketData holding a node ID, a path flag and a hop list. The two implemented read methods
 * share one flow: clear the statistics, store the window and its length in minutes, run a single
 * UNION query, map each row through BuildDataObjectFromRawData, then record the row count under
 * Resources.STATUS_TOTAL. The window fields and the statistics dictionary live on the instance, so
 * each call overwrites what the previous call left. Every other IDataMapper member throws
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;

using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.Properties;

namespace EvnoTec.DataAccess.SQLServer
{
    internal class RWALPathDataMapper : IDataMapper<RWALPacketData>
    {
        #region Constructors
        public RWALPathDataMapper()
        { }
        #endregion

        #region Public Methods
        /// <summary>
        /// Not supported here; windowed reads go through the overload that takes start and end
        /// times.
        /// </summary>
        public IList<RWALPacketData> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// The ref times are read and never reassigned, so callers get back exactly what they
        /// passed in. stat receives the same dictionary object that this mapper keeps, so the next
        /// query's Clear also empties the dictionary the caller is holding.
        /// </summary>
        public IList<RWALPacketData> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            this.DataStatistics.Clear();

            List<RWALPacketData> result = new List<RWALPacketData>();

            this.startTime = startTime;
            this.endTime = endTime;
            TimeSpan span = this.endTime - this.startTime;
            this.totalDurationInMinutes = (decimal)span.TotalMinutes;

            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();

            SqlCommand cmd = new SqlCommand(selectCommandText, conn);
            // Timeout is in seconds, one hour, because the query scans both the live table and the
            // history table.
            cmd.CommandTimeout = 3600;
            // BETWEEN is inclusive, so rows stamped exactly at either bound are returned.
            cmd.Parameters.Add("@startTime", SqlDbType.DateTime).Value = this.startTime;
            cmd.Parameters.Add("@endTime", SqlDbType.DateTime).Value = this.endTime;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                result.Add(this.BuildDataObjectFromRawData(reader));
            }

            reader.Close();
            conn.Close();

            // The total is the number of rows after the SQL UNION has removed rows that are
            // identical in both tables, not the sum of the two tables' counts.
            this.DataStatistics[Resources.STATUS_TOTAL] = result.Count;
            stat = this.DataStatistics;
            return result;
        }
        public IList<RWALPacketData> GetAllWithStat(out Dictionary<string, int> stat)
        {
            throw new NotSupportedException();
        }
        public IList<RWALPacketData> GetAll()
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// Same query and mapping as GetAllWithStat; the count is only available afterwards through
        /// GetDataStatistics.
        /// </summary>
        public IList<RWALPacketData> GetAll(DateTime startTime, DateTime endTime)
        {
            this.DataStatistics.Clear();

            List<RWALPacketData> result = new List<RWALPacketData>();

            this.startTime = startTime;
            this.endTime = endTime;
            TimeSpan span = this.endTime - this.startTime;
            this.totalDurationInMinutes = (decimal)span.TotalMinutes;

            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();

            SqlCommand cmd = new SqlCommand(selectCommandText, conn);
            cmd.CommandTimeout = 3600;
            cmd.Parameters.Add("@startTime", SqlDbType.DateTime).Value = this.startTime;
            cmd.Parameters.Add("@endTime", SqlDbType.DateTime).Value = this.endTime;
            SqlDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                result.Add(this.BuildDataObjectFromRawData(reader));
            }

            reader.Close();
            conn.Close();

            this.DataStatistics[Resources.STATUS_TOTAL] = result.Count;
            return result;
        }
        public IList<RWALPacketData> GetByCriteria(EvnoTec.DataAccess.Base.QueryModel.Query query)
        {
            throw new NotSupportedException();
        }
        public RWALPacketData GetData()
        {
            throw new NotSupportedException();
        }
        public Dictionary<string, int> GetDataStatistics()
        {
            return this.DataStatistics;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Clamps the requested window to the span of time that actually holds matching rows,
        /// keeping the requested length where it can. Example: data runs from 10:00 to 12:00 and
        /// the request is 13:00–14:00 (span 1h); start stays 13:00 and end becomes 12:00; since
        /// start &gt; end and max &lt; start, end = 12:00 and start = 11:00. For a request of
        /// 08:00–09:00, start becomes 10:00 and end 09:00; max is not before start, so end = 10:00
        /// + 1h = 11:00.
        /// </summary>
        private void CheckStartAndEndTimes(DateTime startTime, DateTime endTime)
        {
            TimeSpan span = endTime - startTime;
            DateTime minTime = DateTime.MinValue;
            DateTime maxTime = DateTime.MaxValue;

            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();

            SqlCommand cmd = new SqlCommand(selectMinMaxTimeText, conn);
            cmd.CommandTimeout = 3600;
            SqlDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                // With no matching rows MIN and MAX return NULL, and the defaults then leave the
                // requested times untouched.
                minTime = reader["startTime"] is System.DBNull ? DateTime.MinValue : (DateTime)reader["startTime"];
                maxTime = reader["endTime"] is System.DBNull ? DateTime.MaxValue : (DateTime)reader["endTime"];
            }

            reader.Close();
            conn.Close();

            if (minTime > startTime)
            {
                this.startTime = minTime;
            }
            else
            {
                this.startTime = startTime;
            }

            if (maxTime < endTime)
            {
                this.endTime = maxTime;
            }
            else
            {
                this.endTime = endTime;
            }

            // Only reached when the request lies wholly outside the data; the window is shifted to
            // the nearer edge of the data.
            if (this.startTime > this.endTime)
            {
                if (maxTime < this.startTime)
                {
                    this.endTime = maxTime;
                    this.startTime = this.endTime - span;
                    if (this.startTime < minTime)
                    {
                        this.startTime = minTime;
                    }
                }
                else
                {
                    this.endTime = this.startTime + span;
                    if (this.endTime > maxTime)
                    {
                        this.endTime = maxTime;
                    }
                }
            }

            // Recomputed from the clamped bounds, so the result can be shorter than the requested
            // span.
            TimeSpan interval = this.endTime - this.startTime;
            this.totalDurationInMinutes = (decimal)interval.TotalMinutes;
        }
        /// <summary>
        /// Column text comes from fixed-width substrings of RawData selected in the query, and each
        /// field is parsed as hexadecimal.
        /// </summary>
        private RWALPacketData BuildDataObjectFromRawData(IDataRecord rawData)
        {
            RWALPacketData pck = new RWALPacketData();

            pck.Pck_dtCreatedTime = (DateTime)rawData["CreatedTime"];
            pck.Pck_NodeIDDec = Convert.ToUInt16((string)rawData["RWALID"], 16);

            // Only the lowest bit counts: "03" gives 3 & 1 = 1, true; "02" gives false.
            pck.Pck_bPath = (Convert.ToUInt16((string)rawData["IsPath"], 16) & 0x1) == 0x1;

            // HOPS is nine 3-character slices joined together, each a two-digit hex value and its
            // separator. Example: "0A 1B 00 2C" splits into four tokens and yields hops [10, 27],
            // because parsing stops at the first "00".
            string[] hopStr = ((string)rawData["HOPS"]).Trim().Split(' ');
            List<ushort> hops = new List<ushort>();
            for (int i = 0; i < hopStr.Length; i++)
            {
                if (hopStr[i] == "00")
                {
                    break;
                }

                hops.Add(Convert.ToUInt16(hopStr[i], 16));
            }

            pck.Pck_Hop = hops.ToArray();
            // The count always equals the number of hops parsed before the first "00" token.
            pck.Pck_HopCount = (short)pck.Pck_Hop.Length;

            return pck;
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// Returns the earliest and latest CreatedTime over both tables, filtered by the same
        /// RawData prefix as the main query.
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
        /// SUBSTRING is 1-based, so position 13 with length 2 takes the 13th and 14th characters.
        /// The ORDER BY applies to the whole UNION, so results from both tables are merged in time
        /// order.
        /// </summary>
        private static readonly string selectCommandText = @"
            select	SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 37, 2) as IsPath, 
		            SUBSTRING(RawData, 43, 3) + SUBSTRING(RawData, 49, 3) + SUBSTRING(RawData, 55, 3) + SUBSTRING(RawData, 61, 3) + SUBSTRING(RawData, 67, 3) +
		            SUBSTRING(RawData, 73, 3) + SUBSTRING(RawData, 79, 3) + SUBSTRING(RawData, 85, 3) + SUBSTRING(RawData, 91, 3) as HOPS, CreatedTime 
	            from WPT_FwdChannelRawData f
                where f.CreatedTime between @startTime and @endTime AND RawData like '19%'
            UNION
            select	SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 37, 2) as IsPath, 
		            SUBSTRING(RawData, 43, 3) + SUBSTRING(RawData, 49, 3) + SUBSTRING(RawData, 55, 3) + SUBSTRING(RawData, 61, 3) + SUBSTRING(RawData, 67, 3) +
		            SUBSTRING(RawData, 73, 3) + SUBSTRING(RawData, 79, 3) + SUBSTRING(RawData, 85, 3) + SUBSTRING(RawData, 91, 3) as HOPS, CreatedTime 
	            from WPT_FCRDataHistory h
                where h.CreatedTime between @startTime and @endTime AND RawData like '19%'
            order by CreatedTime
            ";
        /// <summary>
        /// Shared with callers through GetDataStatistics and the stat out parameter, and cleared at
        /// the start of each query.
        /// </summary>
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();
        private DateTime startTime = DateTime.MinValue;
        private DateTime endTime = DateTime.MaxValue;
        /// <summary>
        /// Starts at the default report interval and is replaced by the window length on every
        /// query.
        /// </summary>
        private decimal totalDurationInMinutes = (decimal)WPTPacketDataMapper.DEFAULT_REPORT_INTERVAL_MINUTE;
        #endregion
    }
}
