namespace EvnoTec.DataAccess.Base
{
    /// <summary>
    /// Map of the entity types handled by a data context.
    /// </summary>
    public class TypeMap
    {
    }
}
