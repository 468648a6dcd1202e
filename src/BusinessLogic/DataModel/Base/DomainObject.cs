using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace EvnoTec.BusinessLogic.DataModel.Base
{
    /// <summary>
    /// Base class of every domain class of the data model.
    /// </summary>
    public abstract class DomainObject : IValidableObject
    {
        #region IValidableObject Members

        /// <summary>
        /// True when the object passes its validation.
        /// </summary>
        public virtual bool IsValid
        {
            // Runs Validate on every read, so an override of Validate also changes this result.
            get { return Validate().IsValid; }
        }

        /// <summary>
        /// Validates the object; the data model has no validation rules.
        /// </summary>
        public virtual ValidationResults Validate()
        {
            // Empty results count as valid, so IsValid is true unless a subclass overrides
            // Validate.
            return new ValidationResults();
        }

        #endregion
    }
}
