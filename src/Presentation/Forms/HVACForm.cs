/*
 * Windows Forms view for an HVAC check page that leaves all decisions to an HVACViewPresenter. The
 * constructor builds the controls and then the presenter, passing itself so the presenter can
 * drive the IHVACView properties. User actions flow back through the checkbox and button handlers
 * into presenter calls. WinForms raises CheckedChanged whenever Checked changes, so setting the
 * review or calibration checkbox from code also notifies the presenter.
 */
using System;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Models;

namespace EvnoTec.Presentation.Forms
{
    public class HVACForm : Form, IHVACView
    {
        /// <summary>
        /// Created in the constructor and kept for the form's lifetime; GetPresenter exposes it.
        /// </summary>
        private HVACViewPresenter presenter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ImageList imageListItem;
        private System.Windows.Forms.Label lbl_HVAC_CAL;
        private System.Windows.Forms.Button btn_HVAC_CAL;
        private System.Windows.Forms.CheckBox cb_HVAC_CAL;
        private System.Windows.Forms.CheckBox cb_HVAC;
        private System.Windows.Forms.Label lblCal_Title;
        private System.Windows.Forms.PictureBox pBoxCal;
        private System.Windows.Forms.Label lblReview;
        private System.Windows.Forms.PictureBox pBoxReview;

