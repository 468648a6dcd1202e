/*
 * Defines four WPTNode status values, with OK as zero and so the default.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public enum WPTNode_Status
    {
        OK,
        Non_Commissioned,
        Stranded,
        Offline
    }
}
