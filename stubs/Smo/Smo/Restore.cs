// Stand-in for SMO's Microsoft.SqlServer.Management.Smo.Restore and RestoreActionType
// (Microsoft.SqlServer.SmoExtended): a database restore as ActionViewPresenter.RestoreDB makes it, sent as
// RESTORE DATABASE.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum RestoreActionType
    {
        Database = 0
    }

    /// <summary>
    /// A restore of a database from backup devices.
    /// </summary>
    public class Restore : BackupRestoreBase
    {
        public RestoreActionType Action { get; set; }

        /// <summary>True to restore over an existing database (WITH REPLACE).</summary>
        public bool ReplaceDatabase { get; set; }

        /// <summary>True to leave the database restoring (WITH NORECOVERY); false recovers it, the default.</summary>
        public bool NoRecovery { get; set; }

        /// <summary>
        /// Runs RESTORE DATABASE [Database] FROM DISK = N'...' on the server.
        /// </summary>
        public void SqlRestore(Server srv)
        {
            List<string> options = new List<string>();
            if (ReplaceDatabase)
            {
                options.Add("REPLACE");
            }
            if (NoRecovery)
            {
                options.Add("NORECOVERY");
            }

            string statement = "RESTORE DATABASE " + QuotedDatabase() + " FROM " + DeviceList();
            if (options.Count > 0)
            {
                statement += " WITH " + string.Join(", ", options);
            }
            Execute(srv, statement);
        }
    }
}
