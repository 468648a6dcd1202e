/*
 * A Windows Forms view that shows six system health rows (hop count, failed packet rate, WPTs per
 * device, weak RSSI links, software update status and firmware versions) plus one overall review
 * checkbox. Each row has a summary label, a status picture taken from imageListItem, an
 * acknowledgement checkbox and a details button. The form builds its SystemViewPresenter around
 * itself and then only relays user actions to it: checkbox changes go to CheckChanged or
 * ReviewChanged, and button clicks go to NavigateTo with a fixed key. The presenter drives the
 * display back through the ISystemView properties and image methods below.
 */
using System;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Models;
using EvnoTec.Properties;

namespace EvnoTec.Presentation.Forms
{
    public partial class SystemForm : Form, ISystemView
    {
        /// <summary>
        /// The single presenter for this view, created once in the constructor and handed out by
        /// GetPresenter.
        /// </summary>
        SystemViewPresenter presenter;

        public SystemForm()
        {
            InitializeComponent();
            // Turns on user painting with double buffering so the form paints off-screen first,
            // which reduces flicker when many labels and images change at once.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Built after InitializeComponent, so the presenter receives a view whose controls all
            // exist.
            this.presenter = new SystemViewPresenter(this);
        }

        /// <summary>
        /// Returns the presenter created in the constructor, so outside code can drive this view
        /// through it.
        /// </summary>
        public SystemViewPresenter GetPresenter()
        {
            return this.presenter;
        }

        #region ISystemView Members

		/// <summary>
		/// Setting this raises cb_System.CheckedChanged when the value differs, so
		/// cb_System_CheckedChanged reports the new state to presenter.ReviewChanged even when the
		/// change comes from code.
		/// </summary>
		public bool ReviewChecked
		{
			get
			{
                return this.cb_System.Checked;
			}
			set
			{
                this.cb_System.Checked = value;
			}
		}

		/// <summary>
		/// Text of the hop count summary label; the setter only replaces the label text.
		/// </summary>
		public string HighHopSummary
		{
			get
			{
                return this.lbl_System_HOP.Text;
			}
			set
			{
                this.lbl_System_HOP.Text = value;
			}
		}

        /// <summary>
        /// imageIndex is a position in imageListItem, which holds five images from the designer; an
        /// index outside 0 to 4 makes the ImageCollection indexer throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void HighHopItemImage(int imageIndex)
        {
            this.pBoxHop.Image = this.imageListItem.Images[imageIndex];
        }

		/// <summary>
		/// The getter is true only when the checkbox, label and details button are all enabled, so
		/// switching off the button alone through EnableDetail_HOP makes it read false.
		/// </summary>
		public bool EnableHighHopItem
		{
			get
			{
				return (this.cb_System_HOP.Enabled && this.lbl_System_HOP.Enabled && this.btn_System_HOP.Enabled);
			}
			set
			{
                // Enabling clears any earlier acknowledgement; the uncheck raises CheckedChanged,
                // so the presenter gets CheckChanged(HOP, false) before the controls are enabled.
                if ((value == true) && (this.cb_System_HOP.Checked == true))
                    this.cb_System_HOP.Checked = false;

                // When disabling, a hidden checkbox is made visible again, so a disabled row still
                // shows its (greyed) checkbox.
                if (value == false && this.HighHopCheckVisible == false)
                    this.HighHopCheckVisible = true;

                // The details button is also enabled here, so this setter and EnableDetail_HOP
                // both change it and the last call wins.
                this.cb_System_HOP.Enabled = value;
                this.lbl_System_HOP.Enabled = value;
                this.btn_System_HOP.Enabled = value;
			}
		}

        /// <summary>
        /// Setting this from code raises CheckedChanged when the value differs, which in turn calls
        /// presenter.CheckChanged.
        /// </summary>
        public bool HighHopAckChecked
        {
            get
            {
                return this.cb_System_HOP.Checked;
            }
            set
            {
                this.cb_System_HOP.Checked = value;
            }
        }

