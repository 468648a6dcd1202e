// Stand-in for SMO's Microsoft.SqlServer.Management.Common.ServerMessageEventArgs and ServerMessageEventHandler
// (Microsoft.SqlServer.ConnectionInfo): a message the server sent, as ActionViewPresenter's Complete handler reads it.
using System;
using System.Data.SqlClient;

namespace Microsoft.SqlServer.Management.Common
{
    public delegate void ServerMessageEventHandler(object sender, ServerMessageEventArgs e);

    /// <summary>
    /// A message from the server (an INFO message of System.Data.SqlClient).
    /// </summary>
    public class ServerMessageEventArgs : EventArgs
    {
        public ServerMessageEventArgs(SqlError sqlError)
        {
            Error = sqlError;
        }

        public SqlError Error { get; private set; }
    }
}
