/*
 * Windows Forms dialog that acts as a passive view for TaskDetailViewPresenter and shows the
 * status, last run time and run-as account of two scheduled tasks. The constructor builds the
 * controls and then hands the form to a new presenter. The presenter drives the display through
 * ITaskDetailView: string properties read and write label text directly, and the two image methods
 * pick an icon from imageListTask by index. Beyond this plumbing the form holds no logic, and it
 * reports errors through a modal message box.
 */
using System.Windows.Forms;

namespace EvnoTec.Presentation.Forms
{
    public class TaskDetail : Form, EvnoTec.Presentation.Logic.ITaskDetailView
    {
        #region Constructor & Destructor
        /// <summary>
        /// Controls are created before the presenter, so a presenter constructor that sets view
        /// properties finds the labels already in place.
        /// </summary>
        public TaskDetail()
        {
            this.InitializeComponent();
            presenter = new EvnoTec.Presentation.Logic.TaskDetailViewPresenter(this);
        }

        /// <summary>
        /// imageListTask was created with components as its container, so disposing components also
        /// releases the image list.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public Methods
        public EvnoTec.Presentation.Logic.TaskDetailViewPresenter GetPresenter()
        {

            return presenter;
        }
        /// <summary>
        /// Shows a modal dialog and blocks until the user dismisses it.
        /// </summary>
        public void ShowErrorMessage(string message)
        {
            MessageBox.Show(message, "SYRARO Admin Tool", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        #endregion

        #region Components Part
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected so that derived forms can reach the presenter directly as well as through
        /// GetPresenter.
        /// </summary>
        protected EvnoTec.Presentation.Logic.TaskDetailViewPresenter presenter;

        private System.Windows.Forms.Label lblDB_OverallStatus;
        private System.Windows.Forms.Label lblCleanupStatus;
        private System.Windows.Forms.Label lblCleanupLastTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.PictureBox pBoxDB;
        private System.Windows.Forms.Label lblDB;
        private System.Windows.Forms.Label lblRestart_OverallStatus;
        private System.Windows.Forms.Label lblRestartStatus;
        private System.Windows.Forms.Label lblRestartLastTime;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblLastRun;
        private System.Windows.Forms.PictureBox pBoxRestart;
        private System.Windows.Forms.Label lblRestart;
        private ImageList imageListTask;
        private Label lblRestartRunAs;
        private Label lblRunAs;
        private Label lblCleanupRunAs;
        private Label label2;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskDetail));
            this.lblDB_OverallStatus = new System.Windows.Forms.Label();
            this.lblCleanupStatus = new System.Windows.Forms.Label();
            this.lblCleanupLastTime = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pBoxDB = new System.Windows.Forms.PictureBox();
            this.lblDB = new System.Windows.Forms.Label();
            this.lblRestart_OverallStatus = new System.Windows.Forms.Label();
            this.lblRestartStatus = new System.Windows.Forms.Label();
            this.lblRestartLastTime = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblLastRun = new System.Windows.Forms.Label();
            this.pBoxRestart = new System.Windows.Forms.PictureBox();
            this.lblRestart = new System.Windows.Forms.Label();
            this.imageListTask = new System.Windows.Forms.ImageList(this.components);
            this.lblRestartRunAs = new System.Windows.Forms.Label();
            this.lblRunAs = new System.Windows.Forms.Label();
            this.lblCleanupRunAs = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRestart)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDB_OverallStatus
            // 
            this.lblDB_OverallStatus.AutoSize = true;
            this.lblDB_OverallStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDB_OverallStatus.Location = new System.Drawing.Point(265, 165);
            this.lblDB_OverallStatus.Name = "lblDB_OverallStatus";
            this.lblDB_OverallStatus.Size = new System.Drawing.Size(28, 16);
            this.lblDB_OverallStatus.TabIndex = 37;
            this.lblDB_OverallStatus.Text = "OK";
            // 
            // lblCleanupStatus
            // 
            this.lblCleanupStatus.AutoSize = true;
            this.lblCleanupStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCleanupStatus.Location = new System.Drawing.Point(156, 191);
            this.lblCleanupStatus.Name = "lblCleanupStatus";
            this.lblCleanupStatus.Size = new System.Drawing.Size(60, 16);
            this.lblCleanupStatus.TabIndex = 36;
            this.lblCleanupStatus.Text = "Success";
            // 
            // lblCleanupLastTime
            // 
            this.lblCleanupLastTime.AutoSize = true;
            this.lblCleanupLastTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCleanupLastTime.Location = new System.Drawing.Point(156, 217);
            this.lblCleanupLastTime.Name = "lblCleanupLastTime";
            this.lblCleanupLastTime.Size = new System.Drawing.Size(123, 16);
            this.lblCleanupLastTime.TabIndex = 35;
            this.lblCleanupLastTime.Text = "06/25/2011 02:00:01";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(96, 191);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 16);
            this.label6.TabIndex = 33;
            this.label6.Text = "Status:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(96, 217);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 16);
            this.label7.TabIndex = 32;
            this.label7.Text = "Last Run:";
            // 
            // pBoxDB
            // 
            this.pBoxDB.Image = ((System.Drawing.Image)(resources.GetObject("pBoxDB.Image")));
            this.pBoxDB.Location = new System.Drawing.Point(45, 165);
            this.pBoxDB.Name = "pBoxDB";
            this.pBoxDB.Size = new System.Drawing.Size(17, 17);
            this.pBoxDB.TabIndex = 30;
            this.pBoxDB.TabStop = false;
            // 
            // lblDB
            // 
            this.lblDB.AutoSize = true;
            this.lblDB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDB.Location = new System.Drawing.Point(71, 165);
            this.lblDB.Name = "lblDB";
            this.lblDB.Size = new System.Drawing.Size(197, 16);
            this.lblDB.TabIndex = 29;
            this.lblDB.Text = "Weekly Database Cleanup:";
            // 
            // lblRestart_OverallStatus
            // 
            this.lblRestart_OverallStatus.AutoSize = true;
            this.lblRestart_OverallStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestart_OverallStatus.Location = new System.Drawing.Point(293, 45);
            this.lblRestart_OverallStatus.Name = "lblRestart_OverallStatus";
            this.lblRestart_OverallStatus.Size = new System.Drawing.Size(28, 16);
            this.lblRestart_OverallStatus.TabIndex = 28;
            this.lblRestart_OverallStatus.Text = "OK";
            // 
            // lblRestartStatus
            // 
            this.lblRestartStatus.AutoSize = true;
            this.lblRestartStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestartStatus.Location = new System.Drawing.Point(156, 71);
            this.lblRestartStatus.Name = "lblRestartStatus";
            this.lblRestartStatus.Size = new System.Drawing.Size(60, 16);
            this.lblRestartStatus.TabIndex = 27;
            this.lblRestartStatus.Text = "Success";
            // 
            // lblRestartLastTime
            // 
            this.lblRestartLastTime.AutoSize = true;
            this.lblRestartLastTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestartLastTime.Location = new System.Drawing.Point(156, 97);
            this.lblRestartLastTime.Name = "lblRestartLastTime";
            this.lblRestartLastTime.Size = new System.Drawing.Size(123, 16);
            this.lblRestartLastTime.TabIndex = 26;
            this.lblRestartLastTime.Text = "06/29/2011 01:00:01";
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(96, 71);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(48, 16);
            this.lblStatus.TabIndex = 24;
            this.lblStatus.Text = "Status:";
            // 
            // lblLastRun
            // 
            this.lblLastRun.AutoSize = true;
            this.lblLastRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastRun.Location = new System.Drawing.Point(96, 97);
            this.lblLastRun.Name = "lblLastRun";
            this.lblLastRun.Size = new System.Drawing.Size(63, 16);
            this.lblLastRun.TabIndex = 23;
            this.lblLastRun.Text = "Last Run:";
            // 
            // pBoxRestart
            // 
            this.pBoxRestart.Image = ((System.Drawing.Image)(resources.GetObject("pBoxRestart.Image")));
            this.pBoxRestart.Location = new System.Drawing.Point(45, 45);
            this.pBoxRestart.Name = "pBoxRestart";
            this.pBoxRestart.Size = new System.Drawing.Size(17, 17);
            this.pBoxRestart.TabIndex = 21;
            this.pBoxRestart.TabStop = false;
            // 
            // lblRestart
            // 
            this.lblRestart.AutoSize = true;
            this.lblRestart.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestart.Location = new System.Drawing.Point(71, 45);
            this.lblRestart.Name = "lblRestart";
            this.lblRestart.Size = new System.Drawing.Size(226, 16);
            this.lblRestart.TabIndex = 20;
            this.lblRestart.Text = "Daily Restarting WPT Services:";
            // 
            // imageListTask
            // 
            this.imageListTask.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTask.ImageStream")));
            this.imageListTask.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTask.Images.SetKeyName(0, "OK4_16.png");
            this.imageListTask.Images.SetKeyName(1, "Warning16.png");
            this.imageListTask.Images.SetKeyName(2, "Error1_16.png");
            this.imageListTask.Images.SetKeyName(3, "Error1_16.png");
            this.imageListTask.Images.SetKeyName(4, "Warning16.png");
            // 
            // lblRestartRunAs
            // 
            this.lblRestartRunAs.AutoSize = true;
            this.lblRestartRunAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestartRunAs.Location = new System.Drawing.Point(156, 123);
            this.lblRestartRunAs.Name = "lblRestartRunAs";
            this.lblRestartRunAs.Size = new System.Drawing.Size(0, 16);
            this.lblRestartRunAs.TabIndex = 39;
            // 
            // lblRunAs
            // 
            this.lblRunAs.AutoSize = true;
            this.lblRunAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRunAs.Location = new System.Drawing.Point(96, 123);
            this.lblRunAs.Name = "lblRunAs";
            this.lblRunAs.Size = new System.Drawing.Size(54, 16);
            this.lblRunAs.TabIndex = 38;
            this.lblRunAs.Text = "Run As:";
            // 
            // lblCleanupRunAs
            // 
            this.lblCleanupRunAs.AutoSize = true;
            this.lblCleanupRunAs.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCleanupRunAs.Location = new System.Drawing.Point(156, 243);
            this.lblCleanupRunAs.Name = "lblCleanupRunAs";
            this.lblCleanupRunAs.Size = new System.Drawing.Size(0, 16);
            this.lblCleanupRunAs.TabIndex = 41;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(96, 243);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 16);
            this.label2.TabIndex = 40;
            this.label2.Text = "Run As:";
            // 
            // TaskDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 312);
            this.Controls.Add(this.lblCleanupRunAs);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblRestartRunAs);
            this.Controls.Add(this.lblRunAs);
            this.Controls.Add(this.lblDB_OverallStatus);
            this.Controls.Add(this.lblCleanupStatus);
            this.Controls.Add(this.lblCleanupLastTime);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.pBoxDB);
            this.Controls.Add(this.lblDB);
            this.Controls.Add(this.lblRestart_OverallStatus);
            this.Controls.Add(this.lblRestartStatus);
            this.Controls.Add(this.lblRestartLastTime);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.lblLastRun);
            this.Controls.Add(this.pBoxRestart);
            this.Controls.Add(this.lblRestart);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "TaskDetail";
            this.Text = "TaskDetail";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRestart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region ITaskDetailView Members
        /// <summary>
        /// This property and the other string members below are direct pass-throughs to label text.
        /// The values set in InitializeComponent are only design-time defaults that the presenter
        /// replaces.
        /// </summary>
        public string RestartOverallStatus
        {
            get
            {
                return lblRestart_OverallStatus.Text;
            }
            set
            {
                lblRestart_OverallStatus.Text = value;
            }
        }

        public string CleanupOverallStatus
        {
            get
            {
                return lblDB_OverallStatus.Text;
            }
            set
            {
                lblDB_OverallStatus.Text = value;
            }
        }

        public string RestartLastRunStatus
        {
            get
            {
                return lblRestartStatus.Text;
            }
            set
            {
                lblRestartStatus.Text = value;
            }
        }

        public string CleanupLastRunStatus
        {
            get
            {
                return lblCleanupStatus.Text;
            }
            set
            {
                lblCleanupStatus.Text = value;
            }
        }

        public string RestartLastRunTime
        {
            get
            {
                return lblRestartLastTime.Text;
            }
            set
            {
                lblRestartLastTime.Text = value;
            }
        }

        /// <summary>
        /// The run-as labels start with empty text and zero width; AutoSize resizes them once text
        /// is set.
        /// </summary>
        public string RestartRunAs
        {
            get
            {
                return lblRestartRunAs.Text;
            }
            set
            {
                lblRestartRunAs.Text = value;
            }
        }

        public string CleanupRunAs
        {
            get
            {
                return lblCleanupRunAs.Text;
            }
            set
            {
                lblCleanupRunAs.Text = value;
            }
        }

        /// <summary>
        /// The index picks an entry in imageListTask, keyed 0 OK, 1 and 4 Warning, 2 and 3 Error.
        /// Any index outside the range set up in InitializeComponent is not covered by these keys.
        /// </summary>
        public void RestartStatusImage(int imageIndex)
        {
            pBoxRestart.Image = imageListTask.Images[imageIndex];
        }

        public void CleanupStatusImage(int imageIndex)
        {
            pBoxDB.Image = imageListTask.Images[imageIndex];
        }

        public string CleanupLastRunTime
        {
            get
            {
                return lblCleanupLastTime.Text;
            }
            set
            {
                lblCleanupLastTime.Text = value;
            }
        }
        #endregion
    }
}
