/*
 * Detail window with one table of HopInfo rows, showing count, path and status.
 */
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public partial class HighHopDetail : Detail_SignleTableContainer<HopInfo>
    {
        public HighHopDetail()
            : base()
        {
            InitializeComponent();
        }

        public override void InitializeGridColumns()
        {
            this.Table.AddColumn("Hop Count", "count", FormConstants.COLUMN_WIDTH_COUNT);
            this.Table.AddColumn("Path", "path", FormConstants.COLUMN_WIDTH_PATH);
            this.Table.AddColumn("Status", "status", FormConstants.COLUMN_WIDTH_SHORTSTATUS);
            // Sorts descending by count, so the highest hop counts come first.
            this.Table.SortPropertyName = "count";
            this.Table.DefaultSortDescending();
        }
    }
}
