// Stand-in for SMO's Microsoft.SqlServer.Management.Smo.PercentCompleteEventArgs and PercentCompleteEventHandler
// (Microsoft.SqlServer.SmoExtended): the progress of a backup or restore, from the server's "N percent processed."
using System.Data.SqlClient;
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public delegate void PercentCompleteEventHandler(object sender, PercentCompleteEventArgs e);

    /// <summary>
    /// A progress message of the server and the percentage it gives.
    /// </summary>
    public class PercentCompleteEventArgs : ServerMessageEventArgs
    {
        internal PercentCompleteEventArgs(SqlError sqlError, int percent)
            : base(sqlError)
        {
            Percent = percent;
        }

        public int Percent { get; private set; }
    }
}
