/*
 * Reads the site identity and last upload time. GetData runs one query on a connection from
 * ProviderHelper, takes the first site settings row and passes it to BuildDataObjectFromRawData.
 * That method copies the three columns into a MainInfo and replaces null values.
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
    internal class MainInfoMapper : IDataMapper<MainInfo>
    {
        /// <summary>
        /// TOP 1 with ORDER BY ID picks the settings row with the lowest ID when several rows
        /// exist.
        /// </summary>
        private static readonly string selectCommandText = @"
        select TOP 1 ID as SiteID, SiteName, LastUploadedTime from WPT_SiteSettings order by ID
        ";

        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();

        #region IDataMapper<MainInfo> members

        #region Unsupported Methods
        public IList<MainInfo> GetAll()
        {
            throw new NotImplementedException();
        }

        public IList<MainInfo> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public IList<MainInfo> GetByCriteria(Query query)
        {
            throw new NotImplementedException();
        }

        public IList<MainInfo> GetAllWithStat(out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<MainInfo> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<MainInfo> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Get the site id, site name and last upload time from the site settings.
        /// The default MainInfo (site id 0) is returned when the site has no settings.
        /// </summary>
        public MainInfo GetData()
        {
            MainInfo mainInfo = new MainInfo();

            using (SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                dbConnection.Open();

                // No CommandTimeout is set, so the SqlCommand default of 30 seconds applies.
                SqlCommand dbCommand = new SqlCommand(selectCommandText, dbConnection);

                using (SqlDataReader reader = dbCommand.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        BuildDataObjectFromRawData(reader, mainInfo);
                    }
                }
            }

            return mainInfo;
        }

        /// <summary>
        /// Returns the same dictionary on each call. Nothing in this mapper adds entries, so it
        /// stays empty.
        /// </summary>
        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fill the main information from the given raw data record.
        /// </summary>
        private void BuildDataObjectFromRawData(IDataRecord rawData, MainInfo mainInfo)
        {
            // The (int) unboxing needs the column to come back as exactly an int; a null or
            // another numeric type throws InvalidCastException.
            mainInfo.SiteID = (int)rawData["SiteID"];
            // A null site name becomes empty text and a null upload time becomes
            // DateTime.MinValue, so callers never see DBNull here.
            mainInfo.SiteName = rawData["SiteName"] == DBNull.Value ? string.Empty : (string)rawData["SiteName"];
            mainInfo.LastUploadedTime = rawData["LastUploadedTime"] == DBNull.Value ? DateTime.MinValue : (DateTime)rawData["LastUploadedTime"];
        }
        #endregion
    }
}
