/*
 * Runs one SQL query for the node list, turns each row into a WPTNode and counts rows per status
 * string plus a total. GetAll and GetAllWithStat follow the same steps. Each clears the shared
 * DataStatistics dictionary, reads every row through BuildDataObjectFromRawData, which counts the
 * status, and then stores the row count under the total key. GetDataStatistics and the stat out
 * parameter hand back that same dictionary, so it always reflects the most recent load.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EvnoTec.DataAccess.Base;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.DataAccess.SQLServer
{
    class WPTNodeDataMapper : IDataMapper<WPTNode>
    {
        /// <summary>
        /// The first half lists every row of WPT_Nodes with its latest CreatedTime from the live
        /// and history tables combined. Status is Stranded when no data exists, Offline when
        /// DefectiveNodeFlag is 1, and OK otherwise. The second half adds originators that sent
        /// data in the last day but have no WPT_Nodes row, excluding originator 0, as
        /// Non-commissioned with type Unknown. Rows are sorted by the status text.
        /// </summary>
        private static readonly string selectCommandText = 
@"
            select  dbo.[udf_IntToHex](n.ID) as [NodeID], 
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
            UNION
            select  dbo.[udf_IntToHex](data.OrginatorId) as [NodeID], 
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
            where n.ID Is NULL and data.OrginatorID <> 0
            order by Status";

        public IList<WPTNode> GetAllWithStat(int interval, System.DateTime endTime, out System.Collections.Generic.Dictionary<string, int> stat)
        {
            throw new System.NotImplementedException();
        }

        public IList<WPTNode> GetAllWithStat(ref System.DateTime startTime, ref System.DateTime endTime, out System.Collections.Generic.Dictionary<string, int> stat)
        {
            throw new System.NotImplementedException();
        }
        public IList<WPTNode> GetAll(System.DateTime startTime, System.DateTime endTime)
        {
            throw new System.NotImplementedException();
        }
        public IList<WPTNode> GetAllWithStat(out Dictionary<string, int> stat)
        {
            DataStatistics.Clear();
            List<WPTNode> collection = new List<WPTNode>();
            SqlConnection connection = new SqlConnection(ProviderHelper.ConnectionString);
            connection.Open();
            SqlCommand command = new SqlCommand(selectCommandText, connection);
            // The timeout is in seconds, so the query may run for up to one hour.
            command.CommandTimeout = 3600;
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                collection.Add(BuildDataObjectFromRawData(reader));
            }
            reader.Close();
            connection.Close();
            // Set after the loop so the total is the number of rows actually read.
            DataStatistics[Properties.Resources.STATUS_TOTAL] = collection.Count;
            // This is the field's own instance, so the caller's dictionary is cleared and refilled
            // by the next load.
            stat = DataStatistics;
            return collection;
        }

        /// <summary>
        /// Holds the per-status counts and the total for the last load. BuildDataObjectFromRawData
        /// fills it, and both load methods clear it first.
        /// </summary>
        private Dictionary<string, int> DataStatistics = new Dictionary<string, int>();

        public IList<WPTNode> GetAll()
        {
            DataStatistics.Clear();
            List<WPTNode> collection = new List<WPTNode>();
            SqlConnection connection = new SqlConnection(ProviderHelper.ConnectionString);
            connection.Open();
            SqlCommand command = new SqlCommand(selectCommandText, connection);
            command.CommandTimeout = 3600;
            SqlDataReader reader = command.ExecuteReader();

            while (reader.Read())
            {
                collection.Add(BuildDataObjectFromRawData(reader));
            }
            reader.Close();
            connection.Close();
            // Same counting as GetAllWithStat, but the counts can only be read later through
            // GetDataStatistics.
            DataStatistics[Properties.Resources.STATUS_TOTAL] = collection.Count;
            return collection;
        }

        public IList<WPTNode> GetByCriteria(EvnoTec.DataAccess.Base.QueryModel.Query query)
        { 
            throw new System.NotImplementedException();
        }

        public WPTNode GetData()
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// Returns the live dictionary, not a snapshot, so its contents change with the next load.
        /// </summary>
        public Dictionary<string,int> GetDataStatistics()
        {
            return this.DataStatistics;
        }

        /// <summary>
        /// Maps one reader row to a WPTNode and adds one to the count for its status as a side
        /// effect.
        /// </summary>
        private WPTNode BuildDataObjectFromRawData(IDataRecord rawData)
        {
            WPTNode dataObject = new WPTNode();

            // NodeID is already a string, produced by the query's conversion function, so it is
            // cast directly and must not be null.
            dataObject.Id = (string)rawData["NodeID"];
            // X2 prints an integer as at least two uppercase hex digits, so a NetworkID of 10
            // becomes "0A" and 255 becomes "FF".
            dataObject.NetworkId = string.Format("{0:X2}",rawData["NetworkID"]);
            // Non-commissioned rows have no matching node, so their name and location come back as
            // DBNull and are stored as empty strings.
            dataObject.Name = rawData["NodeName"] is System.DBNull ? string.Empty : (string)rawData["NodeName"];
            dataObject.Location = rawData["Location"] is System.DBNull ? string.Empty : (string)rawData["Location"];
            // A null timestamp maps to DateTime.MinValue.
            dataObject.Timestamp = rawData["Timestamp"] is System.DBNull ? System.DateTime.MinValue : (System.DateTime)rawData["Timestamp"];
            dataObject.Type = rawData["Type"] is System.DBNull ? string.Empty : (string)rawData["Type"];
            dataObject.Status = rawData["Status"] is System.DBNull ? string.Empty : (string)rawData["Status"];
            // Stranded nodes get an empty type instead of the Deadband or Conventional value from
            // the query.
            if (dataObject.Status == Properties.Resources.STATUS_STRANDED)
            {
                dataObject.Type = string.Empty;
            }
            
            // The first row with a status starts its count at 1, and later rows add one. An empty
            // status is counted under its own empty-string key.
            if (!DataStatistics.ContainsKey(dataObject.Status))
            {
                DataStatistics[dataObject.Status] = 1;
            }
            else
            {
                DataStatistics[dataObject.Status] = DataStatistics[dataObject.Status] + 1;
            }
            return dataObject;
        }
    }
}
