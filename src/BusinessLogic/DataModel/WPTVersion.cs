namespace EvnoTec.BusinessLogic.DataModel
{
    /// <summary>
    /// WPTVersion class is a subclass of DeviceVersion
    /// </summary>
    public class WPTVersion : DeviceVersion
    {
    }

    /// <summary>
    /// RWALVersion class is a subclass of DeviceVersion.
    /// </summary>
    public class RWALVersion : DeviceVersion 
    {

    }
}
