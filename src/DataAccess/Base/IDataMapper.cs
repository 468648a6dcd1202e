using System;
using System.Collections.Generic;
using EvnoTec.DataAccess.Base.QueryModel;


namespace EvnoTec.DataAccess.Base
{
    /// <summary>
    /// Instances of DataRetriever classes are responsible for preparing the data model.
    /// </summary>
    public interface IDataMapper<T>
    {
        /// <summary>
        /// Gets all instances of <see cref="IList"/>.
        /// </summary>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <returns>A list of instances of <see cref="IList"/></returns>
        IList<T> GetAll();

        IList<T> GetAll(DateTime startTime, DateTime endTime);

        /// <summary>
        /// Get all instances of <see cref="IList"/> matching <paramref name="query"/>.
        /// </summary>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <param name="query">The query</param>
        /// <returns>A list of instances of <see cref="IList"/></returns>
        IList<T> GetByCriteria(Query query);

        // Get Refined data. If no data are available, use Default value.
        T GetData();

        // Get DataStatistics (count of each status).
        Dictionary<string, int> GetDataStatistics();

        // Get Refined data along with Stat.
        // SYRARO States in each data is used to generate stat.
        // If default value is returned, stat is set to null.
        IList<T> GetAllWithStat(out Dictionary<string, int> stat);
        IList<T> GetAllWithStat(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat);
        IList<T> GetAllWithStat(int interval, DateTime endTime, out Dictionary<string, int> stat);
    }
}
