/*
 * Reads SQL Server and database size facts into a DBInfo. GetData opens a connection from
 * ProviderHelper and runs one query that returns the edition, the product version, the data file
 * size in MB, and the oldest and newest CreatedTime across the live and history forward-channel
 * tables. BuildDataObjectFromRawData then maps the columns and derives the maximum size text and
 * the used percentage from the edition and version.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.DataAccess.Base;
using EvnoTec.DataAccess.Base.QueryModel;

namespace EvnoTec.DataAccess.SQLServer
{
    internal class DBInfoMapper : IDataMapper<DBInfo>
    {
        /// <summary>
        /// SUM(size) counts the 8 KB pages of the rows data files (type 0), and times 8 over 1024
        /// gives whole MB with integer truncation, e.g. 1280 pages become 10 MB. An aggregate
        /// without GROUP BY returns one row even when both tables are empty, with null times.
        /// </summary>
        private static readonly string selectCommandText = @"
        select CAST(SERVERPROPERTY('Edition') AS nvarchar(128)) as Edition,
            CAST(SERVERPROPERTY('ProductVersion') AS nvarchar(128)) as Version,
            (select SUM(size) * 8 / 1024 from sys.database_files where type = 0) as CurrentSize,
            MIN(CreatedTime) as MinTime, MAX(CreatedTime) as MaxTime from
            (
                select CreatedTime from WPT_FwdChannelRawData
                UNION ALL
                select CreatedTime from WPT_FCRDataHistory
            ) d
        ";

        // Maximum database size in GB of the size limited (Express) editions: 4 GB before SQL Server 2008 R2 (10.50), 10 GB since.
        private const decimal EXPRESS_MAX_SIZE_GB_OLD = 4;
        private const decimal EXPRESS_MAX_SIZE_GB = 10;
        private const decimal EXPRESS_LARGE_SIZE_VERSION = 10.5m;

        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();

        #region IDataMapper<DBInfo> members

        #region Unsupported Methods
        public IList<DBInfo> GetAll()
        {
            throw new NotImplementedException();
        }

        public IList<DBInfo> GetAll(DateTime startTime, DateTime endTime)
        {
            throw new NotImplementedException();
        }

        public IList<DBInfo> GetByCriteria(Query query)
        {
            throw new NotImplementedException();
        }

        public IList<DBInfo> GetAllWithStat(out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<DBInfo> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }

        public IList<DBInfo> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat)
        {
            throw new NotImplementedException();
        }
        #endregion

        /// <summary>
        /// Get the SQL Server edition and version, the database size and the time range of the data.
        /// </summary>
        public DBInfo GetData()
        {
            DBInfo dbInfo = new DBInfo();

            using (SqlConnection dbConnection = new SqlConnection(ProviderHelper.ConnectionString))
            {
                dbConnection.Open();

                SqlCommand dbCommand = new SqlCommand(selectCommandText, dbConnection);
                // The timeout is in seconds, so the query may run for up to an hour.
                dbCommand.CommandTimeout = 3600;

                using (SqlDataReader reader = dbCommand.ExecuteReader())
                {
                    // Without a row, the caller gets a DBInfo with default values: null strings
                    // and zero sizes.
                    if (reader.Read())
                    {
                        BuildDataObjectFromRawData(reader, dbInfo);
                    }
                }
            }

            return dbInfo;
        }

        public Dictionary<string, int> GetDataStatistics()
        {
            return DataStatistics;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Fill the database information from the given raw data record.
        /// </summary>
        private void BuildDataObjectFromRawData(IDataRecord rawData, DBInfo dbInfo)
        {
            dbInfo.Edition = (string)rawData["Edition"];
            dbInfo.Version = (string)rawData["Version"];
            dbInfo.CurrentSize = Convert.ToDecimal(rawData["CurrentSize"]);
            // Null times, as when both tables are empty, become DateTime.MinValue.
            dbInfo.MinTime = rawData["MinTime"] == DBNull.Value ? DateTime.MinValue : (DateTime)rawData["MinTime"];
            dbInfo.MaxTime = rawData["MaxTime"] == DBNull.Value ? DateTime.MinValue : (DateTime)rawData["MaxTime"];

            // Contains is a case-sensitive ordinal match, and any edition without this text takes
            // the unlimited branch.
            if (dbInfo.Edition.Contains("Express"))
            {
                string[] versionParts = dbInfo.Version.Split('.');
                // Only the first two version parts are used, and the invariant culture keeps the
                // dot as the decimal separator under any locale. "10.50.1600.1" gives 10.50, which
                // reaches the threshold and selects 10 GB; "10.0.5500.0" gives 10.0 and selects 4
                // GB. A version with fewer than two parts throws IndexOutOfRangeException.
                decimal majorMinor = decimal.Parse(versionParts[0] + "." + versionParts[1], CultureInfo.InvariantCulture);
                decimal maxSizeGB = majorMinor >= EXPRESS_LARGE_SIZE_VERSION ? EXPRESS_MAX_SIZE_GB : EXPRESS_MAX_SIZE_GB_OLD;

                dbInfo.MaxSizeStringInGB = maxSizeGB.ToString() + " GB";
                // CurrentSize is in MB, so the limit is converted to MB: 2048 MB against a 10 GB
                // limit gives 2048 * 100 / 10240 = 20 percent.
                dbInfo.SizePercent = dbInfo.CurrentSize * 100 / (maxSizeGB * 1024);
            }
            else
            {
                // The other editions do not limit the database size
                dbInfo.MaxSizeStringInGB = Properties.Resources.STATUS_NOT_AVAILABLE;
                // Here zero percent means no size limit, not an empty database.
                dbInfo.SizePercent = 0;
            }
        }
        #endregion
    }
}
