/*
 * Shows four database facts (edition, maximum size, current size and data time range) as label
 * text, and exposes them through string properties that read and write those labels directly, so
 * any text assigned appears as-is. Every value label starts as "Unknown" until something sets it.
 * The constructor builds the controls first and then creates a DBDetailViewPresenter bound to this
 * form, which GetPresenter returns.
 */
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;

namespace EvnoTec.Presentation.Forms
{
    /// <summary>
    /// DBDetail.
    /// </summary>
    public class DBDetail : Form, IDBDetailView
    {
        protected DBDetailViewPresenter presenter;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblVersion_Title_DBDetail;
        private System.Windows.Forms.Label lblMaxSize_Title_DBDetail;
        private System.Windows.Forms.Label lblCurrentSize_Title_DBDetail;
        private System.Windows.Forms.Label lblRange_Title_DBDetail;
        private System.Windows.Forms.Label lblVersion_DBDetail;
        private System.Windows.Forms.Label lblMaxSize_DBDetail;
        private System.Windows.Forms.Label lblCurrentSize_DBDetail;
        private System.Windows.Forms.Label lblRange_DBDetail;

        /// <summary>
        /// Constructor method.
        /// </summary>
        public DBDetail()
        {
            // Required for Windows Form Designer support.
            InitializeComponent();

            // Created after InitializeComponent so the labels already exist if the presenter
            // touches the view properties while it is being constructed.
            presenter = new DBDetailViewPresenter(this);
        }

        /// <summary>
        /// Get the presenter class.
        /// </summary>
        /// <returns></returns>
        public DBDetailViewPresenter GetPresenter()
        {
            return presenter;
        }

