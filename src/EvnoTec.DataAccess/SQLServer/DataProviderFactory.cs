using EvnoTec.DataAccess.Base;

namespace EvnoTec.DataAccess.SQLServer
{
    /// <summary>
    /// Dataprovider factory for SQL SERVER
    /// </summary>
    public sealed class DataProviderFactory : IDataProviderFactory
    {
        /// <summary>
        /// Get data context.
        /// </summary>
        /// <returns></returns>
        public IDataContext GetDataContext()
        {
            return new SqlServerDataContext();
        }
    }
}