        /// <summary>
        /// Only the checkbox is shown or hidden; the label, picture and details button keep their
        /// visibility.
        /// </summary>
        public bool HighHopCheckVisible
        {
            get
            {
                return this.cb_System_HOP.Visible;
            }
            set
            {
                this.cb_System_HOP.Visible = value;
            }
        }

        public string FailedPacketSummary
        {
            get
            {
                return this.lbl_System_PKT.Text;
            }
            set
            {
                this.lbl_System_PKT.Text = value;
            }
        }

        public void FailedPacketItemImage(int imageIndex)
        {
            this.pBoxFailed.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same rules as EnableHighHopItem, applied to the failed packet row: unchecking on enable
        /// reaches the presenter as CheckChanged(Failed, false).
        /// </summary>
        public bool EnableFailedPacketItem
        {
            get
            {
                return (this.cb_System_PKT.Enabled && this.lbl_System_PKT.Enabled && this.btn_System_PKT.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_System_PKT.Checked == true))
                    this.cb_System_PKT.Checked = false;

                if (value == false && this.FailedPacketCheckVisible == false)
                    this.FailedPacketCheckVisible = true;

                this.cb_System_PKT.Enabled = value;
                this.lbl_System_PKT.Enabled = value;
                this.btn_System_PKT.Enabled = value;
            }
        }

        public bool FailedPacketAckChecked
        {
            get
            {
                return this.cb_System_PKT.Checked;
            }
            set
            {
                this.cb_System_PKT.Checked = value;
            }
        }

        public bool FailedPacketCheckVisible
        {
            get
            {
                return this.cb_System_PKT.Visible;
            }
            set
            {
                this.cb_System_PKT.Visible = value;
            }
        }

        public string HighWPTSummary
        {
            get
            {
                return this.lbl_System_WPT.Text;
            }
            set
            {
                this.lbl_System_WPT.Text = value;
            }
        }

        public void HighWPTItemImage(int imageIndex)
        {
            this.pBoxWPTCount.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same rules as EnableHighHopItem for the WPTs per device row, whose checkbox reports as
        /// Tab_System.WPT.
        /// </summary>
        public bool EnableHighWPTItem
        {
            get
            {
                return (this.cb_System_WPT.Enabled && this.lbl_System_WPT.Enabled && this.btn_System_WPT.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_System_WPT.Checked == true))
                    this.cb_System_WPT.Checked = false;

                if (value == false && this.HighWPTCheckVisible == false)
                    this.HighWPTCheckVisible = true;

                this.cb_System_WPT.Enabled = value;
                this.lbl_System_WPT.Enabled = value;
                this.btn_System_WPT.Enabled = value;
            }
        }

        public bool HighWPTAckChecked
        {
            get
            {
                return this.cb_System_WPT.Checked;
            }
            set
            {
                this.cb_System_WPT.Checked = value;
            }
        }

        public bool HighWPTCheckVisible
        {
            get
            {
                return this.cb_System_WPT.Visible;
            }
            set
            {
                this.cb_System_WPT.Visible = value;
            }
        }

        public string RSSISummary
        {
            get
            {
                return this.lbl_System_RSSI.Text;
            }
            set
            {
                this.lbl_System_RSSI.Text = value;
            }
        }

        public void RSSIItemImage(int imageIndex)
        {
            this.pBoxRSSI.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same rules as EnableHighHopItem for the weak RSSI row, whose checkbox reports as
        /// Tab_System.RSSI.
        /// </summary>
        public bool EnableRSSIItem
        {
            get
            {
                return (this.cb_System_RSSI.Enabled && this.lbl_System_RSSI.Enabled && this.btn_System_RSSI.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_System_RSSI.Checked == true))
                    this.cb_System_RSSI.Checked = false;

                if (value == false && this.RSSICheckVisible == false)
                    this.RSSICheckVisible = true;

                this.cb_System_RSSI.Enabled = value;
                this.lbl_System_RSSI.Enabled = value;
                this.btn_System_RSSI.Enabled = value;
            }
        }

        public bool RSSIAckChecked
        {
            get
            {
                return this.cb_System_RSSI.Checked;
            }
            set
            {
                this.cb_System_RSSI.Checked = value;
            }
        }

