/*
 * Contract for objects that report validity and return Enterprise Library validation results.
 */
using Microsoft.Practices.EnterpriseLibrary.Validation;

namespace EvnoTec.BusinessLogic.DataModel.Base
{
    internal interface IValidableObject
    {
        bool IsValid { get;}

        ValidationResults Validate();
    }
}
