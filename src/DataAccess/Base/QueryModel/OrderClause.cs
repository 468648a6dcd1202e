/*
 * Holds one immutable sort instruction for a query: the property name to order by and whether the
 * order is ascending or descending, both fixed at construction.
 */
namespace EvnoTec.DataAccess.Base.QueryModel
{
    public class OrderClause
    {
        private string propertyName;
        private OrderClauseCriteria criterion;

        public OrderClause(string propertyName, OrderClauseCriteria criteria)
        {
            this.propertyName = propertyName;
            this.criterion = criteria;
        }

        public string PropertyName
        {
            get { return propertyName; }
        }

        public OrderClauseCriteria Criterion
        {
            get { return criterion; }
        }

        public enum OrderClauseCriteria
        {
            Ascending,
            Descending
        }
    }
}
