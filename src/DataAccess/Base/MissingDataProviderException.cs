/*
 * Defines the exception for a missing data provider; the parameterless form uses the
 * unknown-entity-type message.
 */
using System;

namespace EvnoTec.DataAccess.Base
{
    public class MissingDataProviderException : ApplicationException
    {
        public MissingDataProviderException(): base("Unknown entity type")
        {
        }

        public MissingDataProviderException(string message): base(message)
        {
        }
    }
}
