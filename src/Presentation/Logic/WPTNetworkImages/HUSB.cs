/*
 * Marks the root device of a network; adds nothing to NWDevice.
 */
namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    public class HUSB : NWDevice
    {
    }
}
