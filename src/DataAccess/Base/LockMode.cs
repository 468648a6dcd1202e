namespace EvnoTec.DataAccess.Base
{
    /// <summary>
    /// Lock mode types used in DataContext class
    /// </summary>
    public enum LockMode
    {
        Pessimistic,
        OptimisticOffline,
        Nothing,
    }
}