        /// <summary>
        /// Designer-maintained layout of a calibration row (checkbox, status icon, title, summary
        /// label, details button) and a review row. Image list keys 0 to 3 hold the OK, warning,
        /// error and question icons used by the image setters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HVACForm));
			this.imageListItem = new System.Windows.Forms.ImageList(this.components);
			this.lbl_HVAC_CAL = new System.Windows.Forms.Label();
			this.btn_HVAC_CAL = new System.Windows.Forms.Button();
			this.cb_HVAC_CAL = new System.Windows.Forms.CheckBox();
			this.cb_HVAC = new System.Windows.Forms.CheckBox();
			this.lblCal_Title = new System.Windows.Forms.Label();
			this.pBoxCal = new System.Windows.Forms.PictureBox();
			this.lblReview = new System.Windows.Forms.Label();
			this.pBoxReview = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pBoxCal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pBoxReview)).BeginInit();
			this.SuspendLayout();
			// 
			// imageListItem
			// 
			this.imageListItem.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListItem.ImageStream")));
			this.imageListItem.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListItem.Images.SetKeyName(0, "OK4_16.png");
			this.imageListItem.Images.SetKeyName(1, "Warning16.png");
			this.imageListItem.Images.SetKeyName(2, "Error1_16.png");
			this.imageListItem.Images.SetKeyName(3, "Question.ico");
			// 
			// lbl_HVAC_CAL
			// 
			this.lbl_HVAC_CAL.AutoSize = true;
			this.lbl_HVAC_CAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lbl_HVAC_CAL.Location = new System.Drawing.Point(243, 44);
			this.lbl_HVAC_CAL.Name = "lbl_HVAC_CAL";
			this.lbl_HVAC_CAL.Size = new System.Drawing.Size(18, 20);
			this.lbl_HVAC_CAL.TabIndex = 20;
			this.lbl_HVAC_CAL.Text = "2";
			// 
			// btn_HVAC_CAL
			// 
			this.btn_HVAC_CAL.Location = new System.Drawing.Point(601, 43);
			this.btn_HVAC_CAL.Name = "btn_HVAC_CAL";
			this.btn_HVAC_CAL.Size = new System.Drawing.Size(92, 23);
			this.btn_HVAC_CAL.TabIndex = 19;
			this.btn_HVAC_CAL.Text = "Help/Details...";
			this.btn_HVAC_CAL.UseVisualStyleBackColor = true;
			this.btn_HVAC_CAL.Click += new System.EventHandler(this.btn_HVAC_CAL_Click);
			// 
			// cb_HVAC_CAL
			// 
			this.cb_HVAC_CAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cb_HVAC_CAL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.cb_HVAC_CAL.ImageList = this.imageListItem;
			this.cb_HVAC_CAL.Location = new System.Drawing.Point(19, 41);
			this.cb_HVAC_CAL.Name = "cb_HVAC_CAL";
			this.cb_HVAC_CAL.Size = new System.Drawing.Size(19, 26);
			this.cb_HVAC_CAL.TabIndex = 18;
			this.cb_HVAC_CAL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.cb_HVAC_CAL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.cb_HVAC_CAL.UseVisualStyleBackColor = true;
			this.cb_HVAC_CAL.CheckedChanged += new System.EventHandler(this.cb_HVAC_CAL_CheckedChanged);
			// 
			// cb_HVAC
			// 
			this.cb_HVAC.AutoSize = true;
			this.cb_HVAC.Location = new System.Drawing.Point(530, 6);
			this.cb_HVAC.Name = "cb_HVAC";
			this.cb_HVAC.Size = new System.Drawing.Size(15, 14);
			this.cb_HVAC.TabIndex = 17;
			this.cb_HVAC.UseVisualStyleBackColor = true;
			this.cb_HVAC.CheckedChanged += new System.EventHandler(this.cb_HVAC_CheckedChanged);
			// 
			// lblCal_Title
			// 
			this.lblCal_Title.AutoSize = true;
			this.lblCal_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblCal_Title.Location = new System.Drawing.Point(51, 44);
			this.lblCal_Title.Name = "lblCal_Title";
			this.lblCal_Title.Size = new System.Drawing.Size(196, 20);
			this.lblCal_Title.TabIndex = 29;
			this.lblCal_Title.Text = "Zone Performance Status:";
			// 
			// pBoxCal
			// 
			this.pBoxCal.Location = new System.Drawing.Point(35, 45);
			this.pBoxCal.Name = "pBoxCal";
			this.pBoxCal.Size = new System.Drawing.Size(20, 20);
			this.pBoxCal.TabIndex = 28;
			this.pBoxCal.TabStop = false;
			// 
			// lblReview
			// 
			this.lblReview.AutoSize = true;
			this.lblReview.Location = new System.Drawing.Point(562, 6);
			this.lblReview.Name = "lblReview";
			this.lblReview.Size = new System.Drawing.Size(133, 13);
			this.lblReview.TabIndex = 65;
			this.lblReview.Text = "Please Review Information";
			// 
			// pBoxReview
			// 
			this.pBoxReview.Location = new System.Drawing.Point(546, 4);
			this.pBoxReview.Name = "pBoxReview";
			this.pBoxReview.Size = new System.Drawing.Size(20, 20);
			this.pBoxReview.TabIndex = 64;
			this.pBoxReview.TabStop = false;
			// 
			// HVACForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(710, 263);
			this.Controls.Add(this.lblReview);
			this.Controls.Add(this.pBoxReview);
			this.Controls.Add(this.lblCal_Title);
			this.Controls.Add(this.pBoxCal);
			this.Controls.Add(this.lbl_HVAC_CAL);
			this.Controls.Add(this.btn_HVAC_CAL);
			this.Controls.Add(this.cb_HVAC_CAL);
			this.Controls.Add(this.cb_HVAC);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "HVACForm";
			this.Text = "HVACForm";
			((System.ComponentModel.ISupportInitialize)(this.pBoxCal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pBoxReview)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }

        #endregion

        public HVACForm()
        {
            InitializeComponent();
            // Double-buffered user painting reduces flicker on redraw.
            SetStyle(ControlStyles.UserPaint |
                    ControlStyles.AllPaintingInWmPaint |
                    ControlStyles.DoubleBuffer, true);
            // Built after InitializeComponent, so the controls exist when the presenter receives
            // this view.
            presenter = new HVACViewPresenter(this);
        }

        public HVACViewPresenter GetPresenter()
        {
            return presenter;
        }


        #region IHVACView Members

        public bool ReviewChecked
        {
            get { return cb_HVAC.Checked; }
            set { cb_HVAC.Checked = value; }
        }

        public string CalibrationSummary
        {
            get { return lbl_HVAC_CAL.Text; }
            set { lbl_HVAC_CAL.Text = value; }
        }

        /// <summary>
        /// imageIndex indexes imageListItem, so values outside 0 to 3 throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void CalibrationItemImage(int imageIndex)
        {
            pBoxCal.Image = this.imageListItem.Images[imageIndex];
        }

        public bool EnableCalibrationItem
        {
            set
            {
                // Enabling clears a leftover acknowledgement, which fires
                // cb_HVAC_CAL_CheckedChanged and tells the presenter. Disabling forces the
                // checkbox to be visible.
                if (value && cb_HVAC_CAL.Checked)
                {
                    cb_HVAC_CAL.Checked = false;
                }

                if (!value && !CalibrationCheckVisible)
                {
                    CalibrationCheckVisible = true;
                }
                cb_HVAC_CAL.Enabled = value;
                lbl_HVAC_CAL.Enabled = value;
                btn_HVAC_CAL.Enabled = value;
            }

            get
            {
                // True only when all three are enabled, so disabling just the button through
                // EnableDetail_CAL makes this false.
                return cb_HVAC_CAL.Enabled && lbl_HVAC_CAL.Enabled && btn_HVAC_CAL.Enabled;
            }
        }

        public bool CalibrationAckChecked
        {
            get
            {
                return cb_HVAC_CAL.Checked;
            }
            set
            {
                cb_HVAC_CAL.Checked = value;
            }
        }

        public bool CalibrationCheckVisible
        {
            get { return cb_HVAC_CAL.Visible; }
            set { cb_HVAC_CAL.Visible = value; }
        }

        public bool EnableReview
        {
            set
            {
                // Enabling unchecks the review box, which also reports false to the presenter
                // through cb_HVAC_CheckedChanged.
                if (value && cb_HVAC.Checked)
                {
                    cb_HVAC.Checked = false;
                }
                cb_HVAC.Enabled = value;
                pBoxReview.Visible = value;

                // This runs for both true and false, so any assignment resets the icon to warning
                // and the text to STR_REVIEW_BEFORE.
                ReviewImage((int)Images.Warning);
                ReviewLableText = Properties.Resources.STR_REVIEW_BEFORE;
            }

            get
            {
                return cb_HVAC.Enabled;
            }
        }


        public void ReviewImage(int imageIndex)
        {
            pBoxReview.Image = imageListItem.Images[imageIndex];
        }


        public string ReviewLableText
        {
            set { lblReview.Text = value; }
            get { return lblReview.Text; }
        }


        public bool EnableDetail_CAL
        {
            set
            {
                btn_HVAC_CAL.Enabled = value;
            }

            get
            {
                return btn_HVAC_CAL.Enabled;
            }
        }

        #endregion

        
        #region IBaseView Members
        public void ShowErrorMessage(string message)
        {
            // Shows a modal box with a fixed caption, an OK button and the error icon.
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion


        #region Winform events


        private void btn_HVAC_CAL_Click(object sender, EventArgs e)
        {
            // NavigateTo receives the fixed key hvac_detail.
            presenter.NavigateTo("hvac_detail");

        }

        private void cb_HVAC_CheckedChanged(object sender, EventArgs e)
        {
            presenter.ReviewChanged(cb_HVAC.Checked);
        }

        #endregion

        private void cb_HVAC_CAL_CheckedChanged(object sender, EventArgs e)
        {
            // Tab_HVAC.Calibration tells the presenter which item's acknowledgement changed.
            presenter.CheckChanged(Tab_HVAC.Calibration, cb_HVAC_CAL.Checked);
        }

    }
}
