/*
 * Portrait or landscape layout choice for the network graph images.
 */
namespace EvnoTec.Presentation.Logic.WPTNetworkImages
{
    public enum Graph_Orientation
    {
        Portrait,
        Landscape,
    }
}
