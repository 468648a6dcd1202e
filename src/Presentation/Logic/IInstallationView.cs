/*
 * Contract for the installation tab: four parallel control groups for the database, WPT node, RWAL
 * node and duplicate checks. Each group has a summary string, an image chosen by index, an enable
 * flag, and an acknowledge checkbox with its visibility. A shared review control set, one detail
 * enable per group, the review check state, the InstallationViewPresenter and error display
 * complete it.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface IInstallationView
    {
        #region Database Page Properties
        // Summary
        string DBSummary { get; set; }
        void DatabaseItemImage(int imageIndex);
        bool EnableDBItem { get; set; }
        
        // Checkbox
        bool DBCheckVisible { get; set; }
        bool DBAckChecked { get; set; }
        #endregion Database Page Properties

        #region WPT Node Page Properties
        // Summary
        string WPTSummary { get; set; }
        void WPTItemImage(int imageIndex);
        bool EnableWPTItem { get; set; }

        // Checkbox
        bool WPTCheckVisible { get; set; }
        bool WPTAckChecked { get; set; }
        #endregion WPT Node Page Properties

        #region RWAL Node Properties
        // Summary
        string RWALSummary { get; set; }
        void RWALItemImage(int imageIndex);
        bool EnableRWALItem { get; set; }

        // Checkbox
        bool RWALCheckVisible { get; set; }
        bool RWALAckChecked { get; set; }
        #endregion RWAL Page Properties

        #region Duplicate
        // Summary
        string DuplicateSummary { get; set; }
        void DuplicateItemImage(int imageIndex);
        bool EnableDuplicateItem { get; set; }

        // Checkbox
        bool DuplicateCheckVisible { get; set; }
        /// <summary>
        /// The acknowledge flag for the duplicate group is named DUPAckChecked, matching the DUP
        /// suffix of its detail enable.
        /// </summary>
        bool DUPAckChecked { get; set; }
        #endregion Duplicate Page Properties

        #region Review Control Set
        void ReviewImage(int imageIndex);
        string ReviewLableText { get; set; }
        bool EnableReview { get; set; }
        #endregion

        #region Check Enables
        /// <summary>
        /// One detail enable per group, suffixed DB, WPT, RWAL and DUP in the same order as the
        /// groups above.
        /// </summary>
        bool EnableDetail_DB { get; set; }
        bool EnableDetail_WPT { get; set; }
        bool EnableDetail_RWAL { get; set; }
        bool EnableDetail_DUP { get; set; }
        #endregion Check Enables
        bool ReviewChecked { get; set; }
        InstallationViewPresenter GetPresenter();

        void ShowErrorMessage(string message);
    }
}
