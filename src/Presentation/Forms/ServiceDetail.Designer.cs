namespace EvnoTec.Presentation.Forms {
    partial class ServiceDetail {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServiceDetail));
            this.pBoxDataCollector = new System.Windows.Forms.PictureBox();
            this.lblDataCollector = new System.Windows.Forms.Label();
            this.lblPGnE = new System.Windows.Forms.Label();
            this.pBoxPGnE = new System.Windows.Forms.PictureBox();
            this.lblBACnet = new System.Windows.Forms.Label();
            this.pBoxBACnet = new System.Windows.Forms.PictureBox();
            this.lblCentral = new System.Windows.Forms.Label();
            this.pBoxCentral = new System.Windows.Forms.PictureBox();
            this.lblAlarm = new System.Windows.Forms.Label();
            this.pBoxAlarm = new System.Windows.Forms.PictureBox();
            this.lblBCD = new System.Windows.Forms.Label();
            this.pBoxBCD = new System.Windows.Forms.PictureBox();
            this.lblDiagnostic = new System.Windows.Forms.Label();
            this.pBoxDiagnostic = new System.Windows.Forms.PictureBox();
            this.imageListItem = new System.Windows.Forms.ImageList(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.Antivirus = new System.Windows.Forms.Label();
            this.antivirusInstalledPictureBox = new System.Windows.Forms.PictureBox();
            this.antivirusInstalledLabel = new System.Windows.Forms.Label();
            this.antivirusRunningPictureBox = new System.Windows.Forms.PictureBox();
            this.antivirusRunningLabel = new System.Windows.Forms.Label();
            this.antivirusUpToDateLabel = new System.Windows.Forms.Label();
            this.antivirusUpToDatePictureBox = new System.Windows.Forms.PictureBox();
            this.antivirusIsMcAfeeLabel = new System.Windows.Forms.Label();
            this.antivirusIsMcAfeePictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDataCollector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxPGnE)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBACnet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCentral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxAlarm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDiagnostic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusInstalledPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusRunningPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusUpToDatePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusIsMcAfeePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // pBoxDataCollector
            // 
            this.pBoxDataCollector.Location = new System.Drawing.Point(38, 50);
            this.pBoxDataCollector.Name = "pBoxDataCollector";
            this.pBoxDataCollector.Size = new System.Drawing.Size(17, 17);
            this.pBoxDataCollector.TabIndex = 0;
            this.pBoxDataCollector.TabStop = false;
            // 
            // lblDataCollector
            // 
            this.lblDataCollector.AutoSize = true;
            this.lblDataCollector.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDataCollector.Location = new System.Drawing.Point(61, 50);
            this.lblDataCollector.Name = "lblDataCollector";
            this.lblDataCollector.Size = new System.Drawing.Size(164, 16);
            this.lblDataCollector.TabIndex = 1;
            this.lblDataCollector.Text = "Data Collector Service";
            // 
            // lblPGnE
            // 
            this.lblPGnE.AutoSize = true;
            this.lblPGnE.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPGnE.Location = new System.Drawing.Point(61, 170);
            this.lblPGnE.Name = "lblPGnE";
            this.lblPGnE.Size = new System.Drawing.Size(187, 16);
            this.lblPGnE.TabIndex = 3;
            this.lblPGnE.Text = "Demand && Response Service";
            // 
            // pBoxPGnE
            // 
            this.pBoxPGnE.Image = ((System.Drawing.Image)(resources.GetObject("pBoxPGnE.Image")));
            this.pBoxPGnE.Location = new System.Drawing.Point(38, 170);
            this.pBoxPGnE.Name = "pBoxPGnE";
            this.pBoxPGnE.Size = new System.Drawing.Size(17, 17);
            this.pBoxPGnE.TabIndex = 2;
            this.pBoxPGnE.TabStop = false;
            this.pBoxPGnE.Visible = false;
            // 
            // lblBACnet
            // 
            this.lblBACnet.AutoSize = true;
            this.lblBACnet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBACnet.Location = new System.Drawing.Point(61, 130);
            this.lblBACnet.Name = "lblBACnet";
            this.lblBACnet.Size = new System.Drawing.Size(96, 16);
            this.lblBACnet.TabIndex = 5;
            this.lblBACnet.Text = "BACnet Server";
            // 
            // pBoxBACnet
            // 
            this.pBoxBACnet.Image = ((System.Drawing.Image)(resources.GetObject("pBoxBACnet.Image")));
            this.pBoxBACnet.Location = new System.Drawing.Point(38, 130);
            this.pBoxBACnet.Name = "pBoxBACnet";
            this.pBoxBACnet.Size = new System.Drawing.Size(17, 17);
            this.pBoxBACnet.TabIndex = 4;
            this.pBoxBACnet.TabStop = false;
            // 
            // lblCentral
            // 
            this.lblCentral.AutoSize = true;
            this.lblCentral.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCentral.Location = new System.Drawing.Point(277, 130);
            this.lblCentral.Name = "lblCentral";
            this.lblCentral.Size = new System.Drawing.Size(208, 16);
            this.lblCentral.TabIndex = 7;
            this.lblCentral.Text = "Central Server Uploading Service";
            // 
            // pBoxCentral
            // 
            this.pBoxCentral.Image = ((System.Drawing.Image)(resources.GetObject("pBoxCentral.Image")));
            this.pBoxCentral.Location = new System.Drawing.Point(254, 130);
            this.pBoxCentral.Name = "pBoxCentral";
            this.pBoxCentral.Size = new System.Drawing.Size(17, 17);
            this.pBoxCentral.TabIndex = 6;
            this.pBoxCentral.TabStop = false;
            // 
            // lblAlarm
            // 
            this.lblAlarm.AutoSize = true;
            this.lblAlarm.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlarm.Location = new System.Drawing.Point(277, 90);
            this.lblAlarm.Name = "lblAlarm";
            this.lblAlarm.Size = new System.Drawing.Size(187, 16);
            this.lblAlarm.TabIndex = 9;
            this.lblAlarm.Text = "Alarm Notification Service";
            // 
            // pBoxAlarm
            // 
            this.pBoxAlarm.Location = new System.Drawing.Point(254, 90);
            this.pBoxAlarm.Name = "pBoxAlarm";
            this.pBoxAlarm.Size = new System.Drawing.Size(17, 17);
            this.pBoxAlarm.TabIndex = 8;
            this.pBoxAlarm.TabStop = false;
            // 
            // lblBCD
            // 
            this.lblBCD.AutoSize = true;
            this.lblBCD.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBCD.Location = new System.Drawing.Point(61, 90);
            this.lblBCD.Name = "lblBCD";
            this.lblBCD.Size = new System.Drawing.Size(160, 16);
            this.lblBCD.TabIndex = 11;
            this.lblBCD.Text = "Back Channel Service";
            // 
            // pBoxBCD
            // 
            this.pBoxBCD.Location = new System.Drawing.Point(38, 90);
            this.pBoxBCD.Name = "pBoxBCD";
            this.pBoxBCD.Size = new System.Drawing.Size(17, 17);
            this.pBoxBCD.TabIndex = 10;
            this.pBoxBCD.TabStop = false;
            // 
            // lblDiagnostic
            // 
            this.lblDiagnostic.AutoSize = true;
            this.lblDiagnostic.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiagnostic.Location = new System.Drawing.Point(277, 50);
            this.lblDiagnostic.Name = "lblDiagnostic";
            this.lblDiagnostic.Size = new System.Drawing.Size(139, 16);
            this.lblDiagnostic.TabIndex = 13;
            this.lblDiagnostic.Text = "Diagnostic Service";
            // 
            // pBoxDiagnostic
            // 
            this.pBoxDiagnostic.Location = new System.Drawing.Point(254, 50);
            this.pBoxDiagnostic.Name = "pBoxDiagnostic";
            this.pBoxDiagnostic.Size = new System.Drawing.Size(17, 17);
            this.pBoxDiagnostic.TabIndex = 12;
            this.pBoxDiagnostic.TabStop = false;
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
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(13, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 24);
            this.label1.TabIndex = 14;
            this.label1.Text = "Services";
            // 
            // Antivirus
            // 
            this.Antivirus.AutoSize = true;
            this.Antivirus.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Antivirus.Location = new System.Drawing.Point(12, 199);
            this.Antivirus.Name = "Antivirus";
            this.Antivirus.Size = new System.Drawing.Size(81, 24);
            this.Antivirus.TabIndex = 15;
            this.Antivirus.Text = "Antivirus";
            // 
            // antivirusInstalledPictureBox
            // 
            this.antivirusInstalledPictureBox.Location = new System.Drawing.Point(35, 234);
            this.antivirusInstalledPictureBox.Name = "antivirusInstalledPictureBox";
            this.antivirusInstalledPictureBox.Size = new System.Drawing.Size(17, 17);
            this.antivirusInstalledPictureBox.TabIndex = 16;
            this.antivirusInstalledPictureBox.TabStop = false;
            // 
            // antivirusInstalledLabel
            // 
            this.antivirusInstalledLabel.AutoSize = true;
            this.antivirusInstalledLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.antivirusInstalledLabel.Location = new System.Drawing.Point(61, 234);
            this.antivirusInstalledLabel.Name = "antivirusInstalledLabel";
            this.antivirusInstalledLabel.Size = new System.Drawing.Size(67, 16);
            this.antivirusInstalledLabel.TabIndex = 17;
            this.antivirusInstalledLabel.Text = "Installed";
            // 
            // antivirusRunningPictureBox
            // 
            this.antivirusRunningPictureBox.Location = new System.Drawing.Point(35, 266);
            this.antivirusRunningPictureBox.Name = "antivirusRunningPictureBox";
            this.antivirusRunningPictureBox.Size = new System.Drawing.Size(17, 17);
            this.antivirusRunningPictureBox.TabIndex = 18;
            this.antivirusRunningPictureBox.TabStop = false;
            // 
            // antivirusRunningLabel
            // 
            this.antivirusRunningLabel.AutoSize = true;
            this.antivirusRunningLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.antivirusRunningLabel.Location = new System.Drawing.Point(61, 266);
            this.antivirusRunningLabel.Name = "antivirusRunningLabel";
            this.antivirusRunningLabel.Size = new System.Drawing.Size(64, 16);
            this.antivirusRunningLabel.TabIndex = 19;
            this.antivirusRunningLabel.Text = "Running";
            // 
            // antivirusUpToDateLabel
            // 
            this.antivirusUpToDateLabel.AutoSize = true;
            this.antivirusUpToDateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.antivirusUpToDateLabel.Location = new System.Drawing.Point(280, 266);
            this.antivirusUpToDateLabel.Name = "antivirusUpToDateLabel";
            this.antivirusUpToDateLabel.Size = new System.Drawing.Size(84, 16);
            this.antivirusUpToDateLabel.TabIndex = 23;
            this.antivirusUpToDateLabel.Text = "Up-to-Date";
            // 
            // antivirusUpToDatePictureBox
            // 
            this.antivirusUpToDatePictureBox.Location = new System.Drawing.Point(254, 266);
            this.antivirusUpToDatePictureBox.Name = "antivirusUpToDatePictureBox";
            this.antivirusUpToDatePictureBox.Size = new System.Drawing.Size(17, 17);
            this.antivirusUpToDatePictureBox.TabIndex = 22;
            this.antivirusUpToDatePictureBox.TabStop = false;
            // 
            // antivirusIsMcAfeeLabel
            // 
            this.antivirusIsMcAfeeLabel.AutoSize = true;
            this.antivirusIsMcAfeeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.antivirusIsMcAfeeLabel.Location = new System.Drawing.Point(280, 234);
            this.antivirusIsMcAfeeLabel.Name = "antivirusIsMcAfeeLabel";
            this.antivirusIsMcAfeeLabel.Size = new System.Drawing.Size(76, 16);
            this.antivirusIsMcAfeeLabel.TabIndex = 21;
            this.antivirusIsMcAfeeLabel.Text = "Is McAfee";
            // 
            // antivirusIsMcAfeePictureBox
            // 
            this.antivirusIsMcAfeePictureBox.Location = new System.Drawing.Point(254, 234);
            this.antivirusIsMcAfeePictureBox.Name = "antivirusIsMcAfeePictureBox";
            this.antivirusIsMcAfeePictureBox.Size = new System.Drawing.Size(17, 17);
            this.antivirusIsMcAfeePictureBox.TabIndex = 20;
            this.antivirusIsMcAfeePictureBox.TabStop = false;
            // 
            // ServiceDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 312);
            this.Controls.Add(this.antivirusUpToDateLabel);
            this.Controls.Add(this.antivirusUpToDatePictureBox);
            this.Controls.Add(this.antivirusIsMcAfeeLabel);
            this.Controls.Add(this.antivirusIsMcAfeePictureBox);
            this.Controls.Add(this.antivirusRunningLabel);
            this.Controls.Add(this.antivirusRunningPictureBox);
            this.Controls.Add(this.antivirusInstalledLabel);
            this.Controls.Add(this.antivirusInstalledPictureBox);
            this.Controls.Add(this.Antivirus);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblDiagnostic);
            this.Controls.Add(this.pBoxDiagnostic);
            this.Controls.Add(this.lblBCD);
            this.Controls.Add(this.pBoxBCD);
            this.Controls.Add(this.lblAlarm);
            this.Controls.Add(this.pBoxAlarm);
            this.Controls.Add(this.lblCentral);
            this.Controls.Add(this.pBoxCentral);
            this.Controls.Add(this.lblBACnet);
            this.Controls.Add(this.pBoxBACnet);
            this.Controls.Add(this.lblPGnE);
            this.Controls.Add(this.pBoxPGnE);
            this.Controls.Add(this.lblDataCollector);
            this.Controls.Add(this.pBoxDataCollector);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ServiceDetail";
            this.Text = "ServiceDetail";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDataCollector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxPGnE)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBACnet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxCentral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxAlarm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxBCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDiagnostic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusInstalledPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusRunningPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusUpToDatePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.antivirusIsMcAfeePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox pBoxDataCollector;
        private System.Windows.Forms.Label lblDataCollector;
        private System.Windows.Forms.Label lblPGnE;
        private System.Windows.Forms.PictureBox pBoxPGnE;
        private System.Windows.Forms.Label lblBACnet;
        private System.Windows.Forms.PictureBox pBoxBACnet;
        private System.Windows.Forms.Label lblCentral;
        private System.Windows.Forms.PictureBox pBoxCentral;
        private System.Windows.Forms.Label lblAlarm;
        private System.Windows.Forms.PictureBox pBoxAlarm;
        private System.Windows.Forms.Label lblBCD;
        private System.Windows.Forms.PictureBox pBoxBCD;
        private System.Windows.Forms.Label lblDiagnostic;
        private System.Windows.Forms.PictureBox pBoxDiagnostic;
        private System.Windows.Forms.ImageList imageListItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Antivirus;
        private System.Windows.Forms.PictureBox antivirusInstalledPictureBox;
        private System.Windows.Forms.Label antivirusInstalledLabel;
        private System.Windows.Forms.PictureBox antivirusRunningPictureBox;
        private System.Windows.Forms.Label antivirusRunningLabel;
        private System.Windows.Forms.Label antivirusUpToDateLabel;
        private System.Windows.Forms.PictureBox antivirusUpToDatePictureBox;
        private System.Windows.Forms.Label antivirusIsMcAfeeLabel;
        private System.Windows.Forms.PictureBox antivirusIsMcAfeePictureBox;
    }
}
