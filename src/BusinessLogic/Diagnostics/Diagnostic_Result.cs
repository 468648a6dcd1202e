/*
 * Defines five diagnostic outcomes, from OK (zero, the default) through Ignore.
 */
namespace EvnoTec.BusinessLogic.Diagnostics
{
    public enum Diagnostic_Result
    {
        OK,
        Warning,
        Error,
        NotRun,
        Ignore
    }
}
