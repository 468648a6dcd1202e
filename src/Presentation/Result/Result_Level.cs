/*
 * Defines three result levels, Main, Tab and Detail, with Main as zero and so the default.
 */
namespace EvnoTec.Presentation.Result
{
    public enum Result_Level
    {
        Main,
        Tab,
        Detail,
    }
}
