/*
 * Contract for the task detail tab: paired restart and cleanup fields for overall status, last run
 * status, last run time and run-as account, all as strings. Each task has its own status image
 * index, and the contract adds presenter access and error display.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface ITaskDetailView
    {
        #region TabPage Page Properties

        string RestartOverallStatus
        { get; set; }
        string CleanupOverallStatus
        { get; set; }
        string RestartLastRunStatus
        { get; set; }
        string CleanupLastRunStatus
        { get; set; }
        string RestartLastRunTime
        { get; set; }
        string CleanupLastRunTime
        { get; set; }
        string RestartRunAs
        { get; set; }
        string CleanupRunAs
        { get; set; }

        void RestartStatusImage(int imageIndex);
        void CleanupStatusImage(int imageIndex);

        #endregion TabPage Page Properties

        #region General

        TaskDetailViewPresenter GetPresenter();
        void ShowErrorMessage(string message);
        #endregion
    }
}
