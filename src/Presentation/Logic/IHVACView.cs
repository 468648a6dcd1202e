/*
 * Members of the HVAC calibration page: summary text, a status image chosen by index, an item
 * enable, and an acknowledge checkbox with its visibility. It also has a review control set, a
 * detail enable, the review check state, its HVACViewPresenter and error display.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface IHVACView
    {
        #region Calibration Page Properties
        // Summary
        string CalibrationSummary { get; set; }
        void CalibrationItemImage(int imageIndex);
        bool EnableCalibrationItem { get; set; }

        // Checkbox
        bool CalibrationCheckVisible { get; set; }
        bool CalibrationAckChecked { get; set; }

        // Review
        void ReviewImage(int imageIndex);
        string ReviewLableText { get; set; }
        bool EnableReview { get; set; }

        // Check Enable
        bool EnableDetail_CAL { get; set; }
        #endregion Database Page Properties

        bool ReviewChecked { get; set; }

        HVACViewPresenter GetPresenter();

        void ShowErrorMessage(string message);
    }
}
