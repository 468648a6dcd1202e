/*
 * Sets up the grid of NonCalibratedWPT items, choosing headers and bound properties for the
 * temperature unit setting.
 */
using EvnoTec.BusinessLogic.DataModel;
using EvnoTec.Properties;

namespace EvnoTec.Presentation.Forms
{
    public partial class NonCalibratedWPTDetail : Detail_SignleTableContainer<NonCalibratedWPT>
    {
        public NonCalibratedWPTDetail()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the grid columns; temperatures in the unit of the TemperatureUnit_Fahrenheit setting.
        /// </summary>
        public override void InitializeGridColumns()
        {
            // Read once per call, so a later change to the setting takes effect only when the
            // columns are initialized again.
            bool fahrenheit = Settings.Default.TemperatureUnit_Fahrenheit;
            string unit = fahrenheit ? " (\u00B0F)" : " (\u00B0C)";
            // For Celsius, each temperature column binds to the same property name with "celsius"
            // appended; for example "zonetemp" becomes "zonetempcelsius" under the header "Zone
            // Temp (°C)".
            string suffix = fahrenheit ? string.Empty : "celsius";

            this.Table.AddColumn("Node ID", "id", FormConstants.COLUMN_WIDTH_ID);
            this.Table.AddColumn("Location", "location", FormConstants.COLUMN_WIDTH_LOCATION);
            this.Table.AddColumn("Pressure", "pressure", FormConstants.COLUMN_WIDTH_PRESSURE);
            this.Table.AddColumn("Zone Temp" + unit, "zonetemp" + suffix, FormConstants.COLUMN_WIDTH_ZONETEMP);
            this.Table.AddColumn("Setpoint" + unit, "setpointstr" + suffix, FormConstants.COLUMN_WIDTH_SETPOINT);
            this.Table.AddColumn("Cool Above" + unit, "coolabovestr" + suffix, FormConstants.COLUMN_WIDTH_COOLABOVE);
            this.Table.AddColumn("Heat Below" + unit, "heatbelowstr" + suffix, FormConstants.COLUMN_WIDTH_HEATBELOW);
            // The sort key is set before DefaultSort, which then orders the rows by node ID.
            this.Table.SortPropertyName = "id";
            this.Table.DefaultSort();
        }
    }
}
