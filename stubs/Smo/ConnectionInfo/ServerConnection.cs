// Stand-in for SMO's Microsoft.SqlServer.Management.Common.ServerConnection (Microsoft.SqlServer.ConnectionInfo): the
// members Presentation/Logic/ActionViewPresenter.cs calls; the connection is a System.Data.SqlClient one.
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Microsoft.SqlServer.Smo")]

namespace Microsoft.SqlServer.Management.Common
{
    /// <summary>
    /// A connection to an instance of SQL Server, opened when a statement is sent and closed by Disconnect().
    /// </summary>
    public class ServerConnection
    {
        // SMO's default ServerConnection.StatementTimeout, in seconds.
        internal const int StatementTimeout = 600;

        private readonly string serverInstance;
        private readonly string login;
        private readonly string password;
        private SqlConnection connection;

        /// <summary>
        /// A connection to the instance (a SqlClient data source) with a SQL Server login.
        /// </summary>
        public ServerConnection(string serverInstance, string login, string password)
        {
            this.serverInstance = serverInstance;
            this.login = login;
            this.password = password;
        }

        /// <summary>
        /// True to log in with Windows authentication instead of the login and password.
        /// </summary>
        public bool LoginSecure { get; set; }

        /// <summary>
        /// Closes the connection.
        /// </summary>
        public void Disconnect()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        /// <summary>
        /// The open connection to the instance (unpooled, in the login's default database).
        /// </summary>
        internal SqlConnection Connect()
        {
            if (connection == null)
            {
                SqlConnectionStringBuilder csb = new SqlConnectionStringBuilder();
                csb.DataSource = serverInstance;
                if (LoginSecure)
                {
                    csb.IntegratedSecurity = true;
                }
                else
                {
                    csb.UserID = login;
                    csb.Password = password;
                }
                csb.Pooling = false;
                connection = new SqlConnection(csb.ConnectionString);
                connection.Open();
            }
            return connection;
        }
    }
}
