/*
 * Declares a generic list view contract that receives items of type T, shows messages or errors,
 * and sorts by default or by a named property.
 */
using System.Collections.Generic;

namespace EvnoTec.Presentation.Logic
{
    public interface IEntityListView<T>
    {
        void SetItems(IList<T> items);
        void ShowMessage(string message);
        void ShowError(string message);
        void DefaultSort();

        string SortPropertyName { get; set; }
    }
}
