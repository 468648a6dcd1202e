/*
 * Detail window with two stacked tables: WPTNodeDUP rows on top and RWALDUP rows below. Each table
 * is sorted ascending by id. Only the lower table has a reason column, bound to dupreason.
 */
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public partial class DuplicateDetail : Detail_TwoTableContainer<WPTNodeDUP, RWALDUP>
    {
        public DuplicateDetail()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs from the base constructor, before this class's InitializeComponent. AddColumn
        /// resolves the lowercase property names without regard to case.
        /// </summary>
        public override void InitializeGridColumns()
        {
            FirstTable.AddColumn("Node ID", "id", FormConstants.COLUMN_WIDTH_ID);
            FirstTable.AddColumn("Network ID", "networkid", FormConstants.COLUMN_WIDTH_ID);
            FirstTable.AddColumn("Name", "name", FormConstants.COLUMN_WIDTH_NAME);
            FirstTable.AddColumn("Type", "type", FormConstants.COLUMN_WIDTH_TYPE);
            FirstTable.AddColumn("Location", "location", FormConstants.COLUMN_WIDTH_LOCATION);
            FirstTable.AddColumn("Timestamp", "timestamp", FormConstants.COLUMN_WIDTH_TIMESTAMP);
            FirstTable.AddColumn("Status", "status", FormConstants.COLUMN_WIDTH_STATUS);
            // Set after the columns and before DefaultSort, which reads it, so the id header
            // receives the sort glyph.
            FirstTable.SortPropertyName = "id";
            FirstTable.DefaultSort();

            SecondTable.AddColumn("RWAL ID", "id", FormConstants.COLUMN_WIDTH_ID);
            SecondTable.AddColumn("Network ID", "networkid", FormConstants.COLUMN_WIDTH_ID);
            SecondTable.AddColumn("Location", "location", FormConstants.COLUMN_WIDTH_LOCATION);
            SecondTable.AddColumn("Timestamp", "timestamp", FormConstants.COLUMN_WIDTH_TIMESTAMP);
            SecondTable.AddColumn("Status", "status", FormConstants.COLUMN_WIDTH_STATUS);
            SecondTable.AddColumn("Reason", "dupreason", FormConstants.COLUMN_WIDTH_REASON);
            SecondTable.SortPropertyName = "id";
            SecondTable.DefaultSort();
        }
    }
}
