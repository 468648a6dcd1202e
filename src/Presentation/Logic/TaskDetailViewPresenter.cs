/*
 * Fills a task detail view with the restart and cleanup task statuses taken from the static
 * MainViewPresenter.mainResult diagnostics. The constructor calls Initialize, so the view is
 * populated as soon as the presenter is created. Any exception while reading the data is shown in
 * the view as an error message instead of propagating.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Logic
{
    public class TaskDetailViewPresenter : BaseViewPresenter
    {
        private ITaskDetailView view;

        public TaskDetailViewPresenter(ITaskDetailView view)
        {
            this.view = view;
            // Initialize calls the virtual ShowCurrentData, so an override runs before a derived
            // class's constructor body.
            this.Initialize();
        }

        public ITaskDetailView View
        {
            get { return view; }
        }

        public override void Initialize()
        {
            try
            {
                ShowCurrentData();
            }
            catch (Exception ex)
            {
                view.ShowErrorMessage("Error while retrieving the data - " + ex.Message);
            }
        }

        public virtual void ShowCurrentData()
        {

            List<TaskStatus> result = MainViewPresenter.mainResult.ServerDiagnostic.TaskDiagnostic.DetailResult;
            // Entries matching neither task name are ignored, and if a name appears more than once
            // the last entry wins.
            foreach (TaskStatus ts in result)
            {
                if (ts.Name == Properties.Resources.TASK_RESTART)
                {
                    view.RestartOverallStatus = ts.OverallStatus;
                    view.RestartLastRunStatus = ts.LastRunStatus;
                    view.RestartLastRunTime = ts.LastRun;
                    view.RestartRunAs = ts.RunAs;
                    view.RestartStatusImage((int)ts.OverallStatusEnum);
                }
                if (ts.Name == Properties.Resources.TASK_CLEANUP)
                {
                    view.CleanupOverallStatus = ts.OverallStatus;
                    view.CleanupLastRunStatus = ts.LastRunStatus;
                    view.CleanupLastRunTime = ts.LastRun;
                    view.CleanupRunAs = ts.RunAs;
                    view.CleanupStatusImage((int)ts.OverallStatusEnum);
                }
            }
        }

    }
}
