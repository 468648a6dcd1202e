/*
 * Lists RWAL records in one grid with ID, network ID, location, timestamp and status columns, and
 * sorts them by status by default.
 */
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public partial class RWALTallyDetail : Detail_SignleTableContainer<RWAL>
    {
        public RWALTallyDetail()
            : base()
        {
            InitializeComponent();
        }

        public override void InitializeGridColumns()
        {
            this.Table.AddColumn("RWAL ID", "id", FormConstants.COLUMN_WIDTH_ID);
            this.Table.AddColumn("Network ID", "networkid", FormConstants.COLUMN_WIDTH_ID);
            this.Table.AddColumn("Location", "location", FormConstants.COLUMN_WIDTH_LOCATION);
            this.Table.AddColumn("Timestamp", "timestamp", FormConstants.COLUMN_WIDTH_TIMESTAMP);
            this.Table.AddColumn("Status", "status", FormConstants.COLUMN_WIDTH_STATUS);
            // The sort key is the data property name, not the header. It is set before DefaultSort
            // so that the first sort uses it.
            this.Table.SortPropertyName = "status";
            this.Table.DefaultSort();
        }
    }
}
