// Stand-in for SMO's Microsoft.SqlServer.Management.Smo.Server (Microsoft.SqlServer.Smo): the members
// Presentation/Logic/ActionViewPresenter.cs calls.
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// An instance of SQL Server, reached through its connection.
    /// </summary>
    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        internal ServerConnection ConnectionContext { get; private set; }

        /// <summary>
        /// Ends this program's sessions of the database: closes the idle connections of its SqlClient pools. The
        /// SQL Server stand-in's RESTORE DATABASE ends the remaining sessions of the database itself.
        /// </summary>
        public void KillAllProcesses(string databaseName)
        {
            // Ignores databaseName; SMO ends all of that database's sessions.
            SqlConnection.ClearAllPools();
        }
    }
}
