namespace EvnoTec.Presentation.Forms
{
    partial class MainGUI
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainGUI));
            this.imageListMain = new System.Windows.Forms.ImageList(this.components);
            this.toolTipMain = new System.Windows.Forms.ToolTip(this.components);
            this.pBoxMainMessage = new System.Windows.Forms.PictureBox();
            this.lblMainMessage = new System.Windows.Forms.Label();
            this.lblToolVersion_Title = new System.Windows.Forms.Label();
            this.lblToolVersion = new System.Windows.Forms.Label();
            this.lblSYRAROVersion_Title = new System.Windows.Forms.Label();
            this.lblSYRAROVersion = new System.Windows.Forms.Label();
            this.lblHUSBVersion_Title = new System.Windows.Forms.Label();
            this.lblHUSBVersion = new System.Windows.Forms.Label();
            this.lblSiteID_Title = new System.Windows.Forms.Label();
            this.lblSiteID = new System.Windows.Forms.Label();
            this.lblSiteName_Title = new System.Windows.Forms.Label();
            this.lblSiteName = new System.Windows.Forms.Label();
            this.lblLastRun_Title = new System.Windows.Forms.Label();
            this.lblLastRun = new System.Windows.Forms.Label();
            this.lblTimePeriod = new System.Windows.Forms.Label();
            this.dtpStartTime = new System.Windows.Forms.DateTimePicker();
            this.lblTimeTo = new System.Windows.Forms.Label();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnShowHide = new System.Windows.Forms.Button();
            this.btnQuit = new System.Windows.Forms.Button();
            this.progressBarMain = new System.Windows.Forms.ProgressBar();
            this.tabControlMain = new System.Windows.Forms.TabControl();
            this.tabPageInstallation = new System.Windows.Forms.TabPage();
            this.tabPageServer = new System.Windows.Forms.TabPage();
            this.tabPageSystem = new System.Windows.Forms.TabPage();
            this.tabPageHVAC = new System.Windows.Forms.TabPage();
            this.tabPageAction = new System.Windows.Forms.TabPage();
            this.tabPageWireless = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMainMessage)).BeginInit();
            this.tabControlMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // imageListMain
            // 
            this.imageListMain.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListMain.ImageStream")));
            this.imageListMain.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListMain.Images.SetKeyName(0, "OK4_16.png");
            this.imageListMain.Images.SetKeyName(1, "Warning16.png");
            this.imageListMain.Images.SetKeyName(2, "Error1_16.png");
            this.imageListMain.Images.SetKeyName(3, "Question.ico");
            // 
            // pBoxMainMessage
            // 
            this.pBoxMainMessage.Location = new System.Drawing.Point(12, 12);
            this.pBoxMainMessage.Name = "pBoxMainMessage";
            this.pBoxMainMessage.Size = new System.Drawing.Size(20, 20);
            this.pBoxMainMessage.TabStop = false;
            // 
            // lblMainMessage
            // 
            this.lblMainMessage.AutoSize = true;
            this.lblMainMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.lblMainMessage.Location = new System.Drawing.Point(38, 12);
            this.lblMainMessage.Name = "lblMainMessage";
            // 
            // information labels: title at x = 12 / 362, value beside it
            // 
            this.SetInfoLabel(this.lblToolVersion_Title, "lblToolVersion_Title", "Tool Version:", 12, 44);
            this.SetInfoLabel(this.lblToolVersion, "lblToolVersion", "", 120, 44);
            this.SetInfoLabel(this.lblSYRAROVersion_Title, "lblSYRAROVersion_Title", "SYRARO Version:", 12, 66);
            this.SetInfoLabel(this.lblSYRAROVersion, "lblSYRAROVersion", "", 120, 66);
            this.SetInfoLabel(this.lblHUSBVersion_Title, "lblHUSBVersion_Title", "HUSB Version:", 12, 88);
            this.SetInfoLabel(this.lblHUSBVersion, "lblHUSBVersion", "", 120, 88);
            this.SetInfoLabel(this.lblSiteID_Title, "lblSiteID_Title", "Site ID:", 362, 44);
            this.SetInfoLabel(this.lblSiteID, "lblSiteID", "", 450, 44);
            this.SetInfoLabel(this.lblSiteName_Title, "lblSiteName_Title", "Site Name:", 362, 66);
            this.SetInfoLabel(this.lblSiteName, "lblSiteName", "", 450, 66);
            this.SetInfoLabel(this.lblLastRun_Title, "lblLastRun_Title", "Last Run:", 362, 88);
            this.SetInfoLabel(this.lblLastRun, "lblLastRun", "", 450, 88);
            this.SetInfoLabel(this.lblTimePeriod, "lblTimePeriod", "Time Period:", 12, 117);
            this.SetInfoLabel(this.lblTimeTo, "lblTimeTo", "-", 292, 117);
            // 
            // dtpStartTime
            // 
            this.dtpStartTime.CustomFormat = "MM/dd/yyyy hh:mm tt";
            this.dtpStartTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartTime.Location = new System.Drawing.Point(120, 114);
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.Size = new System.Drawing.Size(166, 20);
            this.dtpStartTime.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.CustomFormat = "MM/dd/yyyy hh:mm tt";
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpEndTime.Location = new System.Drawing.Point(306, 114);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.Size = new System.Drawing.Size(166, 20);
            this.dtpEndTime.ValueChanged += new System.EventHandler(this.dtpTime_ValueChanged);
            // 
            // buttons
            // 
            this.SetButton(this.btnRun, "btnRun", "Run", 490, 112, this.btnRun_Click);
            this.SetButton(this.btnLoad, "btnLoad", "Load...", 570, 112, this.btnLoad_Click);
            this.SetButton(this.btnShowHide, "btnShowHide", "Hide Details", 490, 8, this.btnShowHide_Click);
            this.btnShowHide.Visible = false;
            this.SetButton(this.btnQuit, "btnQuit", "Quit", 650, 112, this.btnQuit_Click);
            // 
            // progressBarMain
            // 
            this.progressBarMain.Location = new System.Drawing.Point(12, 142);
            this.progressBarMain.Name = "progressBarMain";
            this.progressBarMain.Size = new System.Drawing.Size(713, 12);
            this.progressBarMain.Step = 1;
            // 
            // tabControlMain
            // 
            this.tabControlMain.Controls.Add(this.tabPageInstallation);
            this.tabControlMain.Controls.Add(this.tabPageServer);
            this.tabControlMain.Controls.Add(this.tabPageSystem);
            this.tabControlMain.Controls.Add(this.tabPageHVAC);
            this.tabControlMain.Controls.Add(this.tabPageAction);
            this.tabControlMain.Controls.Add(this.tabPageWireless);
            this.tabControlMain.ImageList = this.imageListMain;
            this.tabControlMain.Location = new System.Drawing.Point(12, 160);
            this.tabControlMain.Name = "tabControlMain";
            this.tabControlMain.SelectedIndex = 0;
            this.tabControlMain.Size = new System.Drawing.Size(722, 295);
            this.tabPageInstallation.Text = "Installation";
            this.tabPageServer.Text = "Server";
            this.tabPageSystem.Text = "System";
            this.tabPageHVAC.Text = "HVAC";
            this.tabPageAction.Text = "Action";
            this.tabPageWireless.Text = "Wireless";
            // 
            // MainGUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(746, 467);
            this.Controls.Add(this.pBoxMainMessage);
            this.Controls.Add(this.lblMainMessage);
            this.Controls.Add(this.lblToolVersion_Title);
            this.Controls.Add(this.lblToolVersion);
            this.Controls.Add(this.lblSYRAROVersion_Title);
            this.Controls.Add(this.lblSYRAROVersion);
            this.Controls.Add(this.lblHUSBVersion_Title);
            this.Controls.Add(this.lblHUSBVersion);
            this.Controls.Add(this.lblSiteID_Title);
            this.Controls.Add(this.lblSiteID);
            this.Controls.Add(this.lblSiteName_Title);
            this.Controls.Add(this.lblSiteName);
            this.Controls.Add(this.lblLastRun_Title);
            this.Controls.Add(this.lblLastRun);
            this.Controls.Add(this.lblTimePeriod);
            this.Controls.Add(this.dtpStartTime);
            this.Controls.Add(this.lblTimeTo);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.btnShowHide);
            this.Controls.Add(this.btnQuit);
            this.Controls.Add(this.progressBarMain);
            this.Controls.Add(this.tabControlMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainGUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SYRARO Admin Tool";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainGUI_FormClosing);
            this.Shown += new System.EventHandler(this.MainGUI_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxMainMessage)).EndInit();
            this.tabControlMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SetInfoLabel(System.Windows.Forms.Label label, string name, string text, int x, int y)
        {
            label.AutoSize = true;
            label.Location = new System.Drawing.Point(x, y);
            label.Name = name;
            label.Text = text;
        }

        private void SetButton(System.Windows.Forms.Button button, string name, string text, int x, int y, System.EventHandler click)
        {
            button.Location = new System.Drawing.Point(x, y);
            button.Name = name;
            button.Size = new System.Drawing.Size(75, 23);
            button.Text = text;
            button.Click += click;
        }

        #endregion

        private System.Windows.Forms.ImageList imageListMain;
        private System.Windows.Forms.ToolTip toolTipMain;
        private System.Windows.Forms.PictureBox pBoxMainMessage;
        private System.Windows.Forms.Label lblMainMessage;
        private System.Windows.Forms.Label lblToolVersion_Title;
        private System.Windows.Forms.Label lblToolVersion;
        private System.Windows.Forms.Label lblSYRAROVersion_Title;
        private System.Windows.Forms.Label lblSYRAROVersion;
        private System.Windows.Forms.Label lblHUSBVersion_Title;
        private System.Windows.Forms.Label lblHUSBVersion;
        private System.Windows.Forms.Label lblSiteID_Title;
        private System.Windows.Forms.Label lblSiteID;
        private System.Windows.Forms.Label lblSiteName_Title;
        private System.Windows.Forms.Label lblSiteName;
        private System.Windows.Forms.Label lblLastRun_Title;
        private System.Windows.Forms.Label lblLastRun;
        private System.Windows.Forms.Label lblTimePeriod;
        private System.Windows.Forms.DateTimePicker dtpStartTime;
        private System.Windows.Forms.Label lblTimeTo;
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnShowHide;
        private System.Windows.Forms.Button btnQuit;
        private System.Windows.Forms.ProgressBar progressBarMain;
        private System.Windows.Forms.TabControl tabControlMain;
        private System.Windows.Forms.TabPage tabPageInstallation;
        private System.Windows.Forms.TabPage tabPageServer;
        private System.Windows.Forms.TabPage tabPageSystem;
        private System.Windows.Forms.TabPage tabPageHVAC;
        private System.Windows.Forms.TabPage tabPageAction;
        private System.Windows.Forms.TabPage tabPageWireless;
    }
}
