/*
 * Defines five overall task states, with OK as zero and so the default.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public enum Task_Status_Overall
    {
        OK,
        NotRunYet,
        DidNotRun,
        Failed,
        IncorrectAuthority
    }
}
