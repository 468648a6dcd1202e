using System.Configuration;

namespace EvnoTec.DataAccess.SQLServer
{
    /// <summary>
    /// Gives the SQL Server provider its connection.
    /// </summary>
    public static class ProviderHelper
    {
        /// <summary>
        /// The name of the connection string of the SYRARO database in the application configuration.
        /// </summary>
        private const string CONNECTION_STRING_NAME = "SYRARO";

        /// <summary>
        /// The connection string of the SYRARO database.
        /// </summary>
        public static string ConnectionString
        {
            // Read from configuration on every access. If the "SYRARO" entry is missing, the
            // indexer returns null and this line throws NullReferenceException.
            get { return ConfigurationManager.ConnectionStrings[CONNECTION_STRING_NAME].ConnectionString; }
        }
    }
}
