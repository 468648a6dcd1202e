/*
 * Defines four last-run task states, with Success as zero and so the default.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public enum Task_Status_LastRun
    {
        Success,
        Failed,
        NeverRun,
        Check
    }
}
