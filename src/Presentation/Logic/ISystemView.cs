/*
 * Contract for the system tab: six parallel groups for high hop, failed packets, high WPT, RSSI,
 * software update and firmware version. Each group has a summary string, an image chosen by index,
 * an enable flag, and an acknowledge checkbox with its visibility. A shared review control set,
 * one detail enable per group, the review check state, the SystemViewPresenter and error display
 * complete it.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface ISystemView
    {
        #region HOP Page Properties
        // Summary
        string HighHopSummary { get; set; }
        void HighHopItemImage(int imageIndex);
        bool EnableHighHopItem { get; set; }

        // Checkbox
        bool HighHopCheckVisible { get; set; }
        bool HighHopAckChecked { get; set; }
        #endregion HOP Page Properties

        #region PKT Page Properties
        // Summary
        string FailedPacketSummary { get; set; }
        /// <summary>
        /// The PKT suffix in EnableDetail_PKT refers to this failed packet group.
        /// </summary>
        void FailedPacketItemImage(int imageIndex);
        bool EnableFailedPacketItem { get; set; }

        // Checkbox
        bool FailedPacketCheckVisible { get; set; }
        bool FailedPacketAckChecked { get; set; }
        #endregion Failed Packeg Page Properties

        #region HWPT
        // Summary
        string HighWPTSummary { get; set; }
        /// <summary>
        /// HWPT is the short form this group uses in its detail enable.
        /// </summary>
        void HighWPTItemImage(int imageIndex);
        bool EnableHighWPTItem { get; set; }

        // Checkbox
        bool HighWPTCheckVisible { get; set; }
        bool HighWPTAckChecked { get; set; }
        #endregion  Page Properties

        #region RSSI Page Properties
        // Summary
        string RSSISummary { get; set; }
        void RSSIItemImage(int imageIndex);
        bool EnableRSSIItem { get; set; }

        // Checkbox
        bool RSSICheckVisible { get; set; }
        bool RSSIAckChecked { get; set; }
        #endregion RSSI Page Properties

        #region Software Update
        // Summary
        string SWUpdateSummary { get; set; }
        /// <summary>
        /// The SW and FW suffixes in the detail enables map to this group and the next one.
        /// </summary>
        void SWUpdateItemImage(int imageIndex);
        bool EnableSWUpdateItem { get; set; }

        // Checkbox
        bool SWUpdateCheckVisible { get; set; }
        bool SWUpdateAckChecked { get; set; }
        #endregion  Page Properties

        #region Firmware Version
        // Summary
        string FWVersionSummary { get; set; }
        void FWVersionItemImage(int imageIndex);
        bool EnableFWVersionItem { get; set; }

        // Checkbox
        bool FWVersionCheckVisible { get; set; }
        bool FWVersionAckChecked { get; set; }
        #endregion  Page Properties

        #region Review Control Set
        void ReviewImage(int imageIndex);
        string ReviewLableText { get; set; }
        bool EnableReview { get; set; }
        #endregion

        #region Check Enables
        /// <summary>
        /// The detail enable suffixes HOP, PKT, HWPT, RSSI, SW and FW follow the six groups in
        /// declaration order, so a new group needs its own member set above plus one enable here.
        /// </summary>
        bool EnableDetail_HOP { get; set; }
        bool EnableDetail_PKT { get; set; }
        bool EnableDetail_HWPT { get; set; }
        bool EnableDetail_RSSI { get; set; }
        bool EnableDetail_SW { get; set; }
        bool EnableDetail_FW { get; set; }
        #endregion Check Enables
        bool ReviewChecked { get; set; }
        SystemViewPresenter GetPresenter();

        void ShowErrorMessage(string message);
    }
}
