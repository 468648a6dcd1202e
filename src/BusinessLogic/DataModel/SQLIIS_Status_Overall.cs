/*
 * Overall status values for SQLIIS checks: OK, needs attention, not running, or unknown.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public enum SQLIIS_Status_Overall
    {
        OK,
        NeedAttention,
        NotRunning,
        UNKNOWN
    }
}