        /// <summary>
        /// Show message window.
        /// </summary>
        /// <param name="message"></param>
        public void ShowErrorMessage(string message)
        {
            // MessageBox.Show is modal, so the caller blocks until the user clicks OK.
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Database server edition.
        /// </summary>
        public string DBEdition
        {
            // Returns the label's current text, which is "Unknown" until a value has been
            // assigned.
            get { return this.lblVersion_DBDetail.Text; }
            set { this.lblVersion_DBDetail.Text = value; }
        }

        /// <summary>
        /// Database maximum size limit.
        /// </summary>
        public string DBMaxSize
        {
            get { return this.lblMaxSize_DBDetail.Text; }
            set { this.lblMaxSize_DBDetail.Text = value; }
        }

        /// <summary>
        /// Current database size.
        /// </summary>
        public string DBCurrentSize
        {
            get { return this.lblCurrentSize_DBDetail.Text; }
            set { this.lblCurrentSize_DBDetail.Text = value; }
        }

        /// <summary>
        /// Data time range in database.
        /// </summary>
        public string TimeRange
        {
            get { return this.lblRange_DBDetail.Text; }
            set { this.lblRange_DBDetail.Text = value; }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Child components are released only on explicit disposal; the finalizer path skips
            // them and just calls the base class.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Lays out two columns on matching rows (y = 45, 87, 129, 171): titles at x = 45 and
        /// values at x = 160 to 187; AutoSize lets value labels grow with their text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblVersion_Title_DBDetail = new System.Windows.Forms.Label();
            this.lblMaxSize_Title_DBDetail = new System.Windows.Forms.Label();
            this.lblCurrentSize_Title_DBDetail = new System.Windows.Forms.Label();
            this.lblRange_Title_DBDetail = new System.Windows.Forms.Label();
            this.lblVersion_DBDetail = new System.Windows.Forms.Label();
            this.lblMaxSize_DBDetail = new System.Windows.Forms.Label();
            this.lblCurrentSize_DBDetail = new System.Windows.Forms.Label();
            this.lblRange_DBDetail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblVersion_Title_DBDetail
            // 
            this.lblVersion_Title_DBDetail.AutoSize = true;
            this.lblVersion_Title_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion_Title_DBDetail.Location = new System.Drawing.Point(45, 45);
            this.lblVersion_Title_DBDetail.Name = "lblVersion_Title_DBDetail";
            this.lblVersion_Title_DBDetail.Size = new System.Drawing.Size(124, 16);
            this.lblVersion_Title_DBDetail.TabIndex = 0;
            this.lblVersion_Title_DBDetail.Text = "SQL Server Edition:";
            // 
            // lblMaxSize_Title_DBDetail
            // 
            this.lblMaxSize_Title_DBDetail.AutoSize = true;
            this.lblMaxSize_Title_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxSize_Title_DBDetail.Location = new System.Drawing.Point(45, 87);
            this.lblMaxSize_Title_DBDetail.Name = "lblMaxSize_Title_DBDetail";
            this.lblMaxSize_Title_DBDetail.Size = new System.Drawing.Size(131, 16);
            this.lblMaxSize_Title_DBDetail.TabIndex = 1;
            this.lblMaxSize_Title_DBDetail.Text = "Max. Database Size:";
            // 
            // lblCurrentSize_Title_DBDetail
            // 
            this.lblCurrentSize_Title_DBDetail.AutoSize = true;
            this.lblCurrentSize_Title_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentSize_Title_DBDetail.Location = new System.Drawing.Point(45, 129);
            this.lblCurrentSize_Title_DBDetail.Name = "lblCurrentSize_Title_DBDetail";
            this.lblCurrentSize_Title_DBDetail.Size = new System.Drawing.Size(145, 16);
            this.lblCurrentSize_Title_DBDetail.TabIndex = 2;
            this.lblCurrentSize_Title_DBDetail.Text = "Current Database Size:";
            // 
            // lblRange_Title_DBDetail
            // 
            this.lblRange_Title_DBDetail.AutoSize = true;
            this.lblRange_Title_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange_Title_DBDetail.Location = new System.Drawing.Point(45, 171);
            this.lblRange_Title_DBDetail.Name = "lblRange_Title_DBDetail";
            this.lblRange_Title_DBDetail.Size = new System.Drawing.Size(118, 16);
            this.lblRange_Title_DBDetail.TabIndex = 3;
            this.lblRange_Title_DBDetail.Text = "Data Time Range:";
            // 
            // lblVersion_DBDetail
            // 
            this.lblVersion_DBDetail.AutoSize = true;
            this.lblVersion_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblVersion_DBDetail.Location = new System.Drawing.Point(166, 45);
            this.lblVersion_DBDetail.Name = "lblVersion_DBDetail";
            this.lblVersion_DBDetail.Size = new System.Drawing.Size(63, 16);
            this.lblVersion_DBDetail.TabIndex = 4;
            this.lblVersion_DBDetail.Text = "Unknown";
            // 
            // lblMaxSize_DBDetail
            // 
            this.lblMaxSize_DBDetail.AutoSize = true;
            this.lblMaxSize_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMaxSize_DBDetail.Location = new System.Drawing.Point(173, 87);
            this.lblMaxSize_DBDetail.Name = "lblMaxSize_DBDetail";
            this.lblMaxSize_DBDetail.Size = new System.Drawing.Size(63, 16);
            this.lblMaxSize_DBDetail.TabIndex = 5;
            this.lblMaxSize_DBDetail.Text = "Unknown";
            // 
            // lblCurrentSize_DBDetail
            // 
            this.lblCurrentSize_DBDetail.AutoSize = true;
            this.lblCurrentSize_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentSize_DBDetail.Location = new System.Drawing.Point(187, 129);
            this.lblCurrentSize_DBDetail.Name = "lblCurrentSize_DBDetail";
            this.lblCurrentSize_DBDetail.Size = new System.Drawing.Size(63, 16);
            this.lblCurrentSize_DBDetail.TabIndex = 6;
            this.lblCurrentSize_DBDetail.Text = "Unknown";
            // 
            // lblRange_DBDetail
            // 
            this.lblRange_DBDetail.AutoSize = true;
            this.lblRange_DBDetail.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRange_DBDetail.Location = new System.Drawing.Point(160, 171);
            this.lblRange_DBDetail.Name = "lblRange_DBDetail";
            this.lblRange_DBDetail.Size = new System.Drawing.Size(63, 16);
            this.lblRange_DBDetail.TabIndex = 7;
            this.lblRange_DBDetail.Text = "Unknown";
            // 
            // DBDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 312);
            this.Controls.Add(this.lblRange_DBDetail);
            this.Controls.Add(this.lblCurrentSize_DBDetail);
            this.Controls.Add(this.lblMaxSize_DBDetail);
            this.Controls.Add(this.lblVersion_DBDetail);
            this.Controls.Add(this.lblRange_Title_DBDetail);
            this.Controls.Add(this.lblCurrentSize_Title_DBDetail);
            this.Controls.Add(this.lblMaxSize_Title_DBDetail);
            this.Controls.Add(this.lblVersion_Title_DBDetail);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DBDetail";
            this.Text = "DBDetail";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
