/*
 * Defines four RWAL status values, with OK as zero and so the default.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public enum RWAL_Status
    {
        OK,
        Non_Commissioned,
        Stranded,
        Offline
    }
}
