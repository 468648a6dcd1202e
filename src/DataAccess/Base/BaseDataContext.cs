/*
 * Implements the shared part of a data context. Every read is passed to the mapper that the
 * subclass supplies for T through GetDataMapper, and every write becomes a DataActions record
 * handed to the subclass's ExecuteDataAction. Writes run at once unless BeginTransaction has been
 * called. In that case they queue until Commit validates them and runs them inside one
 * TransactionScope, or until Rollback or Dispose drops them. Only one transaction can be open at a
 * time, and the queue belongs to this instance.
 */
using EvnoTec.BusinessLogic.DataModel.Base;
using EvnoTec.DataAccess.Base.QueryModel;
using System;
using System.Collections.Generic;
using System.Transactions;

namespace EvnoTec.DataAccess.Base {
    public abstract class BaseDataContext : IDataContext, IDisposable {
        //List with actions the context should handle
        private List<DataActions> actions = new List<DataActions>();
        private TypeMap typeMap = new TypeMap();

        private bool isInTransaction = false;
        private bool isDirty = false;

        /// <summary>
        /// Called on every read; the subclass decides which mapper serves each T.
        /// </summary>
        protected abstract IDataMapper<T> GetDataMapper<T>();

        protected abstract void ExecuteDataAction(DataActions action);

        public bool IsDirty {
            get { return isDirty; }
            private set { isDirty = value; }
        }

        public bool IsInTransaction {
            get { return isInTransaction; }
            private set { isInTransaction = value; }
        }
        #region IDataContext Members

        #region Read Members

        public IList<T> GetAll<T>() where T : class, new() {
            return GetDataMapper<T>().GetAll();

        }

        public IList<T> GetAll<T>(DateTime startTime, DateTime endTime) where T : class, new() {
            return GetDataMapper<T>().GetAll(startTime, endTime);
        }
        
        public T GetData<T>() where T : class, new()
        {
            return GetDataMapper<T>().GetData();
        }

        public Dictionary<string, int> GetDataStatistics<T>() where T : class, new()
        {
            return GetDataMapper<T>().GetDataStatistics();
        }
        
        public IList<T> GetAllWithStat<T>(out Dictionary<string, int> stat) where T : class, new()
        {
            return GetDataMapper<T>().GetAllWithStat(out stat);
        }

        public IList<T> GetAllWithStat<T>(ref DateTime startTime, ref DateTime endTime, out Dictionary<string, int> stat) where T : class, new()
        {
            return GetDataMapper<T>().GetAllWithStat(ref startTime, ref endTime, out stat);
        }
        
        public IList<T> GetAllWithStat<T>(int interval, DateTime endTime, out Dictionary<string, int> stat) where T : class, new()
        {
            return GetDataMapper<T>().GetAllWithStat(interval, endTime, out stat);
        }

        /// <summary>
        /// The paging overloads and both GetCount methods throw NotImplementedException here;
        /// GetCount is virtual, so a subclass can supply it.
        /// </summary>
        public IList<T> GetAll<T>(int pageIndex, int pageSize) where T : class, new() {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public IList<T> GetByCriteria<T>(Query query) where T : class, new() {
            return GetDataMapper<T>().GetByCriteria(query);
        }

        public IList<T> GetByCriteria<T>(Query query, int pageIndex, int pageSize) where T : class, new() {
            throw new NotImplementedException("The method or operation is not implemented.");
        }

        public virtual int GetCount<T>() {
            throw new NotImplementedException();
        }

        public virtual int GetCount<T>(Query query) {
            throw new NotImplementedException();
        }
        #endregion

        #region Modify Members

        private void ManageAction(DataActions action) {

            //Check if the context is in Begin Transaction mode
            //If yes, then add action to the actions collection
            if (this.IsInTransaction) {
                actions.Add(action);
            }  // otherwise execute the action
            else {
                ExecuteDataAction(action);
            }
        }

        /// <summary>
        /// Null items are rejected before anything is queued or executed; Save and Delete below
        /// follow the same pattern with Update and Delete actions.
        /// </summary>
        public void Add(object item) {
            if (item == null) {
                throw new ArgumentNullException();
            }
            DataActions action = new DataActions(item, DataActions.ActionType.Create);

            ManageAction(action);
        }

        public void Save(object item) {
            if (item == null) {
                throw new ArgumentNullException();
            }
            DataActions action = new DataActions(item, DataActions.ActionType.Update);

            ManageAction(action);
        }

        public void Delete(object item) {
            if (item == null) {
                throw new ArgumentNullException();
            }
            DataActions action = new DataActions(item, DataActions.ActionType.Delete);

            ManageAction(action);
        }

        #endregion

        #region Transaction Members

        /// <summary>
        /// Transactions do not nest: a second BeginTransaction before Commit or Rollback throws.
        /// </summary>
        public void BeginTransaction() {
            if (IsInTransaction) {
                throw new InvalidOperationException("A transaction is already opened");
            }

            IsInTransaction = true;
        }

        public void Commit() {
            if (!IsInTransaction) {
                throw new InvalidOperationException("Operation requires an opened transaction");
            }

            //Check object validity before preparing for commit
            foreach (DataActions action in actions) {
                // All queued targets are validated before any action runs, so one invalid
                // DomainObject aborts the commit with nothing executed; targets that are not
                // DomainObject skip validation.
                DomainObject objectToValidate = action.Target as DomainObject;
                if (objectToValidate != null) {
                    if (!(objectToValidate.IsValid)) {
                        throw new ApplicationException(
                            string.Format("Validation failed for object type: {0}", objectToValidate.GetType().Name));
                    }
                }
            }

            // Actions run in the order they were queued. If one throws, Complete is never reached,
            // so disposing the scope rolls back work enlisted in it. The exception also leaves the
            // queue and the open-transaction flag in place for Rollback or Dispose.
            using (TransactionScope ts = new TransactionScope()) {
                actions.ForEach(
                        (action) => {
                            ExecuteDataAction(action);
                        }
                    );

                ts.Complete();
            }
            // The queue is cleared only after the scope has completed, so a successful commit
            // leaves the next transaction with an empty queue.
            actions.Clear();

            IsInTransaction = false;
        }

        public void Rollback() {
            if (!IsInTransaction) {
                throw new InvalidOperationException("Operation requires an opened transaction");
            }

            // Only discards queued actions; writes made before BeginTransaction have already run
            // and are not undone.
            actions.Clear();
            IsInTransaction = false;
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Disposing with a transaction still open drops its queued actions, so a using block never
        /// commits implicitly.
        /// </summary>
        public void Dispose() {
            if (this.IsInTransaction) {
                this.Rollback();
            }
        }

        #endregion

        #endregion
    }
}
