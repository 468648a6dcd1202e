namespace EvnoTec.DataAccess.Base.QueryModel
{
    /// <summary>
    /// Criteria operators
    /// </summary>
    public enum CriteriaOperator
    {
        /// <summary>
        /// Equal
        /// </summary>
        Equal,


        /// <summary>
        /// Not equal
        /// </summary>
        NotEqual,


        /// <summary>
        /// Greater than
        /// </summary>
        GreaterThan,


        /// <summary>
        /// Lesser than
        /// </summary>
        LesserThan,


        /// <summary>
        /// Greater than or equal
        /// </summary>
        GreaterThanOrEqual,


        /// <summary>
        /// Lesser than or equal
        /// </summary>
        LesserThanOrEqual,


        /// <summary>
        /// Matches a supplied wildcard 
        /// </summary>
        Like,


        /// <summary>
        /// Doesn't matches a supplied wildcard pattern
        /// </summary>
        NotLike,


        /// <summary>
        /// Checks for nuls
        /// </summary>
        IsNull,


        /// <summary>
        /// Checks for non-nulls
        /// </summary>
        IsNotNull
    }
}
