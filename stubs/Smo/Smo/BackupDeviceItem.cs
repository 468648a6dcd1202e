// Stand-in for SMO's Microsoft.SqlServer.Management.Smo.BackupDeviceItem, BackupDeviceList (SmoExtended) and
// DeviceType (Smo): the backup file of ActionViewPresenter's backup and restore.
using System.Collections.Generic;

namespace Microsoft.SqlServer.Management.Smo
{
    public enum DeviceType
    {
        File = 2
    }

    /// <summary>
    /// A backup device: a file on the server, by its path.
    /// </summary>
    public class BackupDeviceItem
    {
        public BackupDeviceItem(string name, DeviceType deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; private set; }

        public DeviceType DeviceType { get; private set; }
    }

    /// <summary>
    /// The devices of a backup or restore.
    /// </summary>
    public class BackupDeviceList : List<BackupDeviceItem>
    {
    }
}
