/*
 * Defines four diagnostic run states, with NeverRun as zero, so an unset value reads NeverRun.
 */
namespace EvnoTec.BusinessLogic.Diagnostics
{  
    public enum Diagnostic_Run_Status
    {
        NeverRun,
        Load,
        Demo,
        AlreadyRun,
    }

}
