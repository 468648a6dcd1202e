namespace EvnoTec.Presentation.Forms
{
    partial class ActionForm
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
            this.lblBackup_Title = new System.Windows.Forms.Label();
            this.txt_Action_Backup = new System.Windows.Forms.TextBox();
            this.btn_Action_Backup_Browse = new System.Windows.Forms.Button();
            this.btn_Action_Backup = new System.Windows.Forms.Button();
            this.lblRestore_Title = new System.Windows.Forms.Label();
            this.txt_Action_Restore = new System.Windows.Forms.TextBox();
            this.btn_Action_Restore_Browse = new System.Windows.Forms.Button();
            this.btn_Action_Restore = new System.Windows.Forms.Button();
            this.lblReport_Title = new System.Windows.Forms.Label();
            this.txt_Action_Report = new System.Windows.Forms.TextBox();
            this.btn_Action_Report_Browse = new System.Windows.Forms.Button();
            this.btn_Action_Report = new System.Windows.Forms.Button();
            this.lblUpload_Title = new System.Windows.Forms.Label();
            this.pBar_Action_Upload = new System.Windows.Forms.ProgressBar();
            this.btn_Action_Upload = new System.Windows.Forms.Button();
            this.lbl_Action_Upload = new System.Windows.Forms.Label();
            this.btn_Action_Detail = new System.Windows.Forms.Button();
            this.toolTipAction = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // lblBackup_Title
            // 
            this.lblBackup_Title.AutoSize = true;
            this.lblBackup_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBackup_Title.Location = new System.Drawing.Point(16, 25);
            this.lblBackup_Title.Name = "lblBackup_Title";
            this.lblBackup_Title.Size = new System.Drawing.Size(137, 20);
            this.lblBackup_Title.TabIndex = 0;
            this.lblBackup_Title.Text = "Database Backup:";
            // 
            // txt_Action_Backup
            // 
            this.txt_Action_Backup.Location = new System.Drawing.Point(200, 25);
            this.txt_Action_Backup.Name = "txt_Action_Backup";
            this.txt_Action_Backup.Size = new System.Drawing.Size(340, 20);
            this.txt_Action_Backup.TabIndex = 1;
            // 
            // btn_Action_Backup_Browse
            // 
            this.btn_Action_Backup_Browse.Location = new System.Drawing.Point(548, 24);
            this.btn_Action_Backup_Browse.Name = "btn_Action_Backup_Browse";
            this.btn_Action_Backup_Browse.Size = new System.Drawing.Size(36, 23);
            this.btn_Action_Backup_Browse.TabIndex = 2;
            this.btn_Action_Backup_Browse.Text = "...";
            this.btn_Action_Backup_Browse.UseVisualStyleBackColor = true;
            this.btn_Action_Backup_Browse.Click += new System.EventHandler(this.btn_Action_Backup_Browse_Click);
            // 
            // btn_Action_Backup
            // 
            this.btn_Action_Backup.Location = new System.Drawing.Point(598, 24);
            this.btn_Action_Backup.Name = "btn_Action_Backup";
            this.btn_Action_Backup.Size = new System.Drawing.Size(91, 23);
            this.btn_Action_Backup.TabIndex = 3;
            this.btn_Action_Backup.Text = "Backup";
            this.btn_Action_Backup.UseVisualStyleBackColor = true;
            this.btn_Action_Backup.Click += new System.EventHandler(this.btn_Action_Backup_Click);
            // 
            // lblRestore_Title
            // 
            this.lblRestore_Title.AutoSize = true;
            this.lblRestore_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRestore_Title.Location = new System.Drawing.Point(16, 69);
            this.lblRestore_Title.Name = "lblRestore_Title";
            this.lblRestore_Title.Size = new System.Drawing.Size(141, 20);
            this.lblRestore_Title.TabIndex = 4;
            this.lblRestore_Title.Text = "Database Restore:";
            // 
            // txt_Action_Restore
            // 
            this.txt_Action_Restore.Location = new System.Drawing.Point(200, 69);
            this.txt_Action_Restore.Name = "txt_Action_Restore";
            this.txt_Action_Restore.Size = new System.Drawing.Size(340, 20);
            this.txt_Action_Restore.TabIndex = 5;
            // 
            // btn_Action_Restore_Browse
            // 
            this.btn_Action_Restore_Browse.Location = new System.Drawing.Point(548, 68);
            this.btn_Action_Restore_Browse.Name = "btn_Action_Restore_Browse";
            this.btn_Action_Restore_Browse.Size = new System.Drawing.Size(36, 23);
            this.btn_Action_Restore_Browse.TabIndex = 6;
            this.btn_Action_Restore_Browse.Text = "...";
            this.btn_Action_Restore_Browse.UseVisualStyleBackColor = true;
            this.btn_Action_Restore_Browse.Click += new System.EventHandler(this.btn_Action_Restore_Browse_Click);
            // 
            // btn_Action_Restore
            // 
            this.btn_Action_Restore.Location = new System.Drawing.Point(598, 68);
            this.btn_Action_Restore.Name = "btn_Action_Restore";
            this.btn_Action_Restore.Size = new System.Drawing.Size(91, 23);
            this.btn_Action_Restore.TabIndex = 7;
            this.btn_Action_Restore.Text = "Restore";
            this.btn_Action_Restore.UseVisualStyleBackColor = true;
            this.btn_Action_Restore.Click += new System.EventHandler(this.btn_Action_Restore_Click);
            // 
            // lblReport_Title
            // 
            this.lblReport_Title.AutoSize = true;
            this.lblReport_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReport_Title.Location = new System.Drawing.Point(16, 113);
            this.lblReport_Title.Name = "lblReport_Title";
            this.lblReport_Title.Size = new System.Drawing.Size(92, 20);
            this.lblReport_Title.TabIndex = 8;
            this.lblReport_Title.Text = "Report File:";
            // 
            // txt_Action_Report
            // 
            this.txt_Action_Report.Location = new System.Drawing.Point(200, 113);
            this.txt_Action_Report.Name = "txt_Action_Report";
            this.txt_Action_Report.Size = new System.Drawing.Size(340, 20);
            this.txt_Action_Report.TabIndex = 9;
            // 
            // btn_Action_Report_Browse
            // 
            this.btn_Action_Report_Browse.Location = new System.Drawing.Point(548, 112);
            this.btn_Action_Report_Browse.Name = "btn_Action_Report_Browse";
            this.btn_Action_Report_Browse.Size = new System.Drawing.Size(36, 23);
            this.btn_Action_Report_Browse.TabIndex = 10;
            this.btn_Action_Report_Browse.Text = "...";
            this.btn_Action_Report_Browse.UseVisualStyleBackColor = true;
            this.btn_Action_Report_Browse.Click += new System.EventHandler(this.btn_Action_Report_Browse_Click);
            // 
            // btn_Action_Report
            // 
            this.btn_Action_Report.Location = new System.Drawing.Point(598, 112);
            this.btn_Action_Report.Name = "btn_Action_Report";
            this.btn_Action_Report.Size = new System.Drawing.Size(91, 23);
            this.btn_Action_Report.TabIndex = 11;
            this.btn_Action_Report.Text = "Generate";
            this.btn_Action_Report.UseVisualStyleBackColor = true;
            this.btn_Action_Report.Click += new System.EventHandler(this.btn_Action_Report_Click);
            // 
            // lblUpload_Title
            // 
            this.lblUpload_Title.AutoSize = true;
            this.lblUpload_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpload_Title.Location = new System.Drawing.Point(16, 165);
            this.lblUpload_Title.Name = "lblUpload_Title";
            this.lblUpload_Title.Size = new System.Drawing.Size(176, 20);
            this.lblUpload_Title.TabIndex = 12;
            this.lblUpload_Title.Text = "Central Server Upload:";
            // 
            // pBar_Action_Upload
            // 
            this.pBar_Action_Upload.Location = new System.Drawing.Point(200, 165);
            this.pBar_Action_Upload.Maximum = 130;
            this.pBar_Action_Upload.Name = "pBar_Action_Upload";
            this.pBar_Action_Upload.Size = new System.Drawing.Size(384, 20);
            this.pBar_Action_Upload.Step = 10;
            this.pBar_Action_Upload.TabIndex = 13;
            this.pBar_Action_Upload.Visible = false;
            // 
            // btn_Action_Upload
            // 
            this.btn_Action_Upload.Location = new System.Drawing.Point(598, 164);
            this.btn_Action_Upload.Name = "btn_Action_Upload";
            this.btn_Action_Upload.Size = new System.Drawing.Size(91, 23);
            this.btn_Action_Upload.TabIndex = 14;
            this.btn_Action_Upload.Text = "Upload";
            this.btn_Action_Upload.UseVisualStyleBackColor = true;
            this.btn_Action_Upload.Click += new System.EventHandler(this.btn_Action_Upload_Click);
            // 
            // lbl_Action_Upload
            // 
            this.lbl_Action_Upload.AutoSize = true;
            this.lbl_Action_Upload.Location = new System.Drawing.Point(200, 192);
            this.lbl_Action_Upload.Name = "lbl_Action_Upload";
            this.lbl_Action_Upload.Size = new System.Drawing.Size(0, 13);
            this.lbl_Action_Upload.TabIndex = 15;
            // 
            // btn_Action_Detail
            // 
            this.btn_Action_Detail.Location = new System.Drawing.Point(598, 228);
            this.btn_Action_Detail.Name = "btn_Action_Detail";
            this.btn_Action_Detail.Size = new System.Drawing.Size(91, 23);
            this.btn_Action_Detail.TabIndex = 16;
            this.btn_Action_Detail.Text = "Help/Details...";
            this.btn_Action_Detail.UseVisualStyleBackColor = true;
            this.btn_Action_Detail.Click += new System.EventHandler(this.btn_Action_Detail_Click);
            // 
            // ActionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(710, 263);
            this.Controls.Add(this.btn_Action_Detail);
            this.Controls.Add(this.lbl_Action_Upload);
            this.Controls.Add(this.btn_Action_Upload);
            this.Controls.Add(this.pBar_Action_Upload);
            this.Controls.Add(this.lblUpload_Title);
            this.Controls.Add(this.btn_Action_Report);
            this.Controls.Add(this.btn_Action_Report_Browse);
            this.Controls.Add(this.txt_Action_Report);
            this.Controls.Add(this.lblReport_Title);
            this.Controls.Add(this.btn_Action_Restore);
            this.Controls.Add(this.btn_Action_Restore_Browse);
            this.Controls.Add(this.txt_Action_Restore);
            this.Controls.Add(this.lblRestore_Title);
            this.Controls.Add(this.btn_Action_Backup);
            this.Controls.Add(this.btn_Action_Backup_Browse);
            this.Controls.Add(this.txt_Action_Backup);
            this.Controls.Add(this.lblBackup_Title);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "ActionForm";
            this.Text = "ActionForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblBackup_Title;
        private System.Windows.Forms.TextBox txt_Action_Backup;
        private System.Windows.Forms.Button btn_Action_Backup_Browse;
        private System.Windows.Forms.Button btn_Action_Backup;
        private System.Windows.Forms.Label lblRestore_Title;
        private System.Windows.Forms.TextBox txt_Action_Restore;
        private System.Windows.Forms.Button btn_Action_Restore_Browse;
        private System.Windows.Forms.Button btn_Action_Restore;
        private System.Windows.Forms.Label lblReport_Title;
        private System.Windows.Forms.TextBox txt_Action_Report;
        private System.Windows.Forms.Button btn_Action_Report_Browse;
        private System.Windows.Forms.Button btn_Action_Report;
        private System.Windows.Forms.Label lblUpload_Title;
        private System.Windows.Forms.ProgressBar pBar_Action_Upload;
        private System.Windows.Forms.Button btn_Action_Upload;
        private System.Windows.Forms.Label lbl_Action_Upload;
        private System.Windows.Forms.Button btn_Action_Detail;
        private System.Windows.Forms.ToolTip toolTipAction;
    }
}
