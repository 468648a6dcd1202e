/*
 * HVAC tab page indices; Calibration is the only page, at zero.
 */
namespace EvnoTec.Presentation.Forms
{
    public enum Tab_HVAC
    {
        Calibration = 0,
    }
}
