/*
 * Numbers the six main tab pages explicitly, from Installation at 0 to Wireless at 5.
 */
namespace EvnoTec.Presentation.Forms
{
    public enum Main_TabPages
    {
        Installation = 0,
        Server = 1,
        System = 2,
        HVAC = 3,
        Action = 4,
        Wireless = 5,
    }
}
