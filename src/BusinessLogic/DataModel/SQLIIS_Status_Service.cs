/*
 * Two-state status for a SQLIIS service: running or not running.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public enum SQLIIS_Status_Service
    {
        Running,
        NotRunning
    }
}
