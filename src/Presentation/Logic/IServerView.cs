/*
 * Contract for the server tab: four parallel groups for services, tasks, SQLIIS and central. Each
 * group has a summary string, an image chosen by index, an enable flag, and an acknowledge
 * checkbox with its visibility. A shared review control set, one detail enable per group, the
 * review check state, the ServerViewPresenter, error display and EnableOnSYRAROActions complete
 * it.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface IServerView
    {
        /// <summary>
        /// Unlike the IActionView version, this EnableOnSYRAROActions takes only the enable flag
        /// and no report flag.
        /// </summary>
        void EnableOnSYRAROActions(bool value);

        #region Service Page Properties
        // Summary
        string ServiceSummary { get; set; }
        void ServiceItemImage(int imageIndex);
        bool EnableServiceItem { get; set; }

        // Checkbox
        bool ServiceCheckVisible { get; set; }
        bool ServiceAckChecked { get; set; }
        #endregion Service Page Properties

        #region Task Page Properties
        // Summary
        string TaskSummary { get; set; }
        void TaskItemImage(int imageIndex);
        bool EnableTaskItem { get; set; }

        // Checkbox
        bool TaskCheckVisible { get; set; }
        bool TaskAckChecked { get; set; }
        #endregion Task Page Properties

        #region SQLIIS
        // Summary
        string SQLIISSummary { get; set; }
        void SQLIISItemImage(int imageIndex);
        bool EnableSQLIISItem { get; set; }

        // Checkbox
        bool SQLIISCheckVisible { get; set; }
        bool SQLIISAckChecked { get; set; }
        #endregion SQLIIS Page Properties

        #region Central
        // Summary
        string CentralSummary { get; set; }
        void CentralItemImage(int imageIndex);
        bool EnableCentralItem { get; set; }

        // Checkbox
        bool CentralCheckVisible { get; set; }
        bool CentralAckChecked { get; set; }
        #endregion Central Page Properties

        #region Review Control Set
        void ReviewImage(int imageIndex);
        string ReviewLableText { get; set; }
        bool EnableReview { get; set; }
        #endregion

        #region Check Enables
        /// <summary>
        /// Detail enables are suffixed SVC, TASK, SQLIIS and Central, matching the four groups in
        /// order.
        /// </summary>
        bool EnableDetail_SVC { get; set; }
        bool EnableDetail_TASK { get; set; }
        bool EnableDetail_SQLIIS { get; set; }
        bool EnableDetail_Central { get; set; }
        #endregion Check Enables
        bool ReviewChecked { get; set; }
        ServerViewPresenter GetPresenter();

        void ShowErrorMessage(string message);
    }
}
