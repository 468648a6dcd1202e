/*
 * Lists every node with its software version and type, and records the lowest and highest nonzero
 * version alongside a total. GetAll and GetAllWithStat run the same query, clear DataStatistics
 * and pass each row to BuildDataObjectFromRawData, which builds the WPTVersion and updates the
 * STAT_MIN and STAT_MAX entries as rows stream in. The total is set after reading. Only
 * GetAllWithStat hands the dictionary back through stat; GetDataStatistics returns the same
 * instance afterwards.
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
    internal class WPTVersionDataMapper : IDataMapper<WPTVersion>
    {
        /// <summary>
        /// Returns one row per WPT_Nodes entry: udf_IntToHex of the ID, WPTSWVersion, and
        /// 'Deadband' or 'Conventional' from IsDeadband.
        /// </summary>
        private static readonly string selectCommandText = @"
            select  dbo.[udf_IntToHex](n.ID) as [NodeID], 
                                n.WPTSWVersion as Version,
		                        case when n.IsDeadband = 1 Then 'Deadband' else 'Conventional' end as Type
                        from WPT_Nodes n 
                        LEFT JOIN
                        (
                        select d.OrginatorId, d.NetworkId, MAX(CreatedTime) as LatestTime
                        from 
                        (
	                        select OrginatorID, NetworkID, CreatedTime
	                        from WPT_FwdChannelData
	                        UNION
	                        select OrginatorID, NetworkID, CreatedTime
	                        from WPT_FCDHistory
                        ) d
                        group by OrginatorID, NetworkID
                        ) data 
                        ON n.ID = data.OrginatorId AND n.NetworkId = data.NetworkId
            ";

        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();        

        #region IDataMapper<WPTVersion> members
        #region Unsupported
        public IList<WPTVersion> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<WPTVersion> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<WPTVersion> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }        
        #endregion

        #region IDataMapper<WPTVersion> Members

        /// <summary>
        /// Clearing must come before reading because BuildDataObjectFromRawData accumulates Min and
        /// Max into DataStatistics row by row.
        /// </summary>
        public IList<WPTVersion> GetAll()
        {
            // Clear stored statistics before each invocation
            DataStatistics.Clear();
            List<WPTVersion> dataList = new List<WPTVersion>();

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

            // Total counts every node, including those without a version.
            DataStatistics["Total"] = dataList.Count;

            return dataList;
        }

        public IList<WPTVersion> GetAllWithStat(out Dictionary<string, int> stat)
        {
            // Clear stored statistics before each invocation
            DataStatistics.Clear();

            List<WPTVersion> dataList = new List<WPTVersion>();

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

            DataStatistics["Total"] = dataList.Count;
            stat = DataStatistics;

            return dataList;
        }

        public IList<WPTVersion> GetByCriteria(Query query)
        {
            throw new NotImplementedException();
        }

        public WPTVersion GetData()
        {
            throw new NotImplementedException();
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }
        #endregion
        #endregion

        #region Private Methods

        /// <summary>
        /// Create and return an appropriate business data object with given raw data record.
        /// </summary>
        /// <param name="rawData">Data record</param>
        /// <returns>Business data object</returns>
        private WPTVersion BuildDataObjectFromRawData(IDataRecord rawData)
        {
            int version = 0;
            WPTVersion dataObject = new WPTVersion();

            dataObject.Id = (string)rawData["NodeID"];
            // A DBNull version becomes 0; unboxing to short requires the column to arrive as a
            // 16-bit integer, and any other type throws InvalidCastException.
            version = (!(rawData["Version"] is DBNull) ? (short)rawData["Version"] : 0);
            dataObject.Type = (rawData["Type"] is DBNull ? string.Empty : (string)rawData["Type"]);

            #region Compute Stat
            if (version != 0)
            {
                // A stored Min of 0 comes from a versionless node and is overwritten by the first
                // real version. Example: versions 0, 5, 3 give Min/Max 0/0, then 5/5, then 3/5.
                if (!DataStatistics.ContainsKey(Resources.STAT_MIN) || DataStatistics[Resources.STAT_MIN] == 0)
                {
                    DataStatistics[Resources.STAT_MIN] = version;
                }
                else if (version < DataStatistics[Resources.STAT_MIN])
                {
                    DataStatistics[Resources.STAT_MIN] = version;
                }

                // Max needs no zero test: any positive version exceeds a stored 0.
                if (!DataStatistics.ContainsKey(Resources.STAT_MAX))
                {
                    DataStatistics[Resources.STAT_MAX] = version;
                }
                else if (version > DataStatistics[Resources.STAT_MAX])
                {
                    DataStatistics[Resources.STAT_MAX] = version;
                }
            }
            else if (!DataStatistics.ContainsKey(Resources.STAT_MIN))
            {
                // a node without version counts only where no other has one
                DataStatistics[Resources.STAT_MIN] = version;
                DataStatistics[Resources.STAT_MAX] = version;
            }
            #endregion

            // Example: version 26 becomes "1A" and a missing version "00".
            dataObject.Version = String.Format("{0:X2}", version);

            return dataObject;
        }
        #endregion
    }
}
