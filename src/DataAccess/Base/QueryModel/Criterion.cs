namespace EvnoTec.DataAccess.Base.QueryModel
{
    public class Criterion
    {
        private string propertyName;
        private object value;
        /// <summary>
        /// The @ prefix lets the keyword operator be used as a field name.
        /// </summary>
        private CriteriaOperator @operator;

        #region Constructor
        /// <summary>
        /// Leaves every field at its default (PropertyName and Value null) until the properties are
        /// set.
        /// </summary>
        public Criterion()
        {
        }
        public Criterion(string propertyName, CriteriaOperator @operator, object value)
            : this()
        {
            this.propertyName = propertyName;
            this.value = value;
            this.@operator = @operator;
        }
        #endregion

        #region Public Properties
        /// <summary>
        /// Property Name of the object being filtered
        /// </summary>
        public string PropertyName
        {
            get { return propertyName; }
            set { propertyName = value; }
        }
        /// <summary>
        /// The value with which the object(s) being filtered
        /// </summary>
        public object Value
        {
            get { return value; }
            // Inside a setter, a bare value means the incoming argument, so this. is needed to
            // reach the field. Without it, the line would assign the argument to itself and leave
            // the field unchanged.
            set { this.value = value; }
        }
        /// <summary>
        /// The criteria operator
        /// </summary>
        public CriteriaOperator Operator
        {
            get { return @operator; }
            set { @operator = value; }
        }
        #endregion
    }
}
