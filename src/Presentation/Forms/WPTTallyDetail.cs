/*
 * Lists WPTNode rows in a form based on a single-table detail container. InitializeGridColumns
 * adds seven columns, each pairing a header with a property name, and then applies a default sort
 * on the status column.
 */
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public partial class WPTTallyDetail : Detail_SignleTableContainer<WPTNode>
    {
        public WPTTallyDetail()
            : base()
        {
            InitializeComponent();
        }

        public override void InitializeGridColumns()
        {
            this.Table.AddColumn("Node ID", "id", FormConstants.COLUMN_WIDTH_ID);
            this.Table.AddColumn("Network ID", "networkid", FormConstants.COLUMN_WIDTH_ID);
            this.Table.AddColumn("Name", "name", FormConstants.COLUMN_WIDTH_NAME);
            this.Table.AddColumn("Type", "type", FormConstants.COLUMN_WIDTH_TYPE);
            this.Table.AddColumn("Location", "location", FormConstants.COLUMN_WIDTH_LOCATION);
            this.Table.AddColumn("Timestamp", "timestamp", FormConstants.COLUMN_WIDTH_TIMESTAMP);
            this.Table.AddColumn("Status", "status", FormConstants.COLUMN_WIDTH_STATUS);
            // The sort key is set before DefaultSort is called, and it names the same property as
            // the Status column added above.
            this.Table.SortPropertyName = "status";
            this.Table.DefaultSort();
        }
    }
}
