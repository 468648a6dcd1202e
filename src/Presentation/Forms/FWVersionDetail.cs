/*
 * Detail window with two stacked tables of version data: WPTVersion rows with id, type and
 * version, and RWALVersion rows with id and version. Each table is sorted ascending by id.
 */
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public partial class FWVersionDetail : Detail_TwoTableContainer<WPTVersion, RWALVersion>
    {
        public FWVersionDetail()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs from the base constructor, before this class's InitializeComponent.
        /// </summary>
        public override void InitializeGridColumns()
        {
            FirstTable.AddColumn("Node ID", "id", FormConstants.COLUMN_WIDTH_ID);
            FirstTable.AddColumn("Type", "type", FormConstants.COLUMN_WIDTH_TYPE);
            FirstTable.AddColumn("Version", "version", FormConstants.COLUMN_WIDTH_VERSION);
            FirstTable.SortPropertyName = "id";
            FirstTable.DefaultSort();

            SecondTable.AddColumn("RWAL ID", "id", FormConstants.COLUMN_WIDTH_ID);
            SecondTable.AddColumn("Version", "version", FormConstants.COLUMN_WIDTH_VERSION);
            SecondTable.SortPropertyName = "id";
            SecondTable.DefaultSort();
        }
    }
}
