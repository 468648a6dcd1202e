using System;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Generic presenter to facilitate the display of any Domain class
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class EntityListViewPresenter<T> where T : DomainObject, new()
    {
        /// <summary>
        /// Holds the view handle
        /// </summary>
        protected IEntityListView<T> view;
        
        // Time info 
        private DateTime startTime = DateTime.MinValue; 
        private DateTime endTime= DateTime.MaxValue;
        
        #region Constructors

        public EntityListViewPresenter(IEntityListView<T> view)
        {
                       this.view = view;
            // Items are pushed to the view during construction, so the view must accept SetItems
            // before the constructor returns. An override of ShowCurrentData runs before a derived
            // constructor's body.
            Initialize();
        }
        public EntityListViewPresenter(IEntityListView<T> view, DateTime startTime, DateTime endTime) 
        {
            this.view = view;
            // cache the values so that it can be used later
            this.startTime = startTime;
            this.endTime = endTime;

            Initialize();
        }
        #endregion

        /// <summary>
        /// Kicks off the display code
        /// </summary>
        public void Initialize()
        {
            // shows current data from master list
            ShowCurrentData();
        }

        /// <summary>
        /// Activates the caller window with the current data...
        /// </summary>
        public virtual void ShowCurrentData()
        {
            // Reads the shared static result, which must be set before any list presenter is
            // created.
            view.SetItems(MainViewPresenter.mainResult.GetAll<T>());
        }
    }
}
