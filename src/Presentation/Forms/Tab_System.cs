/*
 * Numbers the six system tabs explicitly, from HOP at 0 to FW at 5.
 */
namespace EvnoTec.Presentation.Forms
{
    public enum Tab_System
    {
        HOP = 0,
        Failed = 1,
        WPT = 2,
        RSSI = 3,
        SW = 4,
        FW = 5,
    }
}
