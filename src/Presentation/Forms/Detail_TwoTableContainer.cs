/*
 * Hosts two tables in a split container, stacked top and bottom by default, and works out the
 * window width they need. Each constructor builds the two Detail_TableControl instances, with or
 * without a time range, and places them in the panels. It then calls the virtual
 * InitializeGridColumns, which derived forms override to add columns and set the sort. GetWidth
 * combines the two table widths according to the split orientation. A size handler keeps the
 * stacked panels equal in height.
 */
using System;
using System.Windows.Forms;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.Presentation.Forms
{
    /// <summary>
    /// Content form of a detail window holding two tables (rows of type T1 and T2), one above the other
    /// by default. The tables are built and filled here, so GetWidth() is meaningful right after construction.
    /// </summary>
    public class Detail_TwoTableContainer<T1, T2> : Form
        where T1 : DomainObject, new()
        where T2 : DomainObject, new()
    {
        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer;
        private Detail_TableControl<T1> firstTable;
        private Detail_TableControl<T2> secondTable;

        #region Constructors

        public Detail_TwoTableContainer()
        {
            // InitializeGridColumns runs from this constructor, so an override executes before the
            // derived constructor's body, including that form's own InitializeComponent.
            InitializeComponent(new Detail_TableControl<T1>(), new Detail_TableControl<T2>());
            InitializeGridColumns();
        }

        public Detail_TwoTableContainer(DateTime startTime, DateTime endTime)
        {
            InitializeComponent(new Detail_TableControl<T1>(startTime, endTime), new Detail_TableControl<T2>(startTime, endTime));
            InitializeGridColumns();
        }

        #endregion

        #region Properties

        public Detail_TableControl<T1> FirstTable
        {
            get { return firstTable; }
        }

        public Detail_TableControl<T2> SecondTable
        {
            get { return secondTable; }
        }

        public SplitContainer SplitContainer
        {
            get { return splitContainer; }
        }

        #endregion

        /// <summary>
        /// Adds the columns of both tables and sorts them; overridden by every detail form.
        /// </summary>
        public virtual void InitializeGridColumns()
        {
        }

        /// <summary>
        /// Width the detail window needs to show both tables; 0 when both tables have no rows.
        /// </summary>
        public virtual int GetWidth()
        {
            int width1 = firstTable.GetTotalColumnWidth();
            int width2 = secondTable.GetTotalColumnWidth();
            if (width1 == 0 && width2 == 0)
            {
                return 0;
            }

            // A table with no rows skips the scroll check and its layout pass, and adds nothing to
            // the width.
            if (width1 > 0 && firstTable.VerticalScrollNeeded())
            {
                width1 += FormConstants.SCROLL_WIDTH_BUFFER;
            }
            if (width2 > 0 && secondTable.VerticalScrollNeeded())
            {
                width2 += FormConstants.SCROLL_WIDTH_BUFFER;
            }

            // Horizontal orientation stacks the tables, so the wider one sets the width; side by
            // side, the widths add. Example: widths of 300 and 450 give 450 plus the frame when
            // stacked, or 750 plus the splitter and frame side by side.
            if (splitContainer.Orientation == Orientation.Horizontal)
            {
                return Math.Max(width1, width2) + FormConstants.FRAME_BUFFER;
            }
            return width1 + width2 + splitContainer.SplitterWidth + FormConstants.FRAME_BUFFER;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent(Detail_TableControl<T1> table1, Detail_TableControl<T2> table2)
        {
            this.firstTable = table1;
            this.secondTable = table2;
            this.splitContainer = new SplitContainer();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.firstTable);
            this.splitContainer.Panel2.Controls.Add(this.secondTable);
            this.splitContainer.TabIndex = 0;
            this.splitContainer.SizeChanged += new EventHandler(this.splitContainer_SizeChanged);
            // 
            // firstTable
            // 
            this.firstTable.Dock = DockStyle.Fill;
            this.firstTable.Name = "firstTable";
            this.firstTable.TabIndex = 0;
            // 
            // secondTable
            // 
            this.secondTable.Dock = DockStyle.Fill;
            this.secondTable.Name = "secondTable";
            this.secondTable.TabIndex = 0;
            // 
            // Detail_TwoTableContainer
            // 
            this.Controls.Add(this.splitContainer);
            this.Name = "Detail_TwoTableContainer";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Keeps the two stacked tables the same height.
        /// </summary>
        private void splitContainer_SizeChanged(object sender, EventArgs e)
        {
            // Moves the splitter only when each panel can still get at least Panel1MinSize.
            // Example: a height of 201 with a splitter of 4 puts the splitter at 98.
            if (splitContainer.Orientation == Orientation.Horizontal && splitContainer.Height > 2 * splitContainer.Panel1MinSize + splitContainer.SplitterWidth)
            {
                splitContainer.SplitterDistance = (splitContainer.Height - splitContainer.SplitterWidth) / 2;
            }
        }
    }
}
