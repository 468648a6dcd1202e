/*
 * Logical operator, And or Or, for combining query criteria.
 */
namespace EvnoTec.DataAccess.Base.QueryModel
{
    public enum QueryOperator
    {
        And,
        Or
    }
}
