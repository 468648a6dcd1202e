// Stand-in for Windows' System.Management.ManagementObjectCollection: the result of a WMI query, with the member
// signatures of the real class that the project's compiled code binds to (Count, GetEnumerator returning the nested
// ManagementObjectEnumerator, whose Current is a ManagementBaseObject).
using System.Collections;
using System.Collections.Generic;

namespace System.Management
{
    /// <summary>
    /// The instances a query selected.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> instances;

        internal ManagementObjectCollection(List<ManagementObject> instances)
        {
            this.instances = instances;
        }

        public int Count
        {
            get { return instances.Count; }
        }

        public ManagementObjectEnumerator GetEnumerator()
        {
            return new ManagementObjectEnumerator(instances);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementObject> instances;
            private int index = -1;

            internal ManagementObjectEnumerator(List<ManagementObject> instances)
            {
                this.instances = instances;
            }

            public ManagementBaseObject Current
            {
                get { return instances[index]; }
            }

            object IEnumerator.Current
            {
                get { return Current; }
            }

            public bool MoveNext()
            {
                return ++index < instances.Count;
            }

            public void Reset()
            {
                index = -1;
            }

            public void Dispose()
            {
            }
        }
    }
}
