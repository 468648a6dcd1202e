using System.Windows.Forms;
using EvnoTec.BusinessLogic.DataModel.Base;

namespace EvnoTec.Presentation.Forms
{
    /// <summary>
    /// Content form of a detail window holding one table of rows of type T.
    /// The table is built and filled here, so GetWidth() is meaningful right after construction.
    /// </summary>
    public class Detail_SignleTableContainer<T> : Form where T : DomainObject, new()
    {
        private System.ComponentModel.IContainer components = null;
        private Detail_TableControl<T> table;

        public Detail_SignleTableContainer()
        {
            InitializeComponent();
            // Runs after InitializeComponent, which creates the table. Being a virtual call from
            // the constructor, an override runs before the derived constructor's body.
            InitializeGridColumns();
        }

        public Detail_TableControl<T> Table
        {
            get { return table; }
        }

        /// <summary>
        /// Adds the columns of the table and sorts it; overridden by every detail form.
        /// </summary>
        public virtual void InitializeGridColumns()
        {
        }

        /// <summary>
        /// Width the detail window needs to show the table; 0 when the table has no rows.
        /// </summary>
        public virtual int GetWidth()
        {
            int width = table.GetTotalColumnWidth();
            // Zero is returned without buffers, so callers can tell an empty table.
            if (width == 0)
            {
                return 0;
            }
            // Scroll buffer only when the rows overflow vertically.
            if (table.VerticalScrollNeeded())
            {
                width += FormConstants.SCROLL_WIDTH_BUFFER;
            }
            return width + FormConstants.FRAME_BUFFER;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.table = new Detail_TableControl<T>();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.Dock = DockStyle.Fill;
            this.table.Name = "table";
            this.table.TabIndex = 0;
            // 
            // Detail_SignleTableContainer
            // 
            this.Controls.Add(this.table);
            this.Name = "Detail_SignleTableContainer";
            this.ResumeLayout(false);
        }
    }
}
