/*
 * Pairs a target object with the Create, Delete or Update action to perform on it, both fixed at
 * construction and exposed read-only.
 */
namespace EvnoTec.DataAccess.Base
{
    public class DataActions
    {
        public enum ActionType { Create, Delete, Update };

        private object target;
		private ActionType type;

        public DataActions(object target, ActionType type)
		{
			this.target = target;
            this.type = type;
		}

        public object Target
        {
			get { return target; }
		}

		public ActionType Type
        {
			get { return type; }
		}
    }
}
