// Stand-in for Windows' System.Management.ManagementException: the error WMI raises for an invalid query or an
// unknown property.
namespace System.Management
{
    public class ManagementException : SystemException
    {
        internal ManagementException(string message)
            : base(message)
        {
        }
    }
}
