/*
 * Shows failed-packet figures in two sorted tables, one row per node and one per RWAL, on the
 * shared two-table detail form. Both constructors defer to the base form, one with a time range,
 * and then build the designer layout; InitializeGridColumns defines the columns.
 */
using System;
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public partial class FailedPacketDetail : Detail_TwoTableContainer<WPTFailedPacketData, RWALFailedPacketData>
    {
        public FailedPacketDetail()
            : base()
        {
            InitializeComponent();
        }

        public FailedPacketDetail(DateTime startTime, DateTime endTime)
            : base(startTime, endTime) 
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both tables get the same seven columns in the same order; only the ID header differs.
        /// Each is sorted on the "rate" key given to the Failure Rate column, highest first, so
        /// SortPropertyName must match that key.
        /// </summary>
        public override void InitializeGridColumns()
        {
            FirstTable.AddColumn("Node ID", "id", FormConstants.COLUMN_WIDTH_ID);
            FirstTable.AddColumn("Dropped", "dropped", FormConstants.COLUMN_WIDTH_DROPPED);
            FirstTable.AddColumn("Expected", "expectedtotal", FormConstants.COLUMN_WIDTH_TOTAL);
            FirstTable.AddColumn("Actual", "actualtotal", FormConstants.COLUMN_WIDTH_TOTAL);
            FirstTable.AddColumn("Failure Rate (%)", "rate", FormConstants.COLUMN_WIDTH_RATE);
            FirstTable.AddColumn("Status", "status", FormConstants.COLUMN_WIDTH_STATUS);
            FirstTable.AddColumn("Version", "version", FormConstants.COLUMN_WIDTH_VERSION);            
            FirstTable.SortPropertyName = "rate";
            FirstTable.DefaultSortDescending();

            SecondTable.AddColumn("RWAL ID", "id", FormConstants.COLUMN_WIDTH_ID);
            SecondTable.AddColumn("Dropped", "dropped", FormConstants.COLUMN_WIDTH_DROPPED);
            SecondTable.AddColumn("Expected", "expectedtotal", FormConstants.COLUMN_WIDTH_TOTAL);
            SecondTable.AddColumn("Actual", "actualtotal", FormConstants.COLUMN_WIDTH_TOTAL);
            SecondTable.AddColumn("Failure Rate (%)", "rate", FormConstants.COLUMN_WIDTH_RATE);
            SecondTable.AddColumn("Status", "status", FormConstants.COLUMN_WIDTH_STATUS);
            SecondTable.AddColumn("Version", "version", FormConstants.COLUMN_WIDTH_VERSION);
            SecondTable.SortPropertyName = "rate";
            SecondTable.DefaultSortDescending();
        }
    }
}
