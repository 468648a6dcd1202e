// Stand-in for SMO's Microsoft.SqlServer.Management.Smo.BackupRestoreBase (Microsoft.SqlServer.SmoExtended): what
// Backup and Restore share. The statement goes to the server through System.Data.SqlClient; the server reports
// progress ("N percent processed.") and completion as INFO messages.
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    /// <summary>
    /// A backup or restore of a database to or from devices.
    /// </summary>
    public abstract class BackupRestoreBase
    {
        private static readonly Regex PercentMessage =
            new Regex(@"^\s*(\d+) percent processed", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        protected BackupRestoreBase()
        {
            Devices = new BackupDeviceList();
        }

        /// <summary>Name of the database.</summary>
        public string Database { get; set; }

        /// <summary>The backup devices written or read.</summary>
        public BackupDeviceList Devices { get; private set; }

        /// <summary>Raised for each "N percent processed." message of the server.</summary>
        public event PercentCompleteEventHandler PercentComplete;

        /// <summary>Raised when the statement has finished, with the server's last other message.</summary>
        public event ServerMessageEventHandler Complete;

        /// <summary>
        /// The devices as the FROM/TO list of BACKUP and RESTORE: DISK = N'path', ...
        /// </summary>
        internal string DeviceList()
        {
            if (Devices.Count == 0)
            {
                throw new InvalidOperationException("No backup device is set.");
            }
            string[] items = new string[Devices.Count];
            for (int i = 0; i < items.Length; i++)
            {
                items[i] = "DISK = N'" + Devices[i].Name.Replace("'", "''") + "'";
            }
            return string.Join(", ", items);
        }

        /// <summary>
        /// The database name as a T-SQL identifier.
        /// </summary>
        internal string QuotedDatabase()
        {
            return "[" + Database.Replace("]", "]]") + "]";
        }

        /// <summary>
        /// Sends the statement on the server's connection and raises PercentComplete and Complete from the INFO
        /// messages that come back. A server error is thrown as SqlException.
        /// </summary>
        internal void Execute(Server server, string statement)
        {
            SqlConnection connection = server.ConnectionContext.Connect();
            SqlError lastMessage = null;
            SqlInfoMessageEventHandler onMessage = delegate(object sender, SqlInfoMessageEventArgs e)
            {
                foreach (SqlError message in e.Errors)
                {
                    Match percent = PercentMessage.Match(message.Message);
                    if (percent.Success)
                    {
                        PercentCompleteEventHandler handler = PercentComplete;
                        if (handler != null)
                        {
                            int value = int.Parse(percent.Groups[1].Value, CultureInfo.InvariantCulture);
                            handler(this, new PercentCompleteEventArgs(message, value));
                        }
                    }
                    else
                    {
                        lastMessage = message;
                    }
                }
            };

            connection.FireInfoMessageEventOnUserErrors = false;
            connection.InfoMessage += onMessage;
            try
            {
                using (SqlCommand command = new SqlCommand(statement, connection))
                {
                    command.CommandTimeout = ServerConnection.StatementTimeout;
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                connection.InfoMessage -= onMessage;
            }

            ServerMessageEventHandler complete = Complete;
            if (lastMessage != null && complete != null)
            {
                complete(this, new ServerMessageEventArgs(lastMessage));
            }
        }
    }
}
