/*
 * Shows rows of type T in a read-only grid under a header of title and summary, and tells its
 * container how much width those rows need. The EntityListViewPresenter is given this control as
 * its IEntityListView. SetItems replaces the bound SortableList. The sort members sort that list
 * by the property named in SortPropertyName. Columns should be added before a default sort,
 * because Sort sets the header glyph only on columns that already exist. GetTotalColumnWidth and
 * VerticalScrollNeeded answer from the current items and columns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvnoTec.BusinessLogic.DataModel.Base;
using EvnoTec.Presentation.Logic;

namespace EvnoTec.Presentation.Forms
{
    /// <summary>
    /// Table of a detail window: a title, a summary and a sortable grid of the rows of type T
    /// taken from the current diagnostic result.
    /// </summary>
    public partial class Detail_TableControl<T> : UserControl, IEntityListView<T> where T : DomainObject, new()
    {
        protected EntityListViewPresenter<T> presenter;

        /// <summary>
        /// Starts empty, so the width and scroll checks return 0 and false before any SetItems
        /// call; SetItems replaces this list rather than changing it.
        /// </summary>
        private SortableList<T> items = new SortableList<T>();
        /// <summary>
        /// Empty means no sort, because Sort finds no property with that name and returns.
        /// </summary>
        private string sortPropertyName = string.Empty;

        #region Constructors

        public Detail_TableControl()
        {
            InitializeComponent();
            // The presenter gets this control as its view; the second constructor also passes it
            // the time range.
            presenter = new EntityListViewPresenter<T>(this);
        }

        public Detail_TableControl(DateTime startTime, DateTime endTime)
        {
            InitializeComponent();
            presenter = new EntityListViewPresenter<T>(this, startTime, endTime);
        }

        #endregion

        #region Properties

        public string TableTitle
        {
            get { return lblTitle.Text; }
            set
            {
                lblTitle.Text = value;
                LayoutHeader();
            }
        }

        public string TableSummary
        {
            get { return lblSummary.Text; }
            set
            {
                // Null becomes empty, so LayoutHeader treats it as no summary and keeps the header
                // one line high.
                lblSummary.Text = value ?? string.Empty;
                LayoutHeader();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Adds a column bound to the property of T of the given name (case-insensitive).
        /// </summary>
        public void AddColumn(string headerText, string dataPropertyName, int width)
        {
            // The lookup ignores case, so "networkid" resolves to the property's own spelling.
            // That spelling is stored in DataPropertyName, which Sort compares case-sensitively
            // when it places the glyph. If no property matches, the given text is kept.
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T)).Find(dataPropertyName, true);

            DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
            column.HeaderText = headerText;
            column.DataPropertyName = property != null ? property.Name : dataPropertyName;
            column.Name = column.DataPropertyName;
            column.Width = width;
            // With a bound sortable list, clicking this header lets the grid sort the rows.
            column.SortMode = DataGridViewColumnSortMode.Automatic;
            dataGridView.Columns.Add(column);
        }

        public void DefaultSortDescending()
        {
            Sort(ListSortDirection.Descending);
        }

        /// <summary>
        /// Sum of the column widths; 0 when the table has no rows.
        /// </summary>
        public int GetTotalColumnWidth()
        {
            // An empty table needs no width even when columns are defined; containers take 0 as
            // nothing to show.
            if (items.Count == 0)
            {
                return 0;
            }

            int width = 0;
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                // Hidden columns take no space.
                if (column.Visible)
                {
                    width += column.Width;
                }
            }
            return width;
        }

        /// <summary>
        /// True when the rows do not fit in the height of the grid.
        /// </summary>
        public bool VerticalScrollNeeded()
        {
            if (items.Count == 0)
            {
                return false;
            }

            // Lays out the form first and then this control, so the grid's docked height below the
            // header is current before it is read.
            Form form = FindForm();
            if (form != null)
            {
                form.PerformLayout();
            }
            PerformLayout();

            // Treats every row as having the template height. Example: 10 rows of 22 give 220; a
            // client height of 176 less a 23-pixel column header leaves 153, so a scroll bar is
            // needed.
            int rowsHeight = items.Count * dataGridView.RowTemplate.Height;
            int available = dataGridView.ClientSize.Height - dataGridView.ColumnHeadersHeight;
            return rowsHeight > available;
        }

        #endregion

        #region IEntityListView<T> Members

        public void SetItems(IList<T> list)
        {
            // Copies the list, so later changes to the caller's list do not show here; null gives
            // an empty table.
            items = new SortableList<T>(list == null ? new List<T>() : new List<T>(list));
            dataGridView.DataSource = items;
        }

        public void ShowMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public void ShowError(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void DefaultSort()
        {
            Sort(ListSortDirection.Ascending);
        }

        public string SortPropertyName
        {
            get { return sortPropertyName; }
            set { sortPropertyName = value ?? string.Empty; }
        }

        #endregion

        #region Private Methods

        private void Sort(ListSortDirection direction)
        {
            // Uses the same case-insensitive lookup as AddColumn.
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T)).Find(sortPropertyName, true);
            if (property == null)
            {
                return;
            }

            ((IBindingList)items).ApplySort(property, direction);

            // Marks only the sorted column and clears all the others, so one glyph shows at a
            // time.
            foreach (DataGridViewColumn column in dataGridView.Columns)
            {
                if (column.DataPropertyName == property.Name)
                {
                    column.HeaderCell.SortGlyphDirection = direction == ListSortDirection.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                }
                else
                {
                    column.HeaderCell.SortGlyphDirection = SortOrder.None;
                }
            }
        }

        /// <summary>
        /// Puts the summary after the title, or below it when the line is too short.
        /// </summary>
        private void LayoutHeader()
        {
            // Leaves a 6-pixel gap after the title.
            int right = lblTitle.Right + 6;
            // Example: a title ending at 100 gives 106. A 200-wide summary fits a 400-wide panel
            // (306 <= 400) and stays on the title line, but in a 250-wide panel it moves below the
            // title. An empty summary always stays on the line.
            if (string.IsNullOrEmpty(lblSummary.Text) || right + lblSummary.Width <= panelHeader.ClientSize.Width)
            {
                lblSummary.Location = new System.Drawing.Point(right, lblTitle.Top);
                // The panel height follows the lowest label plus 4, which also moves the grid
                // docked below it.
                panelHeader.Height = lblTitle.Bottom + 4;
            }
            else
            {
                lblSummary.Location = new System.Drawing.Point(lblTitle.Left, lblTitle.Bottom + 2);
                panelHeader.Height = lblSummary.Bottom + 4;
            }
        }

        private void panelHeader_Resize(object sender, EventArgs e)
        {
            // Re-fits the summary when the width changes. The height that LayoutHeader sets can
            // raise this event again, but a second pass sets the same height.
            LayoutHeader();
        }

        #endregion
    }
}
