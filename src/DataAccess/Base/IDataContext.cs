using System;
using System.Collections.Generic;
using EvnoTec.DataAccess.Base.QueryModel;


namespace EvnoTec.DataAccess.Base
{
    /// <summary>
    /// This interface defines all the database operations
    /// that do not depend on a specific database type.
    /// 
    /// Every database specific DataContext needs to create its own
    /// class that implements this interface.
    /// </summary>
    public interface IDataContext: IDisposable
    {
        // These methods allow classes to get information associated with current context object.
        // These are provided specifically for diagnostic classes for convenience.
        bool IsDirty  { get; }
        bool IsInTransaction { get;}

        #region Operations dependent on Business Model

        // Get Refined data. If no data are available, use Default value.
        T GetData<T>() where T : class, new();

        // Get DataStatistics (count of each status).
        Dictionary<string, int> GetDataStatistics<T>() where T : class, new();

        // Get Refined data along with Stat.
        // SYRARO States in each data is used to generate stat.
        // If default value is returned, stat is set to null.
        IList<T> GetAllWithStat<T>(out Dictionary<string, int> stat) where T : class, new();
        IList<T> GetAllWithStat<T>(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat) where T : class, new();
        IList<T> GetAllWithStat<T>(int interval, DateTime endTime, out Dictionary<string, int> stat) where T : class, new();

        #endregion

        #region Common Operations 

        /// <summary>
        /// Gets all instances of <see cref="T"/>.
        /// </summary>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <returns>A list of instances of <see cref="T"/></returns>
        IList<T> GetAll<T>() where T : class, new();
        IList<T> GetAll<T>(DateTime startTime, DateTime endTime) where T : class, new(); 
        /// <summary>
        /// Gets all instances of <see cref="IList"/> of page at pageIndex.
        /// </summary>
        /// <param name="pageIndex">The page index index</param>
        /// <param name="pageSize">The number of records per page</param>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <returns>A list of instances of <see cref="T"/></returns>
        IList<T> GetAll<T>(int pageIndex, int pageSize) where T : class, new();

        /// <summary>
        /// Get all instances of <see cref="IList"/> matching <paramref name="query"/>.
        /// </summary>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <param name="query">The query</param>
        /// <returns>A list of instances of <see cref="IList"/></returns>
        IList<T> GetByCriteria<T>(Query query) where T : class, new();

        /// <summary>
        /// Get all instances of <see cref="IList"/> of page at 
        /// <paramref name="pageIndex"/> matches <paramref name="query"/>.
        /// </summary>
        /// <param name="pageIndex">The page index index</param>
        /// <param name="pageSize">The number of records per page</param>
        /// <param name="query">The query</param>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <returns>A list of instances of <see cref="IList"/></returns>
        IList<T> GetByCriteria<T>(Query query, int pageIndex, int pageSize) where T : class, new();

        /// <summary>
        /// Get the number of records.
        /// </summary>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <returns>The number of records corresponding to the type parameter.</returns>
        int GetCount<T>();

        /// <summary>
        /// Get the number of records matching <see cref="Query"/>
        /// </summary>
        /// <typeparam name="T">The type parameter</typeparam>
        /// <param name="query">The query</param>
        /// <returns>The number of records matching <see cref="Query"/></returns>
        int GetCount<T>(Query query);


        /// <summary>
        /// This method stores the provided instance of persistence type for the first time,
        /// updating referenced data if present.
        /// </summary>
        /// <param name="item">A reference to an instance of the persistence 
        /// type to add to the database.</param>
        void Add(object item);


        /// <summary>
        /// This method deletes the reference object by removing it from database.
        /// </summary>
        /// <param name="item">A reference to an instance of the persistence 
        /// type to delete from database.</param>
        void Delete(object item);

        /// <summary>
        /// This method stores the updated instance of the provided 
        /// persistence type in memory to the database by updating the corresponding tuple
        /// in the database.
        /// </summary>
        /// <param name="item">A reference to an instance of the persistence type
        /// to save to the database.</param>
        void Save(object item);

        #endregion

        #region Transaction Management

        /// <summary>
        /// Indicates that a new transaction will be started.
        /// </summary>
        void BeginTransaction();

        /// <summary>
        /// Commits transaction changes.
        /// </summary>
        void Commit();

        /// <summary>
        /// Discard transaction changes.
        /// </summary>
        void Rollback();

        #endregion
    }
}
