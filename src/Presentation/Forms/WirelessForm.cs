using System;
using System.Drawing;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;

namespace EvnoTec.Presentation.Forms
{
    public partial class WirelessForm : Form, IWirelessView
    {
        private WirelessViewPresenter presenter;

        public WirelessForm()
        {
            InitializeComponent();

            // AllPaintingInWmPaint only takes effect together with UserPaint. With double
            // buffering, the three settings cut flicker while the routing image is redrawn.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            presenter = new WirelessViewPresenter(this);
        }

        public WirelessViewPresenter GetPresenter()
        {
            return this.presenter;
        }

        #region IWirelessView Members

        public bool EnableView
        {
            get
            {
                // This reads true only when all four controls are enabled, so disabling just one
                // navigation button makes EnableView read false.
                return this.btn_Wireless_Previous.Enabled && this.btn_Wireless_Next.Enabled &&
                    this.pBox_Wireless.Enabled && this.btn_Wireless_Detail.Enabled;
            }
            set
            {
                this.btn_Wireless_Previous.Enabled = value;
                this.btn_Wireless_Next.Enabled = value;
                this.pBox_Wireless.Enabled = value;
                this.btn_Wireless_Detail.Enabled = value;
            }
        }

        public bool EnablePreviousButton
        {
            get
            {
                return this.btn_Wireless_Previous.Enabled;
            }
            set
            {
                this.btn_Wireless_Previous.Enabled = value;
            }
        }

        public bool EnableNextButton
        {
            get
            {
                return this.btn_Wireless_Next.Enabled;
            }
            set
            {
                this.btn_Wireless_Next.Enabled = value;
            }
        }

        /// <summary>
        /// This returns the control itself, so callers can change any of its properties.
        /// </summary>
        public System.Windows.Forms.PictureBox RoutingPictureBox
        {
            get { return this.pBox_Wireless; }
        }

        public System.Drawing.Image RoutingImage
        {
            get { return this.pBox_Wireless.Image; }
            set { this.pBox_Wireless.Image = value; }
        }

        public string CurrentPageLabel
        {
            get { return this.lblCurrentPosition.Text; }
            set { this.lblCurrentPosition.Text = value; }
        }

        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion

        #region Events

        private void btn_Wireless_Previous_Click(object sender, EventArgs e)
        {
            presenter.Previous();
        }

        private void btn_Wireless_Next_Click(object sender, EventArgs e)
        {
            presenter.Next();
        }

        private void btn_Wireless_Detail_Click(object sender, EventArgs e)
        {
            presenter.NavigateTo("wireless_detail");
        }

        #endregion

        /// <summary>
        /// Copies the part of the image at the scroll offsets into the visible area, leaving room
        /// for any shown bar. For example, a box at the origin sized 400x300, with a 17px vertical
        /// bar and offsets 50,120, copies source (50,120,383,300) to (0,0,383,300).
        /// </summary>
        private void Handle_Scroll(object sender, ScrollEventArgs e)
        {
            // Display the image based on where the scrollbar moved.
            Graphics g = pBox_Wireless.CreateGraphics();

            // Figure out which scrollbars are shown.
            int bottom_space = (this.hScrollBarWireless.Visible ? this.hScrollBarWireless.Height : 0);
            int right_space = (this.vScrollBarWireless.Visible ? this.vScrollBarWireless.Width : 0);

            g.DrawImage(this.pBox_Wireless.Image,
                new Rectangle(0, 0, this.pBox_Wireless.Right - right_space, this.pBox_Wireless.Bottom - bottom_space),
                new Rectangle(this.hScrollBarWireless.Value,
                    this.vScrollBarWireless.Value,
                    this.pBox_Wireless.Right - right_space,
                    this.pBox_Wireless.Bottom - bottom_space),
                GraphicsUnit.Pixel);
            // Graphics from CreateGraphics holds a device context, so it is disposed here. Update
            // then paints any pending invalidation at once.
            g.Dispose();
            pBox_Wireless.Update();
        }

