using System.Collections.Generic;
using EvnoTec.BusinessLogic.Diagnostics;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Holds the child presenters of a presenter, by key.
    /// </summary>
    public class PresenterHierarchyService
    {
        private BaseViewPresenter owner;
        private SortedDictionary<int, BaseViewPresenter> children = new SortedDictionary<int, BaseViewPresenter>();

        public PresenterHierarchyService(BaseViewPresenter owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Sets the run state of every child.
        /// </summary>
        public Diagnostic_Run_Status CurrentRunState
        {
            set
            {
                foreach (BaseViewPresenter child in children.Values)
                {
                    child.CurrentRunState = value;
                }
            }
        }

        /// <summary>
        /// Adds a child presenter under the given key; the owner becomes its parent.
        /// </summary>
        public void AddChild(int key, BaseViewPresenter child)
        {
            child.ParentPresenter = owner;
            children[key] = child;
        }

        /// <summary>
        /// The child presenter of the given key, or null.
        /// </summary>
        public BaseViewPresenter GetChild(int key)
        {
            BaseViewPresenter child;
            children.TryGetValue(key, out child);
            return child;
        }

        /// <summary>
        /// Initializes every child.
        /// </summary>
        public void Initialize()
        {
            foreach (BaseViewPresenter child in children.Values)
            {
                child.Initialize();
            }
        }

        /// <summary>
        /// Clears the acknowledgements of every child.
        /// </summary>
        public void ClearACKs()
        {
            foreach (BaseViewPresenter child in children.Values)
            {
                child.ClearACKs();
            }
        }
    }
}
