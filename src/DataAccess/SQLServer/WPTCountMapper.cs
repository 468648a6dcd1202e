/*
 * Counts WPTs for the per-device check. GetAll first counts the distinct node IDs in WPT_Nodes. It
 * then lists, as hexadecimal node IDs, the distinct originators of forward-channel rows whose
 * network matches a WPT_Hub row and whose routing info is null or at most three characters with no
 * comma, and stamps each item with the server count. Both numbers go into one statistics
 * dictionary, which GetAllWithStat and GetDataStatistics return and HighWPTNumberDiagnostic reads
 * through the Total and SYRARO keys.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.DataAccess.Base.QueryModel;
using EvnoTec.Properties;

namespace EvnoTec.DataAccess.SQLServer
{
    internal class WPTCountMapper : IDataMapper<WPTCountData>
    {
        // WPTs heard by the HUSB directly: the complement of the RWAL routing filter of WPTCountRWALMapper
        private static readonly string selectCommandText = @"
        select distinct dbo.[udf_IntToHex](OrginatorID) as NodeID from WPT_FwdChannelData f
            JOIN WPT_Hub r ON f.NetworkId = r.NetworkId
            where f.ProcessStatusID = 2410 AND (RoutingInfo Is Null OR (LEN(RoutingInfo) <= 3 AND CHARINDEX(',', RoutingInfo) = 0))
            order by NodeID
        ";

        // WPTs on the SYRARO server
        private static readonly string countCommandText = @"
        select COUNT(*) as WPTCount from (select distinct ID from WPT_Nodes) n
        ";

        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();

        #region IDataMapper<WPTCountData> members

        #region Unsupported Methods
        public IList<WPTCountData> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<WPTCountData> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<WPTCountData> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Get the WPTs heard by the HUSB. The statistics hold their number (Total)
        /// and the number of WPTs on the SYRARO server (SYRARO).
        /// </summary>
        public IList<WPTCountData> GetAllWithStat(out Dictionary<string, int> stat)
        {
            IList<WPTCountData> dataList = GetAll();
            // This is the mapper's own dictionary, not a copy, so a later GetAll on the same
            // mapper clears and refills what an earlier caller holds.
            stat = DataStatistics;

            return dataList;
        }

        public IList<WPTCountData> GetAll()
        {
            // Clear stored statistics before each invocation
            DataStatistics.Clear();

            List<WPTCountData> dataList = new List<WPTCountData>();

            using (SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                dbConnection.Open();

                SqlCommand dbCommand = new SqlCommand(countCommandText, dbConnection);
                dbCommand.CommandTimeout = 3600;
                // COUNT(*) comes back as an int, so the unboxing cast holds. The value is zero
                // when WPT_Nodes is empty.
                int serverCount = (int)dbCommand.ExecuteScalar();

                dbCommand = new SqlCommand(selectCommandText, dbConnection);
                dbCommand.CommandTimeout = 3600;

                using (SqlDataReader reader = dbCommand.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // Every item carries the same server count. DISTINCT plus ORDER BY return
                        // each node ID once, in sorted order.
                        dataList.Add(WPTCountData.CreateNewWPTCountData((string)reader["NodeID"], serverCount));
                    }
                }

                // Total is the number of listed items: 3 hub WPTs and 40 server nodes give Total 3
                // and SYRARO 40.
                DataStatistics[Resources.STATUS_TOTAL] = dataList.Count;
                DataStatistics[Resources.STR_SYRARO] = serverCount;
            }

            return dataList;
        }

        public IList<WPTCountData> GetByCriteria(Query query)
        {
            throw new NotImplementedException();
        }

        public WPTCountData GetData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }
        #endregion
    }
}