        private void panelLower_Resize(object sender, EventArgs e)
        {
            // Both helpers read Image sizes and would throw without an image.
            if (this.pBox_Wireless.Image != null)
            {
                // DisplayScrollBars must run first, because SetScrollBarValues sizes each bar from
                // the other bar's visibility.
                DisplayScrollBars();
                SetScrollBarValues();
                this.Refresh();
                this.ParentForm.Refresh();
            }
        }

        /// <summary>
        /// Example: a box 400 wide with a 17px bar shows the horizontal bar for a 450px image (400
        /// &gt; 433 is false) and hides it for a 410px image.
        /// </summary>
        public void DisplayScrollBars()
        {
            // Display or hide the scroll bars as needed.
            if (this.pBox_Wireless.Width > this.pBox_Wireless.Image.Width - vScrollBarWireless.Width)
                hScrollBarWireless.Visible = false;
            else
                hScrollBarWireless.Visible = true;

            if (this.pBox_Wireless.Height > this.pBox_Wireless.Image.Height - hScrollBarWireless.Height)
                vScrollBarWireless.Visible = false;
            else
                vScrollBarWireless.Visible = true;
        }

        /// <summary>
        /// Example: a 1000px image in a 400px client with the vertical bar shown gives Maximum
        /// 600+17=617, LargeChange 61, SmallChange 30, and final Maximum 678. A bar's Value can
        /// reach only Maximum-LargeChange+1, which is 617 here, the full offset.
        /// </summary>
        public void SetScrollBarValues()
        {
            // Set Minimum, Maximum, LargeChange and SmallChange values.
            this.vScrollBarWireless.Minimum = 0;

            // Minimum stays 0, so Value is the source pixel offset used by Handle_Scroll.
            this.hScrollBarWireless.Minimum = 0;

            // If the offset does not make the Maximum less than zero, set its value.
            if ((this.pBox_Wireless.Image.Size.Width - this.pBox_Wireless.ClientSize.Width) > 0)
            {
                this.hScrollBarWireless.Maximum = this.pBox_Wireless.Image.Size.Width - this.pBox_Wireless.ClientSize.Width;
            }
            // If the VScrollBar is visible, adjust the Maximum of the 
            // HSCrollBar to account for the width of the VScrollBar.  
            if (this.vScrollBarWireless.Visible)
            {
                this.hScrollBarWireless.Maximum += this.vScrollBarWireless.Width;
            }

            // Then we set its Large and Small Change values.
            // The large change value is 1/10 the Maximum size (arbitrarily set).
            this.hScrollBarWireless.LargeChange = this.hScrollBarWireless.Maximum / 10;

            // The small change value is 1/20 the Maximum size (arbitrarily set).
            this.hScrollBarWireless.SmallChange = this.hScrollBarWireless.Maximum / 20;

            // Adjust the maximums to make the scroll boxes the proper size.
            this.hScrollBarWireless.Maximum += this.hScrollBarWireless.LargeChange;

            // If the offset does not make the Maximum less than zero, set its value.
            if ((this.pBox_Wireless.Image.Size.Height - this.pBox_Wireless.ClientSize.Height) > 0)
            {
                this.vScrollBarWireless.Maximum = this.pBox_Wireless.Image.Size.Height - this.pBox_Wireless.ClientSize.Height;
            }

            // If the HScrollBar is visible, adjust the Maximum of the 
            // VScrollBar to account for the height of the HScrollBar.  
            if (this.hScrollBarWireless.Visible)
            {
                this.vScrollBarWireless.Maximum += this.hScrollBarWireless.Height;
            }
            // The large change value is 1/10 the Maximum size (arbitrarily set).
            this.vScrollBarWireless.LargeChange = this.vScrollBarWireless.Maximum / 10;

            // The small change value is 1/20 the Maximum size (arbitrarily set).
            this.vScrollBarWireless.SmallChange = this.vScrollBarWireless.Maximum / 20;

            // Adjust the maximums to make the scroll boxes the proper size.
            this.vScrollBarWireless.Maximum += this.vScrollBarWireless.LargeChange;
        }
    }
}
