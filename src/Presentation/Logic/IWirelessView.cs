/*
 * Contract for the wireless view: an overall enable, previous and next button enables for paging,
 * and the routing image with its picture box and a current page label. It adds presenter access
 * and error display.
 */
using System.Drawing;
using System.Windows.Forms;

namespace EvnoTec.Presentation.Logic
{
    public interface IWirelessView
    {
        #region Properties

        bool EnableView
        { get; set; }

        // Button Enables
        bool EnablePreviousButton 
        { get; set; }
        bool EnableNextButton
        { get; set; }
        #endregion

        #region Network Graphic Control Propertiers

        Image RoutingImage
        { get; set; }
        PictureBox RoutingPictureBox
        { get; }
        string CurrentPageLabel
        { get; set; }

        #endregion


        #region General

        WirelessViewPresenter GetPresenter();
        void ShowErrorMessage(string message);
        #endregion
    }

}
