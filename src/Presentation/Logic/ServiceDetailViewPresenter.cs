/*
 * Copies the running state of named services from the shared diagnostic result into a service
 * detail view. The constructor stores the view and then calls Initialize, which runs
 * ShowCurrentData and turns any exception into an error message on that view. ShowCurrentData
 * reads the service list from the static MainViewPresenter.mainResult, so that result must be
 * filled before this presenter is built.
 */
using System.Collections;

using EvnoTec.Properties;
using EvnoTec.Presentation.Result;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Class ServiceDetailViewPresenter
    /// </summary>

    public class ServiceDetailViewPresenter : BaseViewPresenter
    {

        private IServiceDetailView view;

        /// Initializes a new instance of the ServiceDetailViewPresenter class.
        public ServiceDetailViewPresenter(IServiceDetailView view)
        {
            // Assigned before Initialize because both the data copy and the error path write to
            // this view.
            this.view = view;

            Initialize();
        }

        public IServiceDetailView View
        {
            get
            {
                return this.view;
            }
        }

        override public void Initialize()
        {
            
            try
            {
                ShowCurrentData();
               
            }
            catch (System.Exception e)
            {
                // A null diagnostic chain or a failed cast in the loop ends here as a message
                // instead of escaping the constructor.
                view.ShowErrorMessage("Error while retrieving the data - " + e.Message);
            }
        }

        /// Get the current configuration and fills it in the presentation/view layer.
        public virtual void ShowCurrentData()
        {
            ArrayList serviceList = MainViewPresenter.mainResult.ServerDiagnostic.ServiceDiagnostic.Services;
            // The foreach casts each ArrayList element to ServiceStatusResult; an element of
            // another type throws InvalidCastException.
            foreach (ServiceStatusResult service in serviceList)
            {
                // Names matching no resource are skipped, and a repeated name lets the later entry
                // overwrite the earlier value. The antivirus checks are read from the same Running
                // flag as the services.
                if (service.Name == Resources.SERVICE_DATA_COLLECTOR)
                {
                    view.DataCollector = service.Running;
                }
                else if (service.Name == Resources.SERVICE_PGnE)
                {
                    view.PGandE = service.Running;
                }
                else if (service.Name == Resources.SERVICE_DIAGNOSTIC)
                {
                    view.Diagnostic = service.Running;
                }
                else if (service.Name == Resources.SERVICE_CENTRAL)
                {
                    view.CentralServer = service.Running;
                }
                else if (service.Name == Resources.SERVICE_BCD)
                {
                    view.BackChannel = service.Running;
                }
                else if (service.Name == Resources.SERVICE_ALARM)
                {
                    view.Alarm = service.Running;
                }
                else if (service.Name == Resources.SERVICE_BACNET)
                {
                    view.BACnet = service.Running;
                }
                else if (service.Name == Resources.ANTIVIRUS_INSTALLED)
                {
                    view.AntivirusInstalled = service.Running;
                }
                else if (service.Name == Resources.ANTIVIRUS_IS_MCAFEE)
                {
                    view.AntivirusIsMcAfee = service.Running;
                }
                else if (service.Name == Resources.ANTIVIRUS_RUNNING)
                {
                    view.AntivirusRunning = service.Running;
                }
                else if (service.Name == Resources.ANTIVIRUS_UP_TO_DATE)
                {
                    view.AntivirusUpToDate = service.Running;
                }
            }
        }
    }
}
