/*
 * A Windows Forms view for an installation check page, built as four parallel item groups
 * (database, WPT tally, RWAL tally, duplicate) plus a review checkbox. Each group has a summary
 * label, a status picture, an acknowledge checkbox and a detail button. The form builds its
 * presenter in the constructor and passes itself in, so the presenter drives the screen through
 * the IInstallationView members below. User actions go back to the presenter through NavigateTo,
 * CheckChanged and ReviewChanged. A CheckBox raises CheckedChanged when Checked changes in code
 * too, so setters that uncheck a box can call back into the presenter through the handlers at the
 * end.
 */
using System;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Models;
using EvnoTec.Properties;

namespace EvnoTec.Presentation.Forms
{
    public partial class InstallationForm : Form, IInstallationView
    {
        /// <summary>
        /// Assigned once in the constructor and never replaced afterwards, so GetPresenter and
        /// every event handler use the same instance.
        /// </summary>
        InstallationViewPresenter presenter;

        public InstallationForm()
        {
            InitializeComponent();
            // UserPaint, AllPaintingInWmPaint and DoubleBuffer together make the form paint once
            // per WM_PAINT into an off-screen buffer. This cuts flicker when many labels, pictures
            // and checkboxes change at once.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Created last so that every control from InitializeComponent already exists when the
            // presenter gets a reference to this view.
            this.presenter = new InstallationViewPresenter(this);
        }

        /// <summary>
        /// Returns the instance created in the constructor rather than a new one, so outside
        /// callers and this form's handlers share presenter state.
        /// </summary>
        public InstallationViewPresenter GetPresenter()
        {
            return this.presenter;
        }

        #region IInstallationView Members

        public bool ReviewChecked
        {
            get
            {
                return this.cb_Installation.Checked;
            }
            set
            {
                this.cb_Installation.Checked = value;
            }
        }

        #region Database
        public string DBSummary
        {
            get
            {
                return this.lbl_Installation_DB.Text;
            }
            set
            {
                this.lbl_Installation_DB.Text = value;
            }
        }

