namespace EvnoTec.DataAccess.Base.QueryModel
{
    /// <summary>
    /// Query object passed to <see cref="IDataMapper{T}.GetByCriteria"/>.
    /// </summary>
    public class Query
    {
    }
}
