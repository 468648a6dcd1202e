/*
 * Numbers the four server tabs explicitly, from Service at 0 to Connection at 3.
 */
namespace EvnoTec.Presentation.Forms
{
    public enum Tab_Server
    {
        Service = 0,
        Task = 1,
        SQLIIS = 2,
        Connection = 3,
    }
}
