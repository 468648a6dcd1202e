/*
 * Holds shared pixel sizes for the detail views: column widths passed to AddColumn when grids are
 * built, and padding that GetWidth adds when a view sums its table widths. The fields are public
 * static and not readonly, so a value changed at runtime is used by any grid built afterwards.
 */
namespace EvnoTec.Presentation.Forms
{
    internal static class FormConstants
    {
        /// <summary>
        /// GetWidth adds this to a table's column-width total when that table needs a vertical
        /// scroll bar.
        /// </summary>
        public static int SCROLL_WIDTH_BUFFER = 17;
        /// <summary>
        /// GetWidth adds this once to the combined width of both tables.
        /// </summary>
        public static int FRAME_BUFFER = 33;

        #region Columns

        /// <summary>
        /// Several columns share each width below, so changing one constant resizes every column
        /// that uses it.
        /// </summary>
        public static int COLUMN_WIDTH_COUNT = 50;

        public static int COLUMN_WIDTH_ID = 100;
        public static int COLUMN_WIDTH_NAME = 100;
        public static int COLUMN_WIDTH_TYPE = 100;
        public static int COLUMN_WIDTH_VERSION = 100;
        public static int COLUMN_WIDTH_STRENGTH = 100;
        public static int COLUMN_WIDTH_FLUCTUATING = 100;
        public static int COLUMN_WIDTH_PRESSURE = 100;
        public static int COLUMN_WIDTH_SETPOINT = 100;
        public static int COLUMN_WIDTH_ZONETEMP = 100;
        public static int COLUMN_WIDTH_COOLABOVE = 100;
        public static int COLUMN_WIDTH_HEATBELOW = 100;
        public static int COLUMN_WIDTH_DROPPED = 100;
        public static int COLUMN_WIDTH_SHORTSTATUS = 100;

        public static int COLUMN_WIDTH_RATE = 120;
        public static int COLUMN_WIDTH_TOTAL = 120;
        public static int COLUMN_WIDTH_STATUS = 120;

        public static int COLUMN_WIDTH_LOCATION = 150;
        public static int COLUMN_WIDTH_TIMESTAMP = 150;

        public static int COLUMN_WIDTH_REASON = 200;
        public static int COLUMN_WIDTH_PATH_SHORT = 200;
        public static int COLUMN_WIDTH_WPTS_SHORT = 250;

        public static int COLUMN_WIDTH_PATH = 400;
        public static int COLUMN_WIDTH_WPTS = 500;
        #endregion
    }
}
