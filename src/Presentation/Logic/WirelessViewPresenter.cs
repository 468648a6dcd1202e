using System;
using System.Collections.Generic;
using System.Drawing;
using EvnoTec.BusinessLogic.Diagnostics;
using EvnoTec.Presentation.Logic.WPTNetworkImages;

namespace EvnoTec.Presentation.Logic
{
    /// <summary>
    /// Presenter for Wireless view: pages through the images of the routing networks
    /// </summary>
    public class WirelessViewPresenter : BaseViewPresenter
    {
        #region Public variables

        // The routing networks and their images
        public List<Networks> networkList;
        /// <summary>
        /// bmps[i] is the image of networkList[i].
        /// </summary>
        public Bitmap[] bmps;

        #endregion Public variables

        #region Private variables

        // View implementer
        private IWirelessView view;

        // Index of the image shown
        private int networkIndex = 0;

        #endregion Private variables

        #region Constructor

        /// <summary>
        /// Initialize Wireless view presenter
        /// </summary>
        /// <param name="view"></param>
        public WirelessViewPresenter(IWirelessView view)
        {
            this.view = view;
        }

        #endregion Constructor

        #region Public Interface

        /// <summary>
        /// Get view interface of WirelessViewPresenter
        /// </summary>
        public IWirelessView View
        {
            get { return view; }
        }

        /// <summary>
        /// Index of the image shown; the paging buttons follow
        /// </summary>
        public int NetworkIndex
        {
            // Write-only. Besides storing the index, it sets the paging buttons. With 3 images,
            // index 0 enables only Next and index 2 only Previous.
            set
            {
                networkIndex = value;
                view.EnablePreviousButton = networkIndex > 0;
                view.EnableNextButton = bmps != null && networkIndex < bmps.Length - 1;
            }
        }

        /// <summary>
        /// Initialize Presenter status
        /// </summary>
        public override void Initialize()
        {
            // Results of an earlier run stay shown. Only a diagnostic that never ran is cleared.
            if (this.CurrentRunState == Diagnostic_Run_Status.NeverRun)
            {
                ClearGUI();
            }
        }

        /// <summary>
        /// Clears the routing image
        /// </summary>
        public void ClearGUI()
        {
            view.RoutingImage = null;
            view.CurrentPageLabel = "0 / 0";
            view.EnableView = false;
        }

        public override void UpdateGUI(BaseDiagnostic itemEngine, Diagnostic_Result result)
        {
            try
            {
                // itemEngine must be a RWALPacketRetriever. Any other engine throws an
                // InvalidCastException, which the catch below reports.
                networkList = Networks.GenerateNetworks(((RWALPacketRetriever)itemEngine).GetRWALPacketData());
                bmps = Networks.GenerateNetworkImages(networkList);

                // When no network reached a hub, the view is disabled rather than paged.
                if (bmps.Length == 0)
                {
                    ClearGUI();
                    return;
                }

                // Show the latest network
                view.EnableView = true;
                // Networks are built in packet time order, so the last image is the latest
                // network.
                ShowImage(bmps.Length - 1);
            }
            catch (Exception ex)
            {
                // The view keeps what it showed before. networkList may already hold the new
                // result while bmps does not.
                view.ShowErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Shows the previous routing image
        /// </summary>
        public void Previous()
        {
            if (bmps != null && networkIndex > 0)
            {
                ShowImage(networkIndex - 1);
            }
        }

        /// <summary>
        /// Shows the next routing image
        /// </summary>
        public void Next()
        {
            if (bmps != null && networkIndex < bmps.Length - 1)
            {
                ShowImage(networkIndex + 1);
            }
        }

        #endregion Public Interface

        #region Private functions

        private void ShowImage(int index)
        {
            // Set first so the buttons match the image. The label is 1-based: index 0 of 3 shows
            // "1 / 3".
            NetworkIndex = index;
            view.RoutingImage = bmps[index];
            view.CurrentPageLabel = (index + 1).ToString() + " / " + bmps.Length.ToString();
        }

        #endregion Private functions
    }
}
