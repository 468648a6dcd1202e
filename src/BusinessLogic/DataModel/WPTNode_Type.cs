/*
 * Defines two WPTNode types, with Conventional as zero and so the default.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public enum WPTNode_Type
    {
        Conventional,
        Deadband
    }
}
