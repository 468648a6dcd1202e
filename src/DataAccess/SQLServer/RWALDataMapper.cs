/*
 * Reads a status row for every repeater in the database, plus recently heard devices that are not
 * in the repeater table, and turns each row into an RWAL object. GetAll and GetAllWithStat run the
 * same query and read loop. BuildDataObjectFromRawData maps each row and tallies its status into
 * the shared DataStatistics dictionary, and the caller then adds a Total entry. The tallies stay
 * in the field between calls, so GetDataStatistics reflects only the latest load, and every load
 * clears them first. The filtered and criteria-based members throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;
using System.Data.SqlClient;
using System.Data;

namespace EvnoTec.DataAccess.SQLServer
{
    class RWALDataMapper : IDataMapper<RWAL>
    {
        /// <summary>
        /// Per-status row counts plus a Total key, rebuilt on each load. GetAllWithStat hands out
        /// this same instance, so a later load clears and refills the dictionary a caller already
        /// holds.
        /// </summary>
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();

        public IList<RWAL> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RWAL> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<RWAL> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }
        public IList<RWAL> GetAll()
        {
            // Clearing first keeps counts from an earlier load out of this one.
            this.DataStatistics.Clear();

            List<RWAL> list = new List<RWAL>();

            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();
            SqlCommand command = new SqlCommand(selectCommandText, conn);
            // The timeout is in seconds, so the query may run for up to one hour.
            command.CommandTimeout = 3600;
            SqlDataReader rawData = command.ExecuteReader();
            while (rawData.Read())
            {

                list.Add(BuildDataObjectFromRawData(rawData));
            }

            rawData.Close();
            conn.Close();

            // Total is set after the loop, once every row's status has been counted; e.g. three OK
            // rows and one Stranded row give OK=3, Stranded=1, Total=4.
            DataStatistics["Total"] = list.Count;

            return list;
        }

        public IList<RWAL> GetAllWithStat(out Dictionary<string, int> stat)
        {
            this.DataStatistics.Clear();

            List<RWAL> list = new List<RWAL>();

            SqlConnection conn = new SqlConnection(ProviderHelper.ConnectionString);
            conn.Open();
            SqlCommand command = new SqlCommand(selectCommandText, conn);
            command.CommandTimeout = 3600;
            SqlDataReader rawData = command.ExecuteReader();
            while (rawData.Read())
            {

                list.Add(BuildDataObjectFromRawData(rawData));
            }

            rawData.Close();
            conn.Close();

            DataStatistics["Total"] = list.Count;

            // stat is the field itself, so it changes when this mapper loads again.
            stat = DataStatistics;
            return list;
        }


        public IList<RWAL> GetByCriteria(Base.QueryModel.Query query)
        {
            throw new NotImplementedException();
        }

        public RWAL GetData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return this.DataStatistics;
        }

        private RWAL BuildDataObjectFromRawData(IDataRecord rawData)
        {
            RWAL data = new RWAL();
            // With an integer column, X2 yields uppercase hex of at least two digits, e.g. 10
            // becomes 0A and 300 becomes 12C.
            data.Id = string.Format("{0:X2}",rawData["ID"]);
            data.NetworkId = string.Format("{0:X2}", rawData["NetworkID"]);
            // DBNull becomes an empty string. Rows from the second half of the query match no
            // repeater, so their Location arrives as DBNull.
            data.Location = rawData["Location"] is DBNull ? string.Empty : (string)rawData["Location"];
            // A NULL timestamp maps to DateTime.MinValue rather than leaving the field unset.
            data.Timestamp = rawData["Timestamp"] is DBNull ? DateTime.MinValue : (DateTime)rawData["Timestamp"];
            data.Status = rawData["Status"] is DBNull ? string.Empty : (string)rawData["Status"];

            // Each distinct status text, including an empty one, gets its own counter starting at
            // 1.
            if(!this.DataStatistics.ContainsKey(data.Status))
                this.DataStatistics[data.Status] = 1;
            else
                this.DataStatistics[data.Status] = this.DataStatistics[data.Status] + 1;

            return data;
        }

        /// <summary>
        /// The first SELECT lists every repeater with the time of its latest network-status record.
        /// No record gives Stranded and falls back to CreatedDate, a defective flag of 1 gives
        /// Offline, and anything else gives OK. The second SELECT adds originator/network pairs
        /// heard in the last day that match no repeater, labelled Non-commissioned. UNION drops
        /// duplicate rows, and the result is sorted by status text.
        /// </summary>
        private static readonly string selectCommandText =
            @"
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
    }
}
