/*
 * Shows WPT count data in two side-by-side grids: node IDs on the left, and RWAL IDs with counts
 * and WPT lists on the right. The constructor runs designer setup first, then the split setup.
 * InitializeGridColumns builds and sorts both grids. GetWidth sums both tables' widths plus
 * scroll, splitter and frame padding, and also moves the splitter to fit the first table.
 */
using System.Windows.Forms;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public partial class HighWPTDetail : Detail_TwoTableContainer<WPTCountData, WPTCountDataRWAL>
    {
        public HighWPTDetail()
        {
            InitializeComponent();
            InitializeSplitControl();
        }

        private void InitializeSplitControl()
        {
            this.SplitContainer.Orientation = Orientation.Vertical;
            // This is only a starting value; GetWidth overwrites it whenever the first table has
            // columns.
            this.SplitContainer.SplitterDistance = 107;
        }

        public override void InitializeGridColumns()
        {
            this.FirstTable.AddColumn("Node ID", "WPTID_HUB", FormConstants.COLUMN_WIDTH_ID);
            this.FirstTable.SortPropertyName = "WPTID_HUB";
            this.FirstTable.DefaultSort();

            this.SecondTable.AddColumn("RWAL ID", "id", FormConstants.COLUMN_WIDTH_ID);
            this.SecondTable.AddColumn("Count", "count", FormConstants.COLUMN_WIDTH_COUNT);
            this.SecondTable.AddColumn("WPTs", "WPTs", FormConstants.COLUMN_WIDTH_WPTS);
            this.SecondTable.SortPropertyName = "id";
            this.SecondTable.DefaultSort();
        }

        public override int GetWidth()
        {
            int width1 = this.FirstTable.GetTotalColumnWidth();
            int width2 = this.SecondTable.GetTotalColumnWidth();

            // With no columns in the first table, the splitter stays where it is and that table
            // adds nothing to the width.
            if (width1 > 0)
            {
                if (this.FirstTable.VerticalScrollNeeded())
                {
                    width1 += FormConstants.SCROLL_WIDTH_BUFFER;
                    // With one 100 px column and a scroll bar, width1 becomes 117 and the splitter
                    // is set to 101; without a scroll bar it would be 72.
                    this.SplitContainer.SplitterDistance = width1 - 16;
                }
                else
                {
                    this.SplitContainer.SplitterDistance = width1 - 28;
                }
            }

            if (width2 > 0)
            {
                width2 = this.SecondTable.VerticalScrollNeeded() ? width2 + FormConstants.SCROLL_WIDTH_BUFFER : width2;
            }

            // For example, 117 + 650 + SplitterWidth + 33 + 13 when the right table (100 + 50 +
            // 500) needs no scroll bar.
            return width1 + width2 + SplitContainer.SplitterWidth + FormConstants.FRAME_BUFFER + 13;
        }
    }
}