        public bool RSSICheckVisible
        {
            get
            {
                return this.cb_System_RSSI.Visible;
            }
            set
            {
                this.cb_System_RSSI.Visible = value;
            }
        }

        public string SWUpdateSummary
        {
            get
            {
                return this.lbl_System_SW.Text;
            }
            set
            {
                this.lbl_System_SW.Text = value;
            }
        }

        /// <summary>
        /// An OK status is shown with the info picture instead of the OK picture; every other index
        /// is used as given. Same mapping as FWVersionItemImage.
        /// </summary>
        public void SWUpdateItemImage(int imageIndex)
        {
            if (imageIndex == (int)Images.OK)
                this.pBoxSW.Image = this.imageListItem.Images[(int)Images.Info];
            else
                this.pBoxSW.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same rules as EnableHighHopItem for the software update row, whose checkbox reports as
        /// Tab_System.SW.
        /// </summary>
        public bool EnableSWUpdateItem
        {
            get
            {
                return (this.cb_System_SW.Enabled && this.lbl_System_SW.Enabled && this.btn_System_SW.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_System_SW.Checked == true))
                    this.cb_System_SW.Checked = false;

                if (value == false && this.SWUpdateCheckVisible == false)
                    this.SWUpdateCheckVisible = true;

                this.cb_System_SW.Enabled = value;
                this.lbl_System_SW.Enabled = value;
                this.btn_System_SW.Enabled = value;
            }
        }

        public bool SWUpdateAckChecked
        {
            get
            {
                return this.cb_System_SW.Checked;
            }
            set
            {
                this.cb_System_SW.Checked = value;
            }
        }

        public bool SWUpdateCheckVisible
        {
            get
            {
                return this.cb_System_SW.Visible;
            }
            set
            {
                this.cb_System_SW.Visible = value;
            }
        }

		/// <summary>
		/// Reads and writes lbl_System_FW_WPT, which also takes part in EnableFWVersionItem.
		/// </summary>
		public string FWVersionSummary
		{
			get
			{
                return this.lbl_System_FW_WPT.Text;
			}
			set
			{
                this.lbl_System_FW_WPT.Text = value;
			}
		}

        /// <summary>
        /// As in SWUpdateItemImage, an OK index shows the info picture; other indexes pass straight
        /// through.
        /// </summary>
        public void FWVersionItemImage(int imageIndex)
        {
            if (imageIndex == (int)Images.OK)
                this.pBoxFW.Image = this.imageListItem.Images[(int)Images.Info];
            else
                this.pBoxFW.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same rules as EnableHighHopItem; the label checked and toggled here is
        /// lbl_System_FW_WPT.
        /// </summary>
        public bool EnableFWVersionItem
        {
            get
            {
                return (this.cb_System_FW.Enabled && this.lbl_System_FW_WPT.Enabled && this.btn_System_FW.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_System_FW.Checked == true))
                    this.cb_System_FW.Checked = false;

                if (value == false && this.FWVersionCheckVisible == false)
                    this.FWVersionCheckVisible = true;

                this.cb_System_FW.Enabled = value;
                this.lbl_System_FW_WPT.Enabled = value;
                this.btn_System_FW.Enabled = value;
            }
        }

        public bool FWVersionAckChecked
        {
            get
            {
                return this.cb_System_FW.Checked;
            }
            set
            {
                this.cb_System_FW.Checked = value;
            }
        }

        public bool FWVersionCheckVisible
        {
            get
            {
                return this.cb_System_FW.Visible;
            }
            set
            {
                this.cb_System_FW.Visible = value;
            }
        }

		/// <summary>
		/// The getter reads only the review checkbox; the setter also shows or hides the review
		/// picture.
		/// </summary>
		public bool EnableReview
		{
			get
			{
                return this.cb_System.Enabled;
			}
			set
			{
                // Enabling clears an earlier review tick, which reaches the presenter through
                // ReviewChanged(false).
                if ((value == true) && (this.cb_System.Checked == true))
                    this.cb_System.Checked = false;

                this.cb_System.Enabled = value;

                this.pBoxReview.Visible = value;
                // The warning picture and the STR_REVIEW_BEFORE text are set on every call, for
                // true and for false, so the label text is reset either way.
                this.ReviewImage((int)Images.Warning);
                this.ReviewLableText = Resources.STR_REVIEW_BEFORE;
			}
		}

