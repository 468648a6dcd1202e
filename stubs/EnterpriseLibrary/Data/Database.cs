// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Data.Database: the members that
// WPT_WebServiceClient/DBComponent.cs calls, run on SQL Server through System.Data.SqlClient.
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// A SQL Server database: builds commands and runs each one on a connection of its own.
    /// </summary>
    public class Database
    {
        private readonly string connectionString;

        internal Database(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>
        /// A command that calls the stored procedure of that name.
        /// </summary>
        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            SqlCommand command = new SqlCommand(storedProcedureName);
            command.CommandType = CommandType.StoredProcedure;
            return command;
        }

        /// <summary>
        /// A command that runs the T-SQL text.
        /// </summary>
        public DbCommand GetSqlStringCommand(string query)
        {
            SqlCommand command = new SqlCommand(query);
            command.CommandType = CommandType.Text;
            return command;
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            AddParameter(command, name, dbType, 0, ParameterDirection.Input, value);
        }

        public void AddOutParameter(DbCommand command, string name, DbType dbType, int size)
        {
            AddParameter(command, name, dbType, size, ParameterDirection.Output, DBNull.Value);
        }

        /// <summary>
        /// Runs the command and returns its result sets, one table each (Table, Table1, ...).
        /// </summary>
        public DataSet ExecuteDataSet(DbCommand command)
        {
            DataSet dataSet = new DataSet();
            using (OpenConnection(command))
            using (SqlDataAdapter adapter = new SqlDataAdapter((SqlCommand)command))
            {
                adapter.Fill(dataSet);
            }
            return dataSet;
        }

        /// <summary>
        /// Runs the command and returns the number of rows it affected; output parameters hold their values afterwards.
        /// </summary>
        public int ExecuteNonQuery(DbCommand command)
        {
            using (OpenConnection(command))
            {
                return command.ExecuteNonQuery();
            }
        }

        private static void AddParameter(DbCommand command, string name, DbType dbType, int size,
            ParameterDirection direction, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Size = size;
            parameter.Direction = direction;
            parameter.Value = value ?? DBNull.Value;
            command.Parameters.Add(parameter);
        }

        private SqlConnection OpenConnection(DbCommand command)
        {
            SqlConnection connection = new SqlConnection(connectionString);
            connection.Open();
            command.Connection = connection;
            return connection;
        }
    }
}
