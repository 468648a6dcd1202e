/*
 * Declares the contract for a database detail view: four string properties for its tab page, plus
 * a way to get its DBDetailViewPresenter and to show an error message.
 */
namespace EvnoTec.Presentation.Logic
{
    public interface IDBDetailView
    {
        #region Tab Page Properties
        string DBEdition
        { get; set; }
        string DBMaxSize
        { get; set; }
        string DBCurrentSize
        { get; set; }
        string TimeRange
        { get; set; }
        #endregion Tab Page Properties

        #region General

        DBDetailViewPresenter GetPresenter();
        void ShowErrorMessage(string message);
        #endregion
        
    }
}
