// Stand-in for Enterprise Library's Microsoft.Practices.EnterpriseLibrary.Validation.ValidationResults: the result
// type of IValidableObject.Validate() (BusinessLogic/DataModel/Base/IValidableObject.cs).
namespace Microsoft.Practices.EnterpriseLibrary.Validation
{
    /// <summary>
    /// The results of validating an object. The project adds no results to it (the real class's AddResult is not
    /// called), so a ValidationResults holds none and is valid.
    /// </summary>
    public class ValidationResults
    {
        /// <summary>
        /// True when no validation result was added.
        /// </summary>
        public bool IsValid
        {
            // Fixed at true here; the library's IsValid turns false once a result has been added.
            get { return true; }
        }
    }
}
