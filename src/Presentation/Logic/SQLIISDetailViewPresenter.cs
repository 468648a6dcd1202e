/*
 * Fills the SQL and IIS detail view from the server diagnostic results held in
 * MainViewPresenter.mainResult. The constructor runs Initialize at once, so the view must already
 * have its controls, and any exception is shown as an error message instead of being thrown.
 * ShowCurrentData first sets both images to UNKNOWN and then copies each matching service's fields
 * into the SQL or IIS group. With a null list, the view keeps those images and its current labels.
 */
using System;
using System.Collections.Generic;
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.Presentation.Logic
{
    public class SQLIISDetailViewPresenter : BaseViewPresenter
    {
        private ISQLIISDetailView view;

        public SQLIISDetailViewPresenter(ISQLIISDetailView view)
        {
            this.view = view;
            this.Initialize();
        }

        public ISQLIISDetailView View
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
            view.SQLStatusImage((int)SQLIIS_Status_Overall.UNKNOWN);
            view.IISStatusImage((int)SQLIIS_Status_Overall.UNKNOWN);

            List<ServiceStatus> result = MainViewPresenter.mainResult.ServerDiagnostic.SQLIISDiagnostic.DetailResult;
            if (result == null)
            {
                return;
            }

            foreach (ServiceStatus ss in result)
            {
                // Either SQL service name feeds the SQL group; if both appear, the later entry in
                // the list overwrites the earlier one.
                if (ss.Name == Resources.SERVICE_SQL_EXPRESS || ss.Name == Resources.SERVICE_SQL)
                {
                    view.SQLOverallStatus = ss.OverallStatus;
                    view.SQLRunningStatus = ss.RunningStatus;
                    view.SQLCPU = ss.CPU;
                    view.SQLCPUWarning = GetCPUWarning(ss.CPUWarning);
                    view.SQLMemory = ss.Memory;
                    view.SQLMemoryWarning = GetMemoryWarning(ss.MemoryWarning);
                    // Comes last so the image matches the status text just written; the view's
                    // image list must follow SQLIIS_Status_Overall.
                    view.SQLStatusImage((int)ss.StatusEnum);
                }
                if (ss.Name == Resources.SERVICE_IIS)
                {
                    view.IISOverallStatus = ss.OverallStatus;
                    view.IISRunningStatus = ss.RunningStatus;
                    view.IISCPU = ss.CPU;
                    view.IISCPUWarning = GetCPUWarning(ss.CPUWarning);
                    view.IISMemory = ss.Memory;
                    view.IISMemoryWarning = GetMemoryWarning(ss.MemoryWarning);
                    view.IISStatusImage((int)ss.StatusEnum);
                }
            }
        }

        // SQLIIS_MemoryMB_CPUPercentage_WarningCriteia is "<memory MB>;<CPU %>"
        private static string GetMemoryWarning(bool warning)
        {
            // With a warning and a setting of "500;80", this gives "(" + STATUS_WARNING + ": > 500
            // MB)"; without a warning, the label is cleared.
            return warning ? GetWarningText(0, "MB") : string.Empty;
        }

        private static string GetCPUWarning(bool warning)
        {
            return warning ? GetWarningText(1, "%") : string.Empty;
        }

        private static string GetWarningText(int criteriaIndex, string unit)
        {
            string[] criteria = Settings.Default.SQLIIS_MemoryMB_CPUPercentage_WarningCriteia.Split(';');
            // A setting with too few parts gives an empty limit instead of throwing; for example,
            // "500" gives ": >  %" for the CPU index 1.
            string limit = criteria.Length > criteriaIndex ? criteria[criteriaIndex].Trim() : string.Empty;
            return "(" + Resources.STATUS_WARNING + ": > " + limit + " " + unit + ")";
        }
    }
}
