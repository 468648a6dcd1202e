/*
 * Extends BindingList so bound views can sort and search it by property. A sort first uses a
 * comparison that a subclass registered through AddCustomCompare. Otherwise it compares
 * IComparable property values, or else their string forms. It then writes every slot back in
 * sorted order and raises one Reset notification. The chosen property and direction are kept, so
 * IsSortedCore reports the sort state and EndNew can sort again when a new item is committed at
 * the end.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Collections.Generic;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Provides a generic collection that supports data binding and additionally supports sorting.
    /// See http://msdn.microsoft.com/en-us/library/ms993236.aspx
    /// </summary>
    /// <typeparam name="T">The type of elements in the list.</typeparam>
    public class SortableList<T> : BindingList<T>
    {
        /// <summary>
        /// Direction of the last sort; only meaningful while sortPropertyValue is set.
        /// </summary>
        private ListSortDirection sortDirectionValue;
        /// <summary>
        /// Property of the current sort, or null when unsorted; IsSortedCore and EndNew both depend
        /// on it.
        /// </summary>
        private PropertyDescriptor sortPropertyValue;

        public SortableList()
        {
        }

        public SortableList(IList<T> list) : base(list)
        {
        }

        // Right after the AddNew(), apply sorting.
        public override void EndNew(int itemIndex)
        {
            // Sorts again only while a sort is active and the committed item is the last one,
            // which is where AddNew places it. An index of 0, a lone item, is skipped.
            if (sortPropertyValue != null && itemIndex > 0 && itemIndex == (this.Count - 1))
            {
                ApplySortCore(sortPropertyValue, sortDirectionValue);
            }
            base.EndNew(itemIndex);
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return sortPropertyValue; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return sortDirectionValue; }
        }

        protected override bool SupportsSortingCore
        {

            get { return true; }
        }

        protected override bool IsSortedCore
        {
            get { return !(sortPropertyValue == null); }
        }

        public void RemoveSort()
        {
            RemoveSortCore();
        }

        #region Comparison Logic

        /// <summary>
        /// Comparisons keyed by property name; these take precedence over the default comparisons
        /// in ApplySortCore.
        /// </summary>
        private Dictionary<string, Comparison<T>> _customComparisons = new Dictionary<string, Comparison<T>>();
        protected void AddCustomCompare(string propertyName, Comparison<T> comparison)
        {
            // Dictionary.Add throws ArgumentException if the same property name is registered
            // twice.
            _customComparisons.Add(propertyName, comparison);
        }

        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            Comparison<T> comparison;
            if (!_customComparisons.TryGetValue(prop.Name, out comparison))
            {
                // GetInterface matches by name. An int property therefore gets value comparison
                // and sorts 2 before 10, while a type without IComparable falls back to strings,
                // where "10" sorts before "2".
                Type interfaceType = prop.PropertyType.GetInterface("IComparable");
                Comparison<T> comparisonInt = null;
                Comparison<T> comparisonStr = null;

                if (interfaceType != null)
                {
                    if (comparisonInt == null)
                    {
                        comparisonInt = delegate(T t1, T t2)
                                        {
                                            // A null property value is replaced by the empty
                                            // string before comparing.
                                            IComparable value1 = (IComparable)prop.GetValue(t1) ?? "";
                                            IComparable value2 = (IComparable)prop.GetValue(t2) ?? "";
                                            return value1.CompareTo(value2);
                                        };
                    }

                    comparison = comparisonInt;
                }
                else
                {
                    if (comparisonStr == null)
                    {
                        comparisonStr = delegate(T t1, T t2)
                                        {
                                            // Null becomes the empty string, so null values sort
                                            // together with empty text.
                                            string value1 = (prop.GetValue(t1) ?? "").ToString();
                                            string value2 = (prop.GetValue(t2) ?? "").ToString();
                                            return value1.CompareTo(value2);
                                        };
                    }

                    comparison = comparisonStr;
                }
            }

            if (comparison != null)
            {
                // Property and direction are recorded before reordering, so a later EndNew sorts
                // the same way.
                sortPropertyValue = prop;
                sortDirectionValue = direction;

                // Sorting a copy and writing it back keeps the same list object that bound
                // controls hold; descending order is the ascending result reversed.
                List<T> list = new List<T>(this);
                list.Sort(comparison);

                if (direction == ListSortDirection.Descending)
                {
                    list.Reverse();
                }

                int count = this.Count;
                for (int i = 0; i < count; i++)
                {
                    // Each indexer assignment may raise its own change notice. The single Reset
                    // afterwards tells bound views to reload the whole list.
                    this[i] = list[i];
                }

                OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
            }
        }
        #endregion

        #region Searching Logic

        protected override bool SupportsSearchingCore
        {
            get
            {
                return true;
            }
        }

        protected override int FindCore(PropertyDescriptor prop, object key)
        {
            // The value is read through reflection on T's public property of the same name, not
            // through the descriptor.
            PropertyInfo pInfo = typeof(T).GetProperty(prop.Name);

            // A null key never matches, so the result is -1.
            if (key != null)
            {
                for (int i = 0; i < Count; i++)
                {
                    T item = this.Items[i];
                    // object.Equals also compares types, so the key must match the property's
                    // type: an int property holding 5 is not found with the key 5L.
                    if (object.Equals(pInfo.GetValue(item, null), key))
                    {
                        return i;
                    }
                } 
            }

            // Not found
            return -1;
        }

        /// <summary>
        /// Resolves the property name ignoring case, the true argument to Find, and returns -1 for
        /// an unknown name instead of throwing.
        /// </summary>
        public int Find(string property, object key)
        {
            // Check the properties for a property with the specified name.
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(typeof(T));
            PropertyDescriptor prop = properties.Find(property, true);

            // If there is not a match, return -1, otherwise pass search to FindCore.
            if (prop == null)
            {
                return -1;
            }
            return FindCore(prop, key);
        }
        #endregion

    }
}
