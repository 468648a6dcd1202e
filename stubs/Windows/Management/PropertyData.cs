// Stand-in for Windows' System.Management.PropertyData and PropertyDataCollection: the properties of a WMI instance,
// with the member signatures of the real classes that the project's compiled code binds to.
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// A property of a WMI object: name and value.
    /// </summary>
    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }

        public object Value { get; private set; }
    }

    /// <summary>
    /// The properties of a WMI object, in the order of the state file.
    /// </summary>
    public class PropertyDataCollection : IEnumerable
    {
        private readonly List<PropertyData> properties = new List<PropertyData>();

        internal PropertyDataCollection()
        {
        }

        public int Count
        {
            get { return properties.Count; }
        }

        /// <summary>
        /// The property of that name (WMI names ignore case); ManagementException "Not found" if there is none.
        /// </summary>
        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData property = Find(propertyName);
                if (property == null)
                {
                    throw new ManagementException("Not found");
                }
                return property;
            }
        }

        public PropertyDataEnumerator GetEnumerator()
        {
            return new PropertyDataEnumerator(properties);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        internal void Add(PropertyData property)
        {
            properties.Add(property);
        }

        internal PropertyData Find(string propertyName)
        {
            return properties.Find(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase));
        }

        public class PropertyDataEnumerator : IEnumerator
        {
            private readonly List<PropertyData> properties;
            private int index = -1;

            internal PropertyDataEnumerator(List<PropertyData> properties)
            {
                this.properties = properties;
            }

            public PropertyData Current
            {
                get { return properties[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++index < properties.Count;
            }

            public void Reset()
            {
                index = -1;
            }
        }
    }
}
