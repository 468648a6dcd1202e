// Stand-in for SMO's Microsoft.SqlServer.Management.Smo.Backup and BackupActionType (Microsoft.SqlServer.SmoExtended):
// a full database backup as ActionViewPresenter.BackupDB makes it, sent as BACKUP DATABASE.
namespace Microsoft.SqlServer.Management.Smo
{
    public enum BackupActionType
    {
        Database = 0
    }

    /// <summary>
    /// A backup of a database to backup devices.
    /// </summary>
    public class Backup : BackupRestoreBase
    {
        public BackupActionType Action { get; set; }

        /// <summary>True to overwrite the backup sets on the devices (WITH INIT).</summary>
        public bool Initialize { get; set; }

        /// <summary>
        /// Runs BACKUP DATABASE [Database] TO DISK = N'...' on the server.
        /// </summary>
        public void SqlBackup(Server srv)
        {
            string statement = "BACKUP DATABASE " + QuotedDatabase() + " TO " + DeviceList();
            if (Initialize)
            {
                statement += " WITH INIT";
            }
            Execute(srv, statement);
        }
    }
}
