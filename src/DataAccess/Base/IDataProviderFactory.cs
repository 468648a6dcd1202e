namespace EvnoTec.DataAccess.Base
{
    /// <summary>
    /// This interface defines all the creator operations
    /// that depends on the specific database provider.
    /// 
    /// Every specific to a database creator needs to have 
    /// its own Factory implementing this interface.
    /// </summary>
    public interface IDataProviderFactory
    {
        /// <summary>
        /// Getter method for an instance of the <see cref="IDataContext"/>.
        /// </summary>
        /// <returns>A new instance of a class that implements <see cref="IDataContext"/></returns>
        IDataContext GetDataContext();
    }
}
