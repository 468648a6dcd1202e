// Stand-in for Windows' System.Management.ManagementBaseObject and ManagementObject: a WMI instance, read by property
// name (indexer, Properties) as MainInfoRetriever.cs and WptServiceDiagnostic.cs do.
namespace System.Management
{
    /// <summary>
    /// A WMI object: its class and properties.
    /// </summary>
    public class ManagementBaseObject
    {
        internal ManagementBaseObject(string className)
        {
            ClassName = className;
            Properties = new PropertyDataCollection();
        }

        internal string ClassName { get; private set; }

        public PropertyDataCollection Properties { get; private set; }

        /// <summary>
        /// The value of the property; ManagementException "Not found" for a property the class does not have.
        /// </summary>
        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }
    }

    /// <summary>
    /// A WMI instance.
    /// </summary>
    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(string className)
            : base(className)
        {
        }
    }
}
