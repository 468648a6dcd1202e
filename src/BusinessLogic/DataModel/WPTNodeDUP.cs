/*
 * Subclass of WPTNode that adds nothing beyond an empty constructor.
 */
namespace EvnoTec.BusinessLogic.DataModel
{
    public class WPTNodeDUP : WPTNode
    {
        #region Constructors
        public WPTNodeDUP()
        {
        }

        #endregion

    }
}
