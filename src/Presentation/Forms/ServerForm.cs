/*
 * Implements IServerView as a Windows Forms status form with four rows: service, scheduled task,
 * SQL/IIS and central connectivity. Each row has a status image taken from one shared image list,
 * a summary label, an acknowledgment checkbox and a detail button, and a separate review checkbox
 * sits above them. The constructor builds the controls and then creates a ServerViewPresenter
 * bound to this form. Button clicks and checkbox changes are passed to that presenter, and the
 * presenter updates the display back through the public properties and image methods.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EvnoTec.Presentation.Logic;
using EvnoTec.Models;

namespace EvnoTec.Presentation.Forms
{
    public class ServerForm : Form, IServerView
    {
        /// <summary>
        /// Holds imageListItem, because that list is built with this container, so Dispose releases
        /// the image list along with the form.
        /// </summary>
        private IContainer components;
        private Label lbl_Server_Central;
        private CheckBox cb_Server_Central;
        private Label lbl_Server_SQLIIS;
        private Button btn_Server_SQLIIS;
        private CheckBox cb_Server_SQLIIS;
        private Label lbl_Server_Task;
        private Button btn_Server_Task;
        private CheckBox cb_Server_Task;
        private Label lbl_Server_SVC;
        private Button btn_Server_SVC;
        private CheckBox cb_Server_SVC;
        private CheckBox cb_Server;
        /// <summary>
        /// Shared by every status picture box and the review picture; its four entries are keyed at
        /// indexes 0 to 3, and any index outside that range makes the image methods throw.
        /// </summary>
        private ImageList imageListItem;
        private PictureBox pBoxService;
        private PictureBox pBoxTask;
        private PictureBox pBoxSQLIIS;
        private PictureBox pBoxCentral;
        private Label lblService_Title;
        private Label lblTask_Title;
        private Label lblSQLIIS_Title;
        private Label lblCentral_Title;
        private Label lblReview;
        private PictureBox pBoxReview;
        private Button btn_Server_Central;
        /// <summary>
        /// Assigned only after InitializeComponent returns, so every checkbox and button handler
        /// depends on the constructor having finished.
        /// </summary>
        private ServerViewPresenter presenter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls and wires their Click and CheckedChanged events to the handlers
        /// below; checkbox states are left unset here, so no CheckedChanged handler runs before the
        /// presenter exists.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerForm));
            this.lbl_Server_Central = new System.Windows.Forms.Label();
            this.cb_Server_Central = new System.Windows.Forms.CheckBox();
            this.imageListItem = new System.Windows.Forms.ImageList(this.components);
            this.lbl_Server_SQLIIS = new System.Windows.Forms.Label();
            this.btn_Server_SQLIIS = new System.Windows.Forms.Button();
            this.cb_Server_SQLIIS = new System.Windows.Forms.CheckBox();
            this.lbl_Server_Task = new System.Windows.Forms.Label();
            this.btn_Server_Task = new System.Windows.Forms.Button();
            this.cb_Server_Task = new System.Windows.Forms.CheckBox();
            this.lbl_Server_SVC = new System.Windows.Forms.Label();
            this.btn_Server_SVC = new System.Windows.Forms.Button();
            this.cb_Server_SVC = new System.Windows.Forms.CheckBox();
            this.cb_Server = new System.Windows.Forms.CheckBox();
            this.pBoxService = new System.Windows.Forms.PictureBox();
            this.pBoxTask = new System.Windows.Forms.PictureBox();
            this.pBoxSQLIIS = new System.Windows.Forms.PictureBox();
            this.pBoxCentral = new System.Windows.Forms.PictureBox();
            this.lblService_Title = new System.Windows.Forms.Label();
            this.lblTask_Title = new System.Windows.Forms.Label();
            this.lblSQLIIS_Title = new System.Windows.Forms.Label();
            this.lblCentral_Title = new System.Windows.Forms.Label();
            this.lblReview = new System.Windows.Forms.Label();
            this.pBoxReview = new System.Windows.Forms.PictureBox();
            this.btn_Server_Central = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxService)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxTask)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSQLIIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCentral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxReview)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Server_Central
            // 
            this.lbl_Server_Central.AutoSize = true;
            this.lbl_Server_Central.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server_Central.Location = new System.Drawing.Point(247, 197);
            this.lbl_Server_Central.Name = "lbl_Server_Central";
            this.lbl_Server_Central.Size = new System.Drawing.Size(225, 20);
            this.lbl_Server_Central.TabIndex = 37;
            this.lbl_Server_Central.Text = "Last Updated at 05/18/11 6pm";
            // 
            // cb_Server_Central
            // 
            this.cb_Server_Central.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Server_Central.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Server_Central.ImageList = this.imageListItem;
            this.cb_Server_Central.Location = new System.Drawing.Point(16, 194);
            this.cb_Server_Central.Name = "cb_Server_Central";
            this.cb_Server_Central.Size = new System.Drawing.Size(19, 26);
            this.cb_Server_Central.TabIndex = 36;
            this.cb_Server_Central.Text = "Central Server Connectivity:";
            this.cb_Server_Central.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Server_Central.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Server_Central.UseVisualStyleBackColor = true;
            this.cb_Server_Central.CheckedChanged += new System.EventHandler(this.cb_Server_Central_CheckedChanged);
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
            // lbl_Server_SQLIIS
            // 
            this.lbl_Server_SQLIIS.AutoSize = true;
            this.lbl_Server_SQLIIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server_SQLIIS.Location = new System.Drawing.Point(196, 145);
            this.lbl_Server_SQLIIS.Name = "lbl_Server_SQLIIS";
            this.lbl_Server_SQLIIS.Size = new System.Drawing.Size(133, 20);
            this.lbl_Server_SQLIIS.TabIndex = 35;
            this.lbl_Server_SQLIIS.Text = "Services Running";
            // 
            // btn_Server_SQLIIS
            // 
            this.btn_Server_SQLIIS.Location = new System.Drawing.Point(598, 144);
            this.btn_Server_SQLIIS.Name = "btn_Server_SQLIIS";
            this.btn_Server_SQLIIS.Size = new System.Drawing.Size(91, 23);
            this.btn_Server_SQLIIS.TabIndex = 34;
            this.btn_Server_SQLIIS.Text = "Help/Details...";
            this.btn_Server_SQLIIS.UseVisualStyleBackColor = true;
            this.btn_Server_SQLIIS.Click += new System.EventHandler(this.btn_Server_SQLIIS_Click);
            // 
            // cb_Server_SQLIIS
            // 
            this.cb_Server_SQLIIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Server_SQLIIS.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Server_SQLIIS.ImageList = this.imageListItem;
            this.cb_Server_SQLIIS.Location = new System.Drawing.Point(16, 142);
            this.cb_Server_SQLIIS.Name = "cb_Server_SQLIIS";
            this.cb_Server_SQLIIS.Size = new System.Drawing.Size(19, 26);
            this.cb_Server_SQLIIS.TabIndex = 33;
            this.cb_Server_SQLIIS.Text = "SQL and IIS Status:";
            this.cb_Server_SQLIIS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Server_SQLIIS.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Server_SQLIIS.UseVisualStyleBackColor = true;
            this.cb_Server_SQLIIS.CheckedChanged += new System.EventHandler(this.cb_Server_SQLIIS_CheckedChanged);
            // 
            // lbl_Server_Task
            // 
            this.lbl_Server_Task.AutoSize = true;
            this.lbl_Server_Task.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server_Task.Location = new System.Drawing.Point(222, 93);
            this.lbl_Server_Task.Name = "lbl_Server_Task";
            this.lbl_Server_Task.Size = new System.Drawing.Size(31, 20);
            this.lbl_Server_Task.TabIndex = 32;
            this.lbl_Server_Task.Text = "OK";
            // 
            // btn_Server_Task
            // 
            this.btn_Server_Task.Location = new System.Drawing.Point(598, 92);
            this.btn_Server_Task.Name = "btn_Server_Task";
            this.btn_Server_Task.Size = new System.Drawing.Size(91, 23);
            this.btn_Server_Task.TabIndex = 31;
            this.btn_Server_Task.Text = "Help/Details...";
            this.btn_Server_Task.UseVisualStyleBackColor = true;
            this.btn_Server_Task.Click += new System.EventHandler(this.btn_Server_Task_Click);
            // 
            // cb_Server_Task
            // 
            this.cb_Server_Task.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Server_Task.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Server_Task.ImageList = this.imageListItem;
            this.cb_Server_Task.Location = new System.Drawing.Point(16, 90);
            this.cb_Server_Task.Name = "cb_Server_Task";
            this.cb_Server_Task.Size = new System.Drawing.Size(19, 26);
            this.cb_Server_Task.TabIndex = 30;
            this.cb_Server_Task.Text = "Scheduled Task Status:";
            this.cb_Server_Task.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Server_Task.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Server_Task.UseVisualStyleBackColor = true;
            this.cb_Server_Task.CheckedChanged += new System.EventHandler(this.cb_Server_Task_CheckedChanged);
            // 
            // lbl_Server_SVC
            // 
            this.lbl_Server_SVC.AutoSize = true;
            this.lbl_Server_SVC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Server_SVC.Location = new System.Drawing.Point(198, 41);
            this.lbl_Server_SVC.Name = "lbl_Server_SVC";
            this.lbl_Server_SVC.Size = new System.Drawing.Size(146, 20);
            this.lbl_Server_SVC.TabIndex = 29;
            this.lbl_Server_SVC.Text = "6 Services Running";
            // 
            // btn_Server_SVC
            // 
            this.btn_Server_SVC.Location = new System.Drawing.Point(598, 40);
            this.btn_Server_SVC.Name = "btn_Server_SVC";
            this.btn_Server_SVC.Size = new System.Drawing.Size(91, 23);
            this.btn_Server_SVC.TabIndex = 28;
            this.btn_Server_SVC.Text = "Help/Details...";
            this.btn_Server_SVC.UseVisualStyleBackColor = true;
            this.btn_Server_SVC.Click += new System.EventHandler(this.btn_Server_SVC_Click);
            // 
            // cb_Server_SVC
            // 
            this.cb_Server_SVC.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Server_SVC.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Server_SVC.ImageList = this.imageListItem;
            this.cb_Server_SVC.Location = new System.Drawing.Point(16, 38);
            this.cb_Server_SVC.Name = "cb_Server_SVC";
            this.cb_Server_SVC.Size = new System.Drawing.Size(19, 26);
            this.cb_Server_SVC.TabIndex = 27;
            this.cb_Server_SVC.Text = "WPT Service Status:";
            this.cb_Server_SVC.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Server_SVC.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Server_SVC.UseVisualStyleBackColor = true;
            this.cb_Server_SVC.CheckedChanged += new System.EventHandler(this.cb_Server_SVC_CheckedChanged);
            // 
            // cb_Server
            // 
            this.cb_Server.AutoSize = true;
            this.cb_Server.Location = new System.Drawing.Point(527, 3);
            this.cb_Server.Name = "cb_Server";
            this.cb_Server.Size = new System.Drawing.Size(15, 14);
            this.cb_Server.TabIndex = 26;
            this.cb_Server.UseVisualStyleBackColor = true;
            this.cb_Server.CheckedChanged += new System.EventHandler(this.cb_Server_CheckedChanged);
            // 
            // pBoxService
            // 
            this.pBoxService.Location = new System.Drawing.Point(32, 42);
            this.pBoxService.Name = "pBoxService";
            this.pBoxService.Size = new System.Drawing.Size(20, 20);
            this.pBoxService.TabIndex = 38;
            this.pBoxService.TabStop = false;
            // 
            // pBoxTask
            // 
            this.pBoxTask.Location = new System.Drawing.Point(32, 94);
            this.pBoxTask.Name = "pBoxTask";
            this.pBoxTask.Size = new System.Drawing.Size(20, 20);
            this.pBoxTask.TabIndex = 39;
            this.pBoxTask.TabStop = false;
            // 
            // pBoxSQLIIS
            // 
            this.pBoxSQLIIS.Location = new System.Drawing.Point(32, 146);
            this.pBoxSQLIIS.Name = "pBoxSQLIIS";
            this.pBoxSQLIIS.Size = new System.Drawing.Size(20, 20);
            this.pBoxSQLIIS.TabIndex = 40;
            this.pBoxSQLIIS.TabStop = false;
            // 
            // pBoxCentral
            // 
            this.pBoxCentral.Location = new System.Drawing.Point(32, 198);
            this.pBoxCentral.Name = "pBoxCentral";
            this.pBoxCentral.Size = new System.Drawing.Size(20, 20);
            this.pBoxCentral.TabIndex = 41;
            this.pBoxCentral.TabStop = false;
            // 
            // lblService_Title
            // 
            this.lblService_Title.AutoSize = true;
            this.lblService_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblService_Title.Location = new System.Drawing.Point(48, 41);
            this.lblService_Title.Name = "lblService_Title";
            this.lblService_Title.Size = new System.Drawing.Size(154, 20);
            this.lblService_Title.TabIndex = 42;
            this.lblService_Title.Text = "WPT Service Status:";
            // 
            // lblTask_Title
            // 
            this.lblTask_Title.AutoSize = true;
            this.lblTask_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTask_Title.Location = new System.Drawing.Point(48, 93);
            this.lblTask_Title.Name = "lblTask_Title";
            this.lblTask_Title.Size = new System.Drawing.Size(178, 20);
            this.lblTask_Title.TabIndex = 43;
            this.lblTask_Title.Text = "Scheduled Task Status:";
            // 
            // lblSQLIIS_Title
            // 
            this.lblSQLIIS_Title.AutoSize = true;
            this.lblSQLIIS_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLIIS_Title.Location = new System.Drawing.Point(48, 145);
            this.lblSQLIIS_Title.Name = "lblSQLIIS_Title";
            this.lblSQLIIS_Title.Size = new System.Drawing.Size(152, 20);
            this.lblSQLIIS_Title.TabIndex = 44;
            this.lblSQLIIS_Title.Text = "SQL and IIS Status:";
            // 
            // lblCentral_Title
            // 
            this.lblCentral_Title.AutoSize = true;
            this.lblCentral_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCentral_Title.Location = new System.Drawing.Point(48, 197);
            this.lblCentral_Title.Name = "lblCentral_Title";
            this.lblCentral_Title.Size = new System.Drawing.Size(203, 20);
            this.lblCentral_Title.TabIndex = 45;
            this.lblCentral_Title.Text = "Central Server Connectivity:";
            // 
            // lblReview
            // 
            this.lblReview.AutoSize = true;
            this.lblReview.Location = new System.Drawing.Point(559, 3);
            this.lblReview.Name = "lblReview";
            this.lblReview.Size = new System.Drawing.Size(133, 13);
            this.lblReview.TabIndex = 47;
            this.lblReview.Text = "Please Review Information";
            // 
            // pBoxReview
            // 
            this.pBoxReview.Location = new System.Drawing.Point(543, 1);
            this.pBoxReview.Name = "pBoxReview";
            this.pBoxReview.Size = new System.Drawing.Size(20, 20);
            this.pBoxReview.TabIndex = 46;
            this.pBoxReview.TabStop = false;
            // 
            // btn_Server_Central
            // 
            this.btn_Server_Central.Location = new System.Drawing.Point(598, 196);
            this.btn_Server_Central.Name = "btn_Server_Central";
            this.btn_Server_Central.Size = new System.Drawing.Size(91, 23);
            this.btn_Server_Central.TabIndex = 48;
            this.btn_Server_Central.Text = "Help/Details...";
            this.btn_Server_Central.UseVisualStyleBackColor = true;
            this.btn_Server_Central.Click += new System.EventHandler(this.btn_Server_Central_Click);
            // 
            // ServerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(710, 263);
            this.Controls.Add(this.btn_Server_Central);
            this.Controls.Add(this.lblReview);
            this.Controls.Add(this.pBoxReview);
            this.Controls.Add(this.lblCentral_Title);
            this.Controls.Add(this.lblSQLIIS_Title);
            this.Controls.Add(this.lblTask_Title);
            this.Controls.Add(this.lblService_Title);
            this.Controls.Add(this.pBoxCentral);
            this.Controls.Add(this.pBoxSQLIIS);
            this.Controls.Add(this.pBoxTask);
            this.Controls.Add(this.pBoxService);
            this.Controls.Add(this.lbl_Server_Central);
            this.Controls.Add(this.lbl_Server_SQLIIS);
            this.Controls.Add(this.lbl_Server_Task);
            this.Controls.Add(this.lbl_Server_SVC);
            this.Controls.Add(this.cb_Server_Central);
            this.Controls.Add(this.btn_Server_SQLIIS);
            this.Controls.Add(this.cb_Server_SQLIIS);
            this.Controls.Add(this.btn_Server_Task);
            this.Controls.Add(this.cb_Server_Task);
            this.Controls.Add(this.btn_Server_SVC);
            this.Controls.Add(this.cb_Server_SVC);
            this.Controls.Add(this.cb_Server);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "ServerForm";
            this.Text = "ServerForm";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxService)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxTask)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSQLIIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCentral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxReview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public ServerForm()
        {      
            InitializeComponent();
            // Turns on double-buffered painting that the form does itself, which cuts flicker when
            // status images and labels are replaced.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);

            // Created last, so if the presenter's constructor calls back into the view, all
            // controls already exist.
            presenter = new ServerViewPresenter(this);       
        }

        public ServerViewPresenter GetPresenter()
        {
            return this.presenter;
        }


        #region SYRARO Action
        /// <summary>
        /// Clears all four summaries and sets each status image to the Question entry before
        /// applying the enable flag. The row setters and EnableReview can uncheck boxes, and each
        /// uncheck raises CheckedChanged, so the presenter may receive CheckChanged(..., false) and
        /// ReviewChanged(false) during this call.
        /// </summary>
        public void EnableOnSYRAROActions(bool value)
        {
            this.ServiceSummary = string.Empty;
            this.TaskSummary = string.Empty;
            this.SQLIISSummary = string.Empty;
            this.CentralSummary = string.Empty;

			this.ServiceItemImage((int)Images.Question);
			this.TaskItemImage((int)Images.Question);
			this.SQLIISItemImage((int)Images.Question);
			this.CentralItemImage((int)Images.Question);

            this.EnableServiceItem = value;
            this.EnableTaskItem = value;
            this.EnableSQLIISItem = value;
            this.EnableCentralItem = value;
            this.EnableReview = value;
        }

        #endregion

        #region Control Item - Form properties and events
        /// <summary>
        /// Setting this to a new value raises CheckedChanged, which calls presenter.ReviewChanged,
        /// so writes from the presenter come back to it.
        /// </summary>
        public bool ReviewChecked
        {
            get { return cb_Server.Checked; }
            set { cb_Server.Checked = value; }
        }

        private void btn_Server_SVC_Click(object sender, EventArgs e)
        {
            // Each detail button sends a fixed string key to NavigateTo, and the presenter uses
            // that key to pick the detail page.
            this.presenter.NavigateTo("service_detail");
        }

        private void btn_Server_Task_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("task_detail");
        }

        private void btn_Server_SQLIIS_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("sqliis_detail");
        }

        private void btn_Server_Central_Click(object sender, EventArgs e)
        {
            this.presenter.NavigateTo("central_detail");
        }

        /// <summary>
        /// Sends the new checked state every time it changes, whether the user clicked or code set
        /// it.
        /// </summary>
        private void cb_Server_CheckedChanged(object sender, EventArgs e)
        {
            presenter.ReviewChanged(cb_Server.Checked);
        }

        private void cb_Server_SVC_CheckedChanged(object sender, EventArgs e)
        {
            // Each row's checkbox reports its own Tab_Server value, so the presenter can tell
            // which row was acknowledged.
            presenter.CheckChanged(Tab_Server.Service, cb_Server_SVC.Checked);
        }

        private void cb_Server_Task_CheckedChanged(object sender, EventArgs e)
        {
            presenter.CheckChanged(Tab_Server.Task, cb_Server_Task.Checked);
        }

        private void cb_Server_SQLIIS_CheckedChanged(object sender, EventArgs e)
        {
            presenter.CheckChanged(Tab_Server.SQLIIS, cb_Server_SQLIIS.Checked);
        }

        private void cb_Server_Central_CheckedChanged(object sender, EventArgs e)
        {
            presenter.CheckChanged(Tab_Server.Connection, cb_Server_Central.Checked);
        }

        #region Service
        public string ServiceSummary
        {
            get { return this.lbl_Server_SVC.Text; }
            set { this.lbl_Server_SVC.Text = value; }
        }

        /// <summary>
        /// Replaces the status image with the image list entry at imageIndex.
        /// </summary>
        public void ServiceItemImage(int imageIndex)
        {
            this.pBoxService.Image = this.imageListItem.Images[imageIndex];
        }

        public bool EnableServiceItem
        {
            // Returns true only when the checkbox, label and button are all enabled. If
            // EnableDetail_SVC turns off only the button, this reads false even though the
            // checkbox is still enabled.
            get
            {
                return this.cb_Server_SVC.Enabled && this.lbl_Server_SVC.Enabled && this.btn_Server_SVC.Enabled;
            }
            set
            {
                // Enabling a row clears an existing acknowledgment before the controls change, so
                // the user has to confirm again; this raises CheckChanged(Service, false) on the
                // presenter.
                if (value && cb_Server_SVC.Checked) cb_Server_SVC.Checked = false;
                // Disabling a row makes a hidden checkbox visible again, so a later enable starts
                // from a visible box.
                if (!value && !ServiceCheckVisible) ServiceCheckVisible = true;
                this.cb_Server_SVC.Enabled = value;
                this.lbl_Server_SVC.Enabled = value;

                this.btn_Server_SVC.Enabled = value;
            }
        }

        public bool ServiceAckChecked
        {
            get { return this.cb_Server_SVC.Checked; }
            set { this.cb_Server_SVC.Checked = value; }
        }

        public bool ServiceCheckVisible
        {
            get { return this.cb_Server_SVC.Visible; }
            set { this.cb_Server_SVC.Visible = value; }
        }

        #endregion
        #region Task
        public string TaskSummary
        {
            get { return this.lbl_Server_Task.Text; }
            set { this.lbl_Server_Task.Text = value; }
        }

        public void TaskItemImage(int imageIndex)
        {
            this.pBoxTask.Image = this.imageListItem.Images[imageIndex];
        }

        public bool EnableTaskItem
        {
            get
            {
                return this.cb_Server_Task.Enabled && this.lbl_Server_Task.Enabled && this.btn_Server_Task.Enabled;
            }
            set
            {
                // Mirrors the service row: enabling clears the acknowledgment, which the presenter
                // receives as CheckChanged(Task, false).
                if (value && cb_Server_Task.Checked) cb_Server_Task.Checked = false;
                if (!value && !TaskCheckVisible) TaskCheckVisible = true;
                this.cb_Server_Task.Enabled = value;
                this.lbl_Server_Task.Enabled = value;

                this.btn_Server_Task.Enabled = value;
            }
        }

        public bool TaskAckChecked
        {
            get { return this.cb_Server_Task.Checked; }
            set { this.cb_Server_Task.Checked = value; }
        }


        public bool TaskCheckVisible
        {
            get { return this.cb_Server_Task.Visible; }
            set { this.cb_Server_Task.Visible = value; }
        }
        #endregion
        #region SQLIIS
        public string SQLIISSummary
        {
            get { return this.lbl_Server_SQLIIS.Text; }
            set { this.lbl_Server_SQLIIS.Text = value; } 
        }

        public void SQLIISItemImage(int imageIndex)
        {
            this.pBoxSQLIIS.Image = this.imageListItem.Images[imageIndex];
        }

        public bool EnableSQLIISItem
        {
            get
            {
                return this.cb_Server_SQLIIS.Enabled && this.lbl_Server_SQLIIS.Enabled && this.btn_Server_SQLIIS.Enabled;
            }
            set
            {
                // Same rule as the other rows; the uncheck reaches the presenter as
                // CheckChanged(SQLIIS, false).
                if (value && cb_Server_SQLIIS.Checked) cb_Server_SQLIIS.Checked = false;
                if (!value && !SQLIISCheckVisible) SQLIISCheckVisible = true;
                this.cb_Server_SQLIIS.Enabled = value;
                this.lbl_Server_SQLIIS.Enabled = value;

                this.btn_Server_SQLIIS.Enabled = value;
            }
        }

        public bool SQLIISAckChecked
        {
            get { return this.cb_Server_SQLIIS.Checked; }
            set { this.cb_Server_SQLIIS.Checked = value; }
        }

        public bool SQLIISCheckVisible
        {
            get { return this.cb_Server_SQLIIS.Visible; }
            set { this.cb_Server_SQLIIS.Visible = value; }
        }
        #endregion
        #region Central
        public string CentralSummary
        {
            get { return this.lbl_Server_Central.Text; }
            set { this.lbl_Server_Central.Text = value; }
        }

        public void CentralItemImage(int imageIndex)
        {
            this.pBoxCentral.Image = this.imageListItem.Images[imageIndex];
        }

        public bool EnableCentralItem
        {
            get
            {
                return this.cb_Server_Central.Enabled && this.lbl_Server_Central.Enabled && this.btn_Server_Central.Enabled;
            }
            set
            {
                // Same rule as the other rows, reported as Tab_Server.Connection rather than a
                // Central value.
                if (value && cb_Server_Central.Checked) cb_Server_Central.Checked = false;
				if (!value && !CentralCheckVisible) CentralCheckVisible = true;
                this.cb_Server_Central.Enabled = value;
                this.lbl_Server_Central.Enabled = value;

                this.btn_Server_Central.Enabled = value;
            }
        }

        public bool CentralAckChecked
        {
            get { return this.cb_Server_Central.Checked; }
            set { this.cb_Server_Central.Checked = value; }
        }

        public bool CentralCheckVisible
        {
            get { return this.cb_Server_Central.Visible; }
            set { this.cb_Server_Central.Visible = value; }
        }

        #endregion
        #region Review

        public bool EnableReview
        {
            get { return this.cb_Server.Enabled; }
            // The picture is shown only when the review is enabled. Whatever the value, the image
            // resets to Warning and the text resets to the resource string STR_REVIEW_BEFORE, so
            // any confirmed state set earlier through ReviewImage or ReviewLableText is lost.
            set 
            {
                // Clears a prior review before enabling it, and that uncheck is passed to
                // presenter.ReviewChanged(false).
                if (value && cb_Server.Checked) cb_Server.Checked = false;
                this.cb_Server.Enabled = value;
				this.pBoxReview.Visible = value;
				this.ReviewImage((int)Images.Warning);
				this.ReviewLableText = EvnoTec.Properties.Resources.STR_REVIEW_BEFORE;
                
            }
        }

		/// <summary>
		/// Uses the same image list as the rows, so the index must fall in the same 0 to 3 range.
		/// </summary>
		public void ReviewImage(int imageIndex)
		{
			this.pBoxReview.Image = this.imageListItem.Images[imageIndex];
		}

		public string ReviewLableText
		{
			get { return this.lblReview.Text; }
			set { this.lblReview.Text = value; }
		}
        #endregion

        /// <summary>
        /// Changes only the detail button, unlike EnableServiceItem, which also sets the checkbox
        /// and label.
        /// </summary>
        public bool EnableDetail_SVC
        {
            get { return btn_Server_SVC.Enabled; }
            set { btn_Server_SVC.Enabled = value; }
        }

        public bool EnableDetail_TASK
        {
            get { return btn_Server_Task.Enabled; }
            set { btn_Server_Task.Enabled = value; }
        }

        public bool EnableDetail_SQLIIS
        {
            get { return btn_Server_SQLIIS.Enabled; }
            set { btn_Server_SQLIIS.Enabled = value; }
        }

        public bool EnableDetail_Central
        {
            get { return btn_Server_Central.Enabled; }
            set { btn_Server_Central.Enabled = value; }
        }

        #endregion

        #region Message Box
        /// <summary>
        /// Shows a modal error box with a fixed caption and only an OK button, and blocks until the
        /// user closes it.
        /// </summary>
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion
    }
}
