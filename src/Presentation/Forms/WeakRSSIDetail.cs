/*
 * Shows RSSI rows in a single-table detail form with five columns, sorted by strength. The
 * constructor sets the form's fixed size and border. InitializeGridColumns adds each column by
 * header, property name and width, then sets the sort property and applies the default sort.
 */
using EvnoTec.BusinessLogic.DataModel;

namespace EvnoTec.Presentation.Forms
{
    public class WeakRSSIDetail : Detail_SignleTableContainer<RSSI>
    {
        private System.ComponentModel.IContainer components;

        public WeakRSSIDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Initializes the grid columns with the sorting of the table.
        /// </summary>
        public override void InitializeGridColumns()
        {
            Table.AddColumn("Weak Link", "link", FormConstants.COLUMN_WIDTH_NAME);
            
            Table.AddColumn("Strength", "strength", FormConstants.COLUMN_WIDTH_STRENGTH);
            Table.AddColumn("Fluctuating", "fluctuating", FormConstants.COLUMN_WIDTH_FLUCTUATING);
            Table.AddColumn("Entire Path", "path", FormConstants.COLUMN_WIDTH_PATH_SHORT);
            Table.AddColumn("Affected WPTs", "wpts", FormConstants.COLUMN_WIDTH_WPTS_SHORT);
            
            // The sort property must be one of the property names added above, and the columns
            // must exist before DefaultSort runs.
            Table.SortPropertyName = "strength";
            Table.DefaultSort();
        }

        /// <summary>
        /// Releases the components container when disposing, if one was created, before the base
        /// form disposes.
        /// </summary>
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
            this.SuspendLayout();
            // 
            // WeakRSSIDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 312);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "WeakRSSIDetail";
            this.Text = "WeakRSSIDetail";
            this.ResumeLayout(false);
        }
    }
}
