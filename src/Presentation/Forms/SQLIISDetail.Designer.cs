namespace EvnoTec.Presentation.Forms
{
    partial class SQLIISDetail
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SQLIISDetail));
            this.pBoxSQL = new System.Windows.Forms.PictureBox();
            this.pBoxIIS = new System.Windows.Forms.PictureBox();
            this.lblSQL = new System.Windows.Forms.Label();
            this.lblSQL_OverallStatus = new System.Windows.Forms.Label();
            this.lblSQLStatus_Title = new System.Windows.Forms.Label();
            this.lblSQLRunningStatus = new System.Windows.Forms.Label();
            this.lblSQLCPU_Title = new System.Windows.Forms.Label();
            this.lblSQLCPU = new System.Windows.Forms.Label();
            this.lblSQLCPUWarning = new System.Windows.Forms.Label();
            this.lblSQLMemory_Title = new System.Windows.Forms.Label();
            this.lblSQLMemory = new System.Windows.Forms.Label();
            this.lblSQLMemoryWarning = new System.Windows.Forms.Label();
            this.lblIIS = new System.Windows.Forms.Label();
            this.lblIIS_OverallStatus = new System.Windows.Forms.Label();
            this.lblIISStatus_Title = new System.Windows.Forms.Label();
            this.lblIISRunningStatus = new System.Windows.Forms.Label();
            this.lblIISCPU_Title = new System.Windows.Forms.Label();
            this.lblIISCPU = new System.Windows.Forms.Label();
            this.lblIISCPUWarning = new System.Windows.Forms.Label();
            this.lblIISMemory_Title = new System.Windows.Forms.Label();
            this.lblIISMemory = new System.Windows.Forms.Label();
            this.lblIISMemoryWarning = new System.Windows.Forms.Label();
            this.imageListItem = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSQL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIIS)).BeginInit();
            this.SuspendLayout();
            // 
            // pBoxSQL
            // 
            this.pBoxSQL.Image = ((System.Drawing.Image)(resources.GetObject("pBoxSQL.Image")));
            this.pBoxSQL.Location = new System.Drawing.Point(45, 45);
            this.pBoxSQL.Name = "pBoxSQL";
            this.pBoxSQL.Size = new System.Drawing.Size(17, 17);
            this.pBoxSQL.TabIndex = 0;
            this.pBoxSQL.TabStop = false;
            // 
            // pBoxIIS
            // 
            this.pBoxIIS.Image = ((System.Drawing.Image)(resources.GetObject("pBoxIIS.Image")));
            this.pBoxIIS.Location = new System.Drawing.Point(45, 165);
            this.pBoxIIS.Name = "pBoxIIS";
            this.pBoxIIS.Size = new System.Drawing.Size(17, 17);
            this.pBoxIIS.TabIndex = 1;
            this.pBoxIIS.TabStop = false;
            // 
            // lblSQL
            // 
            this.lblSQL.AutoSize = true;
            this.lblSQL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQL.Location = new System.Drawing.Point(71, 45);
            this.lblSQL.Name = "lblSQL";
            this.lblSQL.Size = new System.Drawing.Size(88, 16);
            this.lblSQL.TabIndex = 2;
            this.lblSQL.Text = "SQL Server:";
            // 
            // lblSQL_OverallStatus
            // 
            this.lblSQL_OverallStatus.AutoSize = true;
            this.lblSQL_OverallStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQL_OverallStatus.Location = new System.Drawing.Point(165, 45);
            this.lblSQL_OverallStatus.Name = "lblSQL_OverallStatus";
            this.lblSQL_OverallStatus.Size = new System.Drawing.Size(56, 16);
            this.lblSQL_OverallStatus.TabIndex = 3;
            this.lblSQL_OverallStatus.Text = "Unknown";
            // 
            // lblSQLStatus_Title
            // 
            this.lblSQLStatus_Title.AutoSize = true;
            this.lblSQLStatus_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLStatus_Title.Location = new System.Drawing.Point(96, 71);
            this.lblSQLStatus_Title.Name = "lblSQLStatus_Title";
            this.lblSQLStatus_Title.Size = new System.Drawing.Size(56, 16);
            this.lblSQLStatus_Title.TabIndex = 4;
            this.lblSQLStatus_Title.Text = "Status:";
            // 
            // lblSQLRunningStatus
            // 
            this.lblSQLRunningStatus.AutoSize = true;
            this.lblSQLRunningStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLRunningStatus.Location = new System.Drawing.Point(196, 71);
            this.lblSQLRunningStatus.Name = "lblSQLRunningStatus";
            this.lblSQLRunningStatus.Size = new System.Drawing.Size(56, 16);
            this.lblSQLRunningStatus.TabIndex = 5;
            this.lblSQLRunningStatus.Text = "Unknown";
            // 
            // lblSQLCPU_Title
            // 
            this.lblSQLCPU_Title.AutoSize = true;
            this.lblSQLCPU_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLCPU_Title.Location = new System.Drawing.Point(96, 97);
            this.lblSQLCPU_Title.Name = "lblSQLCPU_Title";
            this.lblSQLCPU_Title.Size = new System.Drawing.Size(64, 16);
            this.lblSQLCPU_Title.TabIndex = 6;
            this.lblSQLCPU_Title.Text = "CPU (%):";
            // 
            // lblSQLCPU
            // 
            this.lblSQLCPU.AutoSize = true;
            this.lblSQLCPU.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLCPU.Location = new System.Drawing.Point(196, 97);
            this.lblSQLCPU.Name = "lblSQLCPU";
            this.lblSQLCPU.Size = new System.Drawing.Size(56, 16);
            this.lblSQLCPU.TabIndex = 7;
            this.lblSQLCPU.Text = "Unknown";
            // 
            // lblSQLCPUWarning
            // 
            this.lblSQLCPUWarning.AutoSize = true;
            this.lblSQLCPUWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLCPUWarning.ForeColor = System.Drawing.Color.Red;
            this.lblSQLCPUWarning.Location = new System.Drawing.Point(280, 97);
            this.lblSQLCPUWarning.Name = "lblSQLCPUWarning";
            this.lblSQLCPUWarning.Size = new System.Drawing.Size(0, 16);
            this.lblSQLCPUWarning.TabIndex = 8;
            // 
            // lblSQLMemory_Title
            // 
            this.lblSQLMemory_Title.AutoSize = true;
            this.lblSQLMemory_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLMemory_Title.Location = new System.Drawing.Point(96, 123);
            this.lblSQLMemory_Title.Name = "lblSQLMemory_Title";
            this.lblSQLMemory_Title.Size = new System.Drawing.Size(96, 16);
            this.lblSQLMemory_Title.TabIndex = 9;
            this.lblSQLMemory_Title.Text = "Memory (MB):";
            // 
            // lblSQLMemory
            // 
            this.lblSQLMemory.AutoSize = true;
            this.lblSQLMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLMemory.Location = new System.Drawing.Point(196, 123);
            this.lblSQLMemory.Name = "lblSQLMemory";
            this.lblSQLMemory.Size = new System.Drawing.Size(56, 16);
            this.lblSQLMemory.TabIndex = 10;
            this.lblSQLMemory.Text = "Unknown";
            // 
            // lblSQLMemoryWarning
            // 
            this.lblSQLMemoryWarning.AutoSize = true;
            this.lblSQLMemoryWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSQLMemoryWarning.ForeColor = System.Drawing.Color.Red;
            this.lblSQLMemoryWarning.Location = new System.Drawing.Point(280, 123);
            this.lblSQLMemoryWarning.Name = "lblSQLMemoryWarning";
            this.lblSQLMemoryWarning.Size = new System.Drawing.Size(0, 16);
            this.lblSQLMemoryWarning.TabIndex = 11;
            // 
            // lblIIS
            // 
            this.lblIIS.AutoSize = true;
            this.lblIIS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIIS.Location = new System.Drawing.Point(71, 165);
            this.lblIIS.Name = "lblIIS";
            this.lblIIS.Size = new System.Drawing.Size(32, 16);
            this.lblIIS.TabIndex = 12;
            this.lblIIS.Text = "IIS:";
            // 
            // lblIIS_OverallStatus
            // 
            this.lblIIS_OverallStatus.AutoSize = true;
            this.lblIIS_OverallStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIIS_OverallStatus.Location = new System.Drawing.Point(165, 165);
            this.lblIIS_OverallStatus.Name = "lblIIS_OverallStatus";
            this.lblIIS_OverallStatus.Size = new System.Drawing.Size(56, 16);
            this.lblIIS_OverallStatus.TabIndex = 13;
            this.lblIIS_OverallStatus.Text = "Unknown";
            // 
            // lblIISStatus_Title
            // 
            this.lblIISStatus_Title.AutoSize = true;
            this.lblIISStatus_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISStatus_Title.Location = new System.Drawing.Point(96, 191);
            this.lblIISStatus_Title.Name = "lblIISStatus_Title";
            this.lblIISStatus_Title.Size = new System.Drawing.Size(56, 16);
            this.lblIISStatus_Title.TabIndex = 14;
            this.lblIISStatus_Title.Text = "Status:";
            // 
            // lblIISRunningStatus
            // 
            this.lblIISRunningStatus.AutoSize = true;
            this.lblIISRunningStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISRunningStatus.Location = new System.Drawing.Point(196, 191);
            this.lblIISRunningStatus.Name = "lblIISRunningStatus";
            this.lblIISRunningStatus.Size = new System.Drawing.Size(56, 16);
            this.lblIISRunningStatus.TabIndex = 15;
            this.lblIISRunningStatus.Text = "Unknown";
            // 
            // lblIISCPU_Title
            // 
            this.lblIISCPU_Title.AutoSize = true;
            this.lblIISCPU_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISCPU_Title.Location = new System.Drawing.Point(96, 217);
            this.lblIISCPU_Title.Name = "lblIISCPU_Title";
            this.lblIISCPU_Title.Size = new System.Drawing.Size(64, 16);
            this.lblIISCPU_Title.TabIndex = 16;
            this.lblIISCPU_Title.Text = "CPU (%):";
            // 
            // lblIISCPU
            // 
            this.lblIISCPU.AutoSize = true;
            this.lblIISCPU.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISCPU.Location = new System.Drawing.Point(196, 217);
            this.lblIISCPU.Name = "lblIISCPU";
            this.lblIISCPU.Size = new System.Drawing.Size(56, 16);
            this.lblIISCPU.TabIndex = 17;
            this.lblIISCPU.Text = "Unknown";
            // 
            // lblIISCPUWarning
            // 
            this.lblIISCPUWarning.AutoSize = true;
            this.lblIISCPUWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISCPUWarning.ForeColor = System.Drawing.Color.Red;
            this.lblIISCPUWarning.Location = new System.Drawing.Point(280, 217);
            this.lblIISCPUWarning.Name = "lblIISCPUWarning";
            this.lblIISCPUWarning.Size = new System.Drawing.Size(0, 16);
            this.lblIISCPUWarning.TabIndex = 18;
            // 
            // lblIISMemory_Title
            // 
            this.lblIISMemory_Title.AutoSize = true;
            this.lblIISMemory_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISMemory_Title.Location = new System.Drawing.Point(96, 243);
            this.lblIISMemory_Title.Name = "lblIISMemory_Title";
            this.lblIISMemory_Title.Size = new System.Drawing.Size(96, 16);
            this.lblIISMemory_Title.TabIndex = 19;
            this.lblIISMemory_Title.Text = "Memory (MB):";
            // 
            // lblIISMemory
            // 
            this.lblIISMemory.AutoSize = true;
            this.lblIISMemory.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISMemory.Location = new System.Drawing.Point(196, 243);
            this.lblIISMemory.Name = "lblIISMemory";
            this.lblIISMemory.Size = new System.Drawing.Size(56, 16);
            this.lblIISMemory.TabIndex = 20;
            this.lblIISMemory.Text = "Unknown";
            // 
            // lblIISMemoryWarning
            // 
            this.lblIISMemoryWarning.AutoSize = true;
            this.lblIISMemoryWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIISMemoryWarning.ForeColor = System.Drawing.Color.Red;
            this.lblIISMemoryWarning.Location = new System.Drawing.Point(280, 243);
            this.lblIISMemoryWarning.Name = "lblIISMemoryWarning";
            this.lblIISMemoryWarning.Size = new System.Drawing.Size(0, 16);
            this.lblIISMemoryWarning.TabIndex = 21;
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
            // SQLIISDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 312);
            this.Controls.Add(this.lblIISMemoryWarning);
            this.Controls.Add(this.lblIISMemory);
            this.Controls.Add(this.lblIISMemory_Title);
            this.Controls.Add(this.lblIISCPUWarning);
            this.Controls.Add(this.lblIISCPU);
            this.Controls.Add(this.lblIISCPU_Title);
            this.Controls.Add(this.lblIISRunningStatus);
            this.Controls.Add(this.lblIISStatus_Title);
            this.Controls.Add(this.lblIIS_OverallStatus);
            this.Controls.Add(this.lblIIS);
            this.Controls.Add(this.lblSQLMemoryWarning);
            this.Controls.Add(this.lblSQLMemory);
            this.Controls.Add(this.lblSQLMemory_Title);
            this.Controls.Add(this.lblSQLCPUWarning);
            this.Controls.Add(this.lblSQLCPU);
            this.Controls.Add(this.lblSQLCPU_Title);
            this.Controls.Add(this.lblSQLRunningStatus);
            this.Controls.Add(this.lblSQLStatus_Title);
            this.Controls.Add(this.lblSQL_OverallStatus);
            this.Controls.Add(this.lblSQL);
            this.Controls.Add(this.pBoxIIS);
            this.Controls.Add(this.pBoxSQL);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SQLIISDetail";
            this.Text = "SQLIISDetail";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSQL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxIIS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pBoxSQL;
        private System.Windows.Forms.PictureBox pBoxIIS;
        private System.Windows.Forms.Label lblSQL;
        private System.Windows.Forms.Label lblSQL_OverallStatus;
        private System.Windows.Forms.Label lblSQLStatus_Title;
        private System.Windows.Forms.Label lblSQLRunningStatus;
        private System.Windows.Forms.Label lblSQLCPU_Title;
        private System.Windows.Forms.Label lblSQLCPU;
        private System.Windows.Forms.Label lblSQLCPUWarning;
        private System.Windows.Forms.Label lblSQLMemory_Title;
        private System.Windows.Forms.Label lblSQLMemory;
        private System.Windows.Forms.Label lblSQLMemoryWarning;
        private System.Windows.Forms.Label lblIIS;
        private System.Windows.Forms.Label lblIIS_OverallStatus;
        private System.Windows.Forms.Label lblIISStatus_Title;
        private System.Windows.Forms.Label lblIISRunningStatus;
        private System.Windows.Forms.Label lblIISCPU_Title;
        private System.Windows.Forms.Label lblIISCPU;
        private System.Windows.Forms.Label lblIISCPUWarning;
        private System.Windows.Forms.Label lblIISMemory_Title;
        private System.Windows.Forms.Label lblIISMemory;
        private System.Windows.Forms.Label lblIISMemoryWarning;
        private System.Windows.Forms.ImageList imageListItem;
    }
}
