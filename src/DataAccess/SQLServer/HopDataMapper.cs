/*
 * Reads the most recent hop route for each identifier from the forward-channel raw data table with
 * one fixed SQL query and turns each row into a HopInfo holding a path string, a hop count and a
 * status. Only the parameterless GetAll and GetAllWithStat run the query; every other interface
 * member throws NotSupportedException. Both working reads clear and refill one shared statistics
 * dictionary, which GetDataStatistics and the out parameter expose.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base.QueryModel;
using EvnoTec.DataAccess.Base;
using System.Data.SqlClient;
using System.Data;
using EvnoTec.Properties;

namespace EvnoTec.DataAccess.SQLServer
{
    class HopDataMapper : IDataMapper<HopInfo>
    {
        /// <summary>
        /// For each two-character identifier at position 13, among rows beginning with '19' created
        /// in the last day, keeps the row with the latest CreatedTime; HOPS joins nine 3-character
        /// slices taken every 6 characters from position 43. Rows come back oldest first.
        /// </summary>
        private static readonly string selectCommandText = @"
            select	SUBSTRING(RawData, 13, 2) as RWALID, SUBSTRING(RawData, 37, 2) as IsPath, 
		            SUBSTRING(RawData, 43, 3) + SUBSTRING(RawData, 49, 3) + SUBSTRING(RawData, 55, 3) + SUBSTRING(RawData, 61, 3) + SUBSTRING(RawData, 67, 3) +
		            SUBSTRING(RawData, 73, 3) + SUBSTRING(RawData, 79, 3) + SUBSTRING(RawData, 85, 3) + SUBSTRING(RawData, 91, 3) as HOPS, CreatedTime 
            from WPT_FwdChannelRawData r
            JOIN
            (
                select SUBSTRING(RawData, 13, 2) as RWALID, MAX(CreatedTime) LatestTime from WPT_FwdChannelRawData f
                    where RawData like '19%' AND CreatedTime > DATEADD(DAY, -1 , GETDATE())
                    group by SUBSTRING(RawData, 13, 2)
            ) latestData ON r.CreatedTime = latestData.LatestTime and SUBSTRING(r.RawData, 13, 2) = latestData.RWALID
            order by r.CreatedTime
        ";

        #region IDataMapper<HopInfo> Members

        public IList<BusinessLogic.DataModel.HopInfo> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotSupportedException();
        }

        public IList<BusinessLogic.DataModel.HopInfo> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotSupportedException();
        }

        public IList<BusinessLogic.DataModel.HopInfo> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotSupportedException();
        }

        public IList<BusinessLogic.DataModel.HopInfo> GetAllWithStat(out Dictionary<string, int> stat)
        {
            // Cleared so the total covers only this call; the same dictionary instance is handed
            // out, so a later call also changes what earlier callers hold.
            DataStatistics.Clear();

            List<BusinessLogic.DataModel.HopInfo> dataItemList = new List<BusinessLogic.DataModel.HopInfo>();

            SqlConnection sqlConnection = new SqlConnection(ProviderHelper.ConnectionString);
            sqlConnection.Open();

            SqlCommand selectCommand = new SqlCommand(selectCommandText, sqlConnection);
            // CommandTimeout is in seconds, so 3600 allows the query up to an hour.
            selectCommand.CommandTimeout = 3600;   // 1 hour

            SqlDataReader dataReader = selectCommand.ExecuteReader();

            while (dataReader.Read())
            {
                dataItemList.Add(BuildDataObjectFromRawData(dataReader));
            }

            dataReader.Close();
            sqlConnection.Close();

            DataStatistics[Resources.STATUS_TOTAL] = dataItemList.Count;

            stat = DataStatistics;
            return dataItemList;
        }

        public IList<BusinessLogic.DataModel.HopInfo> GetAll()
        {
            DataStatistics.Clear();

            List<BusinessLogic.DataModel.HopInfo> dataItemList = new List<BusinessLogic.DataModel.HopInfo>();

            SqlConnection sqlConnection = new SqlConnection(ProviderHelper.ConnectionString);
            sqlConnection.Open();

            SqlCommand selectCommand = new SqlCommand(selectCommandText, sqlConnection);
            selectCommand.CommandTimeout = 3600;   // 1 hour

            SqlDataReader dataReader = selectCommand.ExecuteReader();

            while (dataReader.Read())
            {
                dataItemList.Add(BuildDataObjectFromRawData(dataReader));
            }

            dataReader.Close();
            sqlConnection.Close();

            DataStatistics[Resources.STATUS_TOTAL] = dataItemList.Count;
            return dataItemList;
        }

        public IList<BusinessLogic.DataModel.HopInfo> GetByCriteria(Query query)
        {
            throw new NotSupportedException();
        }

        public BusinessLogic.DataModel.HopInfo GetData()
        {
            throw new NotSupportedException();
        }

        #endregion
                 
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();

        public Dictionary<string,int> GetDataStatistics()
        {
            return DataStatistics;
        }
        
        /// <summary>
        /// Builds the path from the identifier, appending "--&gt;" and each hop until a "00" hop or
        /// the end of the list. Example: identifier A1 with hops "05 0C 00" gives
        /// A1--&gt;05--&gt;0C and count 2.
        /// </summary>
        private BusinessLogic.DataModel.HopInfo BuildDataObjectFromRawData(IDataRecord rawData)
        {
            BusinessLogic.DataModel.HopInfo anItem = new BusinessLogic.DataModel.HopInfo();

            int count = 0;
            string path = (string)rawData["RWALID"];

            string[] hops = ((string)rawData["HOPS"]).Trim().Split(' ');
            for (int i = 0; i < hops.Length; i++ )
            {
                if (hops[i] == "00")
                {
                    break;
                }
                path = path + "-->" + hops[i];
                count++;
            }
            anItem.Path = path;
            anItem.Count = count;

            // Both thresholds are strict and read from settings for every row; with an error limit
            // of 5 and a warning limit of 3, a count of 4 is a warning and 6 is an error.
            if(count > Int32.Parse(Settings.Default.HighHop_ErrorCriteia))
            {
                anItem.Status = Resources.STATUS_ERROR;
            }
            else if( count > Int32.Parse(Settings.Default.HighHop_WarningCriteia))
            {
                anItem.Status = Resources.STATUS_WARNING;
            }
            else
            {
                anItem.Status = Resources.STATUS_OK;
            }
			
            return anItem;
        }

    }
}
