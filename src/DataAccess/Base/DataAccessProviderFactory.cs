using EvnoTec.DataAccess.SQLServer;

namespace EvnoTec.DataAccess.Base
{
    /// <summary>
    /// Dataprovider factory for SQL SERVER
    /// </summary>
    public sealed class DataAccessProviderFactory : IDataProviderFactory
    {
        /// <summary>
        /// Get data context.
        /// </summary>
        /// <returns></returns>
        public IDataContext GetDataContext()
        {
            // Each call creates a new context that the caller owns and must dispose.
            return new SqlServerDataContext();
        }
    }
}
