/*
 * Contract for the SQL and IIS detail tab. For each server it exposes the same fields: overall
 * status, running status, CPU and memory readings each paired with a warning string, and a status
 * image chosen by index. Statuses and readings are passed as strings, and the contract adds
 * presenter access and error display.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface ISQLIISDetailView
    {
        #region TabPage Page Properties
        
        string SQLOverallStatus
        { get; set; }
        string SQLRunningStatus
        { get; set; }
        string SQLCPU
        { get; set; }
        string SQLCPUWarning
        { get; set; }
        string SQLMemory
        { get; set; }
        string SQLMemoryWarning
        { get; set; }
        
        void SQLStatusImage(int imageIndex);

        string IISOverallStatus
        { get; set; }
        string IISRunningStatus
        { get; set; }
        string IISCPU
        { get; set; }
        string IISCPUWarning
        { get; set; }
        string IISMemory
        { get; set; }
        string IISMemoryWarning
        { get; set; }
        void IISStatusImage(int imageIndex);

        #endregion TabPage Page Properties

        #region General

        SQLIISDetailViewPresenter GetPresenter();
        void ShowErrorMessage(string message);
        #endregion
    }
}