        /// <summary>
        /// Same index rules as the row image methods: a position in imageListItem.
        /// </summary>
        public void ReviewImage(int imageIndex)
        {
            this.pBoxReview.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Text of the label beside the review checkbox; EnableReview overwrites it on every set.
        /// </summary>
        public string ReviewLableText
        {
            get
            {
                return this.lblReview.Text;
            }
            set
            {
                this.lblReview.Text = value;
            }
        }

        /// <summary>
        /// Changes only the details button, leaving the row's checkbox and label as they are;
        /// EnableHighHopItem also writes this button, so the later call decides its state.
        /// </summary>
        public bool EnableDetail_HOP
		{
			get
			{
				return this.btn_System_HOP.Enabled;
			}
			set
			{
                this.btn_System_HOP.Enabled = value;
			}
		}

		/// <summary>
		/// Button-only switch for the failed packet row, with the same overlap as EnableDetail_HOP.
		/// </summary>
		public bool EnableDetail_PKT
		{
			get
			{
				return this.btn_System_PKT.Enabled;
			}
			set
			{
                this.btn_System_PKT.Enabled = value;

			}
		}

		public bool EnableDetail_HWPT
		{
			get
			{
				return this.btn_System_WPT.Enabled;
			}
			set
			{
                this.btn_System_WPT.Enabled = value;
			}
		}

		public bool EnableDetail_RSSI
		{
			get
			{
				return this.btn_System_RSSI.Enabled;
			}
			set
			{
                this.btn_System_RSSI.Enabled = value;
			}
		}

		/// <summary>
		/// Button-only switch for the software update row; EnableSWUpdateItem also sets this
		/// button.
		/// </summary>
		public bool EnableDetail_SW
		{
			get
			{
				return this.btn_System_SW.Enabled;
			}
			set
			{
                this.btn_System_SW.Enabled = value;
			}
		}

		/// <summary>
		/// Button-only switch for the firmware row; EnableFWVersionItem also sets this button.
		/// </summary>
		public bool EnableDetail_FW
		{
			get
			{
				return this.btn_System_FW.Enabled;
			}
			set
			{
                this.btn_System_FW.Enabled = value;
			}
		}

		/// <summary>
		/// Shows a modal error box with one OK button and blocks the calling thread until it is
		/// closed.
		/// </summary>
		public void ShowErrorMessage(string message)
		{
			MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
        #endregion

        #region event handler for controls
        /// <summary>
        /// Each details button only passes its fixed key string to presenter.NavigateTo; the
        /// presenter decides what each key opens.
        /// </summary>
        private void btn_System_HOP_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("hop_detail");
        }

        private void btn_System_PKT_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("packet_detail");
        }

        private void btn_System_WPT_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("wptperdevice_detail");
        }

        private void btn_System_RSSI_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("rssi_detail");
        }

        private void btn_System_SW_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("swupdate_detail");
        }

        private void btn_System_FW_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("firmware_detail");
        }

        /// <summary>
        /// Fires for user clicks and for code that sets ReviewChecked or unchecks the box in
        /// EnableReview.
        /// </summary>
        private void cb_System_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.ReviewChanged(this.cb_System.Checked);
        }

        /// <summary>
        /// Each row checkbox reports its Tab_System value and new state, including changes made by
        /// the Enable and AckChecked setters.
        /// </summary>
        private void cb_System_HOP_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_System.HOP, this.cb_System_HOP.Checked);
        }

        private void cb_System_PKT_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_System.Failed, this.cb_System_PKT.Checked);
        }

        private void cb_System_WPT_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_System.WPT, this.cb_System_WPT.Checked);
        }

        private void cb_System_RSSI_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_System.RSSI, this.cb_System_RSSI.Checked);
        }

        private void cb_System_SW_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_System.SW, this.cb_System_SW.Checked);
        }

        private void cb_System_FW_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_System.FW, this.cb_System_FW.Checked);
        }

        #endregion

    }
}