        /// <summary>
        /// Picks the status picture by position in imageListItem, which all five picture boxes
        /// share. An index outside the list throws ArgumentOutOfRangeException. The Review section
        /// passes (int)Images.Warning, so the enum order must match the image list order.
        /// </summary>
        public void DatabaseItemImage(int imageIndex)
        {
            this.pBoxDB.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Reads true only when the checkbox, label and detail button are all enabled. Disabling
        /// just the button through EnableDetail_DB therefore makes this read false.
        /// </summary>
        public bool EnableDBItem
        {
            get
            {
                return (this.cb_Installation_DB.Enabled && this.lbl_Installation_DB.Enabled && this.btn_Installation_DB.Enabled);
            }
            set
            {
                // Enabling the item clears any earlier acknowledgement, so a re-enabled item
                // starts unchecked. If the box was checked, this also raises CheckedChanged, which
                // reaches the presenter with false.
                if ((value == true) && (this.cb_Installation_DB.Checked == true))
                    this.cb_Installation_DB.Checked = false;

                // A disabled item always leaves its checkbox visible but greyed. For example, with
                // value false and the box hidden, the box is made visible first and then disabled
                // on the next line.
                if (value == false && this.DBCheckVisible == false)
                    this.DBCheckVisible = true;

                this.cb_Installation_DB.Enabled = value;
                this.lbl_Installation_DB.Enabled = value;
                this.btn_Installation_DB.Enabled = value;
            }
        }

        /// <summary>
        /// Direct pass-through to the database checkbox. Setting it to a different value raises
        /// CheckedChanged, just like a click does.
        /// </summary>
        public bool DBAckChecked
        {
            get
            {
                return this.cb_Installation_DB.Checked;
            }
            set
            {
                this.cb_Installation_DB.Checked = value;
            }
        }

        public bool DBCheckVisible
        {
            get
            {
                return this.cb_Installation_DB.Visible;
            }
            set
            {
                this.cb_Installation_DB.Visible = value;
            }
        }
        #endregion

        #region WPT Tally
        /// <summary>
        /// The WPT group repeats the database group member for member, backed by its own _WPT
        /// controls and pBoxWPT.
        /// </summary>
        public string WPTSummary
        {
            get
            {
                return this.lbl_Installation_WPT.Text;
            }
            set
            {
                this.lbl_Installation_WPT.Text = value;
            }
        }

        public void WPTItemImage(int imageIndex)
        {
            this.pBoxWPT.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same rules as EnableDBItem: true only if all three WPT controls are enabled. Enabling
        /// unchecks the box, and disabling makes a hidden box visible before greying it.
        /// </summary>
        public bool EnableWPTItem
        {
            get
            {
                return (this.cb_Installation_WPT.Enabled && this.lbl_Installation_WPT.Enabled && this.btn_Installation_WPT.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_Installation_WPT.Checked == true))
                    this.cb_Installation_WPT.Checked = false;

                if (value == false && this.WPTCheckVisible == false)
                    this.WPTCheckVisible = true;

                this.cb_Installation_WPT.Enabled = value;
                this.lbl_Installation_WPT.Enabled = value;
                this.btn_Installation_WPT.Enabled = value;
            }
        }

        public bool WPTAckChecked
        {
            get
            {
                return this.cb_Installation_WPT.Checked;
            }
            set
            {
                this.cb_Installation_WPT.Checked = value;
            }
        }

        public bool WPTCheckVisible
        {
            get
            {
                return this.cb_Installation_WPT.Visible;
            }
            set
            {
                this.cb_Installation_WPT.Visible = value;
            }
        }
        #endregion

        #region RWAL Tally
        /// <summary>
        /// The RWAL group follows the same pattern, backed by the _RWAL controls and pBoxRWAL.
        /// </summary>
        public string RWALSummary
        {
            get
            {
                return this.lbl_Installation_RWAL.Text;
            }
            set
            {
                this.lbl_Installation_RWAL.Text = value;
            }
        }

        public void RWALItemImage(int imageIndex)
        {
            this.pBoxRWAL.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same enable rules as the other groups, applied to the three RWAL controls.
        /// </summary>
        public bool EnableRWALItem
        {
            get
            {
                return (this.cb_Installation_RWAL.Enabled && this.lbl_Installation_RWAL.Enabled && this.btn_Installation_RWAL.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_Installation_RWAL.Checked == true))
                    this.cb_Installation_RWAL.Checked = false;

                if (value == false && this.RWALCheckVisible == false)
                    this.RWALCheckVisible = true;

                this.cb_Installation_RWAL.Enabled = value;
                this.lbl_Installation_RWAL.Enabled = value;
                this.btn_Installation_RWAL.Enabled = value;
            }
        }

        public bool RWALAckChecked
        {
            get
            {
                return this.cb_Installation_RWAL.Checked;
            }
            set
            {
                this.cb_Installation_RWAL.Checked = value;
            }
        }

        public bool RWALCheckVisible
        {
            get
            {
                return this.cb_Installation_RWAL.Visible;
            }
            set
            {
                this.cb_Installation_RWAL.Visible = value;
            }
        }
        #endregion

        #region Duplicate
        /// <summary>
        /// The duplicate group uses the _DUP controls and pBoxDUP. Its checkbox property is named
        /// DUPAckChecked, not DuplicateAckChecked.
        /// </summary>
        public string DuplicateSummary
        {
            get
            {
                return this.lbl_Installation_DUP.Text;
            }
            set
            {
                this.lbl_Installation_DUP.Text = value;
            }
        }

        public void DuplicateItemImage(int imageIndex)
        {
            this.pBoxDUP.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Same enable rules as the other groups, applied to the three DUP controls.
        /// </summary>
        public bool EnableDuplicateItem
        {
            get
            {
                return (this.cb_Installation_DUP.Enabled && this.lbl_Installation_DUP.Enabled && this.btn_Installation_DUP.Enabled);
            }
            set
            {
                if ((value == true) && (this.cb_Installation_DUP.Checked == true))
                    this.cb_Installation_DUP.Checked = false;

                if (value == false && this.DuplicateCheckVisible == false)
                    this.DuplicateCheckVisible = true;

                this.cb_Installation_DUP.Enabled = value;
                this.lbl_Installation_DUP.Enabled = value;
                this.btn_Installation_DUP.Enabled = value;
            }
        }

        public bool DUPAckChecked
        {
            get
            {
                return this.cb_Installation_DUP.Checked;
            }
            set
            {
                this.cb_Installation_DUP.Checked = value;
            }
        }

        public bool DuplicateCheckVisible
        {
            get
            {
                return this.cb_Installation_DUP.Visible;
            }
            set
            {
                this.cb_Installation_DUP.Visible = value;
            }
        }
        #endregion

        #region Review
        /// <summary>
        /// The getter reads only the review checkbox, while the setter also shows or hides
        /// pBoxReview.
        /// </summary>
        public bool EnableReview
        {
            get
            {
                return this.cb_Installation.Enabled;
            }
            set
            {
                // Enabling review clears an earlier review tick, which can raise CheckedChanged
                // and reach ReviewChanged with false.
                if ((value == true) && (this.cb_Installation.Checked == true))
                    this.cb_Installation.Checked = false;

                this.cb_Installation.Enabled = value;

                this.pBoxReview.Visible = value;
                // For either value, the picture is reset to the Warning image and the label to
                // STR_REVIEW_BEFORE, so each call returns the review area to its before-review
                // state.
                this.ReviewImage((int)Images.Warning);
                this.ReviewLableText = Resources.STR_REVIEW_BEFORE;
            }
        }

        public void ReviewImage(int imageIndex)
        {
            this.pBoxReview.Image = this.imageListItem.Images[imageIndex];
        }

        /// <summary>
        /// Backed by lblReview. EnableReview overwrites it on every set, so text assigned here
        /// lasts only until the next EnableReview call.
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
        #endregion

        /// <summary>
        /// Toggles only the detail button and leaves the database checkbox and label as they are.
        /// It still changes what EnableDBItem reads, because that getter checks this button.
        /// </summary>
        public bool EnableDetail_DB
        {
            get
            {
                return this.btn_Installation_DB.Enabled;
            }
            set
            {
                this.btn_Installation_DB.Enabled = value;
            }
        }

        public bool EnableDetail_WPT
        {
            get
            {
                return this.btn_Installation_WPT.Enabled;
            }
            set
            {
                this.btn_Installation_WPT.Enabled = value;
            }
        }

        public bool EnableDetail_RWAL
        {
            get
            {
                return this.btn_Installation_RWAL.Enabled;
            }
            set
            {
                this.btn_Installation_RWAL.Enabled = value;
            }
        }

        public bool EnableDetail_DUP
        {
            get
            {
                return this.btn_Installation_DUP.Enabled;
            }
            set
            {
                this.btn_Installation_DUP.Enabled = value;
            }
        }

        /// <summary>
        /// Shows a modal error box with a single OK button and returns only after the user closes
        /// it, so the caller's code waits here.
        /// </summary>
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region event handler for controls
        /// <summary>
        /// Each detail button hands the presenter a fixed key string, and NavigateTo must recognise
        /// these exact spellings.
        /// </summary>
        private void btn_Installation_DB_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("db_detail");
        }

        private void btn_Installation_WPT_Click(object sender, EventArgs e)
        {
            // The key here is spelled wtp_detail although the controls are named WPT, so the key
            // must stay as written to match NavigateTo.
            this.presenter.NavigateTo("wtp_detail");
        }

        private void btn_Installation_RWAL_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("rwal_detail");
        }

        private void btn_Installation_DUP_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("dup_detail");
        }

        /// <summary>
        /// Passes the box's state after the change, so the presenter sees true for a new tick and
        /// false for a cleared one, including clears made by EnableReview.
        /// </summary>
        private void cb_Installation_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.ReviewChanged(this.cb_Installation.Checked);
        }

        /// <summary>
        /// The Tab_Installation value tells the presenter which of the four items changed, because
        /// all four handlers share the single CheckChanged entry point.
        /// </summary>
        private void cb_Installation_DB_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_Installation.DB, this.cb_Installation_DB.Checked);
        }

        private void cb_Installation_WPT_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_Installation.WPT, this.cb_Installation_WPT.Checked);
        }

        private void cb_Installation_RWAL_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_Installation.RWAL, this.cb_Installation_RWAL.Checked);
        }

        private void cb_Installation_DUP_CheckedChanged(object sender, EventArgs e)
        {
            this.presenter.CheckChanged(Tab_Installation.DUP, this.cb_Installation_DUP.Checked);
        }

        #endregion
    }
}
