/*
 * Wraps the site database for the upload client. Each method builds a fresh Database from the
 * default configured connection through DatabaseFactory, runs one stored procedure or SQL string,
 * and returns a DataSet, a flag or an ID. No state is kept between calls, so the methods can be
 * called in any order. Write methods pass through executeNonQuery, which turns the affected-row
 * count into a bool. The two maintenance procedures instead report failure through an output
 * message that is rethrown as an exception.
 */
using System;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace WPT_WebServiceClient
{
    /// <summary>
    /// Has no fields, and every call creates its own database object, so one instance can be shared
    /// or recreated freely.
    /// </summary>
    class DBComponent
    {
        #region GetData
        /// <summary>
        /// @Description: This function essentially calls the stored procedure to
        /// query data and return the result set in the form of data set.
        /// </summary>
        /// <returns>Data Set.</returns>
        public DataSet GetDataForServerUpload()
        {
            Database db = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("[usp_GetDataForServerUpload]");
            // The procedure's result sets come back with default names, so they are renamed below
            // and callers can look tables up by name instead of index.
            DataSet ds = db.ExecuteDataSet(dbCommand);
            // Tables are named by position, so the procedure must return at least ten result sets
            // in exactly this order. Fewer makes Tables[i] throw, and a reordered result gets the
            // wrong names.
            ds.Tables[0].TableName = "WPT_SiteSettings";
            ds.Tables[1].TableName = "WPT_Nodes";
            ds.Tables[2].TableName = "WPT_FwdChannelData";
            ds.Tables[3].TableName = "WPT_BwdChannelData";
            ds.Tables[4].TableName = "WPT_NodeCurrentSetPoint";
            ds.Tables[5].TableName = "tmpWPT_NodeMonitor";
            ds.Tables[6].TableName = "LastUploadedDate";
            ds.Tables[7].TableName = "WPT_FwdChannelRawData";
            ds.Tables[8].TableName = "WPT_Repeaters";
            ds.Tables[9].TableName = "WPT_FCDNetworkStatus";
            return ds;
        }

        /// <summary>
        /// function to update the Last uploaded Date and time to server.
        /// </summary>
        /// <param name="LastUploadedTime"></param>
        /// <returns></returns>
        public bool UpdateLastUploadedTime(string LastUploadedTime)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // With no WHERE clause, every row of WPT_SiteSettings is set to the same timestamp
            // string.
            string sQuery = "Update WPT_SiteSettings SET LastUploadedTime=@LastUploadedTime";
            System.Data.Common.DbCommand dbCommand = db.GetSqlStringCommand(sQuery);
            // A null argument is stored as an empty string rather than DBNull.
            db.AddInParameter(dbCommand, "@LastUploadedTime", DbType.String, LastUploadedTime ?? string.Empty);
            // Returns false when the table has no rows, since then nothing is affected.
            return executeNonQuery(db, dbCommand);
        }

        public bool DeleteSite()
        {
            Database db = DatabaseFactory.CreateDatabase();
            // Removes every row of the table, not one site, and yields false if the table is
            // already empty.
            string sQuery = string.Format("DELETE FROM WPT_SiteSettings");
            System.Data.Common.DbCommand dbCommand = db.GetSqlStringCommand(sQuery);
            return executeNonQuery(db, dbCommand);
        }

        public bool CreateSite(int SiteID)
        {
            Database db = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("[usp_AddSiteSettings]");
            db.AddInParameter(dbCommand, "@p_SiteID", DbType.Int32, SiteID);

            return executeNonQuery(db, dbCommand);
        }

        /// <summary>
        /// Returns the ID of the first row the query yields, or 0 when there are no rows or that ID
        /// is null. For example, a single row with ID 42 gives 42.
        /// </summary>
        public int IsSiteExist()
        {
            // Construct Database object using the default database service.
            Database db = DatabaseFactory.CreateDatabase();
            // build SQL query string
            string sQuery = string.Format("SELECT ID FROM WPT_SiteSettings");
            System.Data.Common.DbCommand dbCommand = db.GetSqlStringCommand(sQuery);
            DataSet ds = db.ExecuteDataSet(dbCommand);
            int iRowCount = 0;
            if (ds.Tables[0].Rows.Count > 0)
                if (ds.Tables[0].Rows[0].IsNull("ID") == false)
                {
                    // Parsing the text form throws if the column holds something that is not an
                    // integer.
                    iRowCount = int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
                }
            return iRowCount;
        }
        /// <summary>
        /// BwdChannelData - Updates the AckRcvd flag 
        /// It will set the flag to 1 after processing the BwdChannelData for a node
        /// </summary>
        /// <param name="BwdChannelDataID"></param>
        /// <param name="RawDataID"></param>
        /// <returns></returns>
        public bool UpdateBwdChannelData(int BwdChannelDataID, int RawDataID)
        {
            Database db = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("usp_UpdateBwdChannelAckStatus");
            db.AddInParameter(dbCommand, "@BwdChannelDataID", DbType.Int32, BwdChannelDataID);
            db.AddInParameter(dbCommand, "@RawDataID", DbType.Int32, RawDataID);

            return executeNonQuery(db, dbCommand);
        }

        public DataSet GetFwdChannelData()
        {
            Database db = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("usp_GetFwdChannelData");
            // The DataSet is returned as filled, so its tables keep the default names Table,
            // Table1 and so on.
            return db.ExecuteDataSet(dbCommand);
        }

        public bool InsertFwdChanneldata(FwdChannelData objFwdChannelData)
        {
            Database db = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("[usp_InsertFwdChannelData]");

            db.AddInParameter(dbCommand, "@RawDataID", DbType.Int32, objFwdChannelData.RawDataID);
            // NetworkID, HopCount, MsgType and SeqNumber are int fields sent as Int16 parameters,
            // so their values must fit in a short for the conversion to succeed.
            db.AddInParameter(dbCommand, "@NetworkId", DbType.Int16, objFwdChannelData.NetworkID);
            db.AddInParameter(dbCommand, "@HopCount", DbType.Int16, objFwdChannelData.HopCount);
            db.AddInParameter(dbCommand, "@MessageType", DbType.Int16, objFwdChannelData.MsgType);
            db.AddInParameter(dbCommand, "@SequenceNumber", DbType.Int16, objFwdChannelData.SeqNumber);
            // NodeID is passed as the message originator.
            db.AddInParameter(dbCommand, "@OrginatorId", DbType.Int32, objFwdChannelData.NodeID);

            db.AddInParameter(dbCommand, "@AmbientTemp", DbType.Int16, objFwdChannelData.AmbTemp);
            db.AddInParameter(dbCommand, "@SetTemp", DbType.Int16, objFwdChannelData.SetTemp);
            db.AddInParameter(dbCommand, "@Pressure", DbType.Int16, objFwdChannelData.Pressure);
            db.AddInParameter(dbCommand, "@BatteryStatus", DbType.Int16, objFwdChannelData.BatteryStatus);
            db.AddInParameter(dbCommand, "@PrimaryPathNA", DbType.Int16, objFwdChannelData.PrimaryPathFailed);
            db.AddInParameter(dbCommand, "@SecondaryPathNA", DbType.Int16, objFwdChannelData.NoSecondaryPath);
            db.AddInParameter(dbCommand, "@ManualSetPointFlag", DbType.Int16, objFwdChannelData.ManualSetPointFlag);
            db.AddInParameter(dbCommand, "@OverrideHours", DbType.Int16, objFwdChannelData.OverrideHrs);
            db.AddInParameter(dbCommand, "@OverrideFlag", DbType.Int16, objFwdChannelData.OverrideFlag);
            db.AddInParameter(dbCommand, "@RoutingInfo", DbType.String, objFwdChannelData.RoutingInfo);

            return executeNonQuery(db, dbCommand);
        }

        public bool InsertDiagnosticData(DiagnosticData objDiagnosticData)
        {
            Database db = DatabaseFactory.CreateDatabase();
            // Sends the alarm record to the update procedure; the result is true when at least one
            // row is affected.
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("[usp_UpdateDiagnosticData]");

            db.AddInParameter(dbCommand, "@NodeID", DbType.Int32, objDiagnosticData.NodeID);
            db.AddInParameter(dbCommand, "@NetworkId", DbType.Int16, objDiagnosticData.NetworkID);
            db.AddInParameter(dbCommand, "@AlarmTypeID", DbType.Int16, objDiagnosticData.AlarmTypeID);
            db.AddInParameter(dbCommand, "@AlarmValue", DbType.Int16, objDiagnosticData.AlarmValue);
            db.AddInParameter(dbCommand, "@FwdChannelDataID", DbType.Int32, objDiagnosticData.FwdChannelDataID);
            db.AddInParameter(dbCommand, "@AlarmDescription", DbType.String, objDiagnosticData.AlarmDesc);
            db.AddInParameter(dbCommand, "@WaitCycle", DbType.Int16, objDiagnosticData.WaitCycle);
            db.AddInParameter(dbCommand, "@UpdateFlag", DbType.Int16, objDiagnosticData.UpdateFlag);

            return executeNonQuery(db, dbCommand);
        }

        /// <summary>
        /// In a site, if any node is disconnected regularly sends the alarming message 
        /// to central server based on the timestamp ( intWaitInterval is Value set is acceptable)
        /// Here this function updates the site node status as disconnected to central server
        /// for alarming purpose.
        /// </summary>
        /// <param name="intWaitInterval"></param>
        /// <returns></returns>
        public bool FindAndUpdateDefectiveNode(int intWaitInterval)
        {
            Database db = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("[usp_FindAndUpdateDefectiveNode]");
            db.AddInParameter(dbCommand, "@p_WaitInterval", DbType.Int32, intWaitInterval);
            // This 300-character output parameter carries the procedure's error text back to the
            // caller.
            db.AddOutParameter(dbCommand, "@p_ErrorMsg", DbType.String, 300);

            // The row count is ignored here, and success is judged only from the output message.
            executeNonQuery(db, dbCommand);
            // DBNull.ToString() also gives an empty string, so a message left unset counts as
            // success. Any other text is thrown as an Exception, so this method never returns
            // false.
            if (dbCommand.Parameters["@p_ErrorMsg"].Value.ToString() == "")
            {
                return true;
            }
            else
            {
                throw new Exception(dbCommand.Parameters["@p_ErrorMsg"].Value.ToString());
            }
        }

        public bool ExecuteToD()
        {
            Database db = DatabaseFactory.CreateDatabase();
            System.Data.Common.DbCommand dbCommand = db.GetStoredProcCommand("[usp_ToD]");
            // Same contract as FindAndUpdateDefectiveNode, but with no input parameter: true on an
            // empty message, an exception otherwise.
            db.AddOutParameter(dbCommand, "@p_ErrorMsg", DbType.String, 300);

            executeNonQuery(db, dbCommand);
            if (dbCommand.Parameters["@p_ErrorMsg"].Value.ToString() == "")
            {
                return true;
            }
            else
            {
                throw new Exception(dbCommand.Parameters["@p_ErrorMsg"].Value.ToString());
            }
        }
        #endregion

        #region Common Function
        private bool executeNonQuery(Database db, System.Data.Common.DbCommand dbcommand)
        {
            // ExecuteNonQuery reports the affected rows. Zero, or -1 when the statement reports no
            // count, maps to false, so callers get false rather than an exception when nothing
            // matched.
            int iRowsAffected = db.ExecuteNonQuery(dbcommand);
            if (iRowsAffected > 0)
                return true;
            else
                return false;
        }
        #endregion
    }
}
