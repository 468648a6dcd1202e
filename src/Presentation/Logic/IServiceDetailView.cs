/*
 * Contract for the service detail tab: one bool per item, namely data collector, diagnostic, back
 * channel, central server, alarm, BACnet and PGandE, plus four antivirus flags. It adds presenter
 * access and error display.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface IServiceDetailView
    {
        #region TabPage Page Properties

        bool DataCollector
        { get; set; }
        bool Diagnostic
        { get; set; }
        bool BackChannel
        { get; set; }
        bool CentralServer
        { get; set; }
        bool Alarm
        { get; set; }
        bool BACnet
        { get; set; }
        bool PGandE
        { get; set; }
        bool AntivirusInstalled
        { get; set; }
        bool AntivirusIsMcAfee
        { get; set; }
        bool AntivirusRunning
        { get; set; }
        bool AntivirusUpToDate
        { get; set; }

        #endregion General

        #region General

        ServiceDetailViewPresenter GetPresenter();
        void ShowErrorMessage(string message);
        #endregion
    }
}
