/*
 * Numbers the four installation tabs explicitly, from DB at 0 to DUP at 3.
 */
namespace EvnoTec.Presentation.Forms
{
    public enum Tab_Installation
    {
        DB = 0,
        WPT = 1,
        RWAL = 2,
        DUP = 3,
    }
}
