namespace EvnoTec.Presentation.Forms
{
    partial class InstallationForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InstallationForm));
            this.imageListItem = new System.Windows.Forms.ImageList(this.components);
            this.cb_Installation_DB = new System.Windows.Forms.CheckBox();
            this.pBoxDB = new System.Windows.Forms.PictureBox();
            this.lblDB_Title = new System.Windows.Forms.Label();
            this.lbl_Installation_DB = new System.Windows.Forms.Label();
            this.btn_Installation_DB = new System.Windows.Forms.Button();
            this.cb_Installation_WPT = new System.Windows.Forms.CheckBox();
            this.pBoxWPT = new System.Windows.Forms.PictureBox();
            this.lblWPT_Title = new System.Windows.Forms.Label();
            this.lbl_Installation_WPT = new System.Windows.Forms.Label();
            this.btn_Installation_WPT = new System.Windows.Forms.Button();
            this.cb_Installation_RWAL = new System.Windows.Forms.CheckBox();
            this.pBoxRWAL = new System.Windows.Forms.PictureBox();
            this.lblRWAL_Title = new System.Windows.Forms.Label();
            this.lbl_Installation_RWAL = new System.Windows.Forms.Label();
            this.btn_Installation_RWAL = new System.Windows.Forms.Button();
            this.cb_Installation_DUP = new System.Windows.Forms.CheckBox();
            this.pBoxDUP = new System.Windows.Forms.PictureBox();
            this.lblDUP_Title = new System.Windows.Forms.Label();
            this.lbl_Installation_DUP = new System.Windows.Forms.Label();
            this.btn_Installation_DUP = new System.Windows.Forms.Button();
            this.cb_Installation = new System.Windows.Forms.CheckBox();
            this.pBoxReview = new System.Windows.Forms.PictureBox();
            this.lblReview = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWPT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRWAL)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDUP)).BeginInit();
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
            // cb_Installation_DB
            // 
            this.cb_Installation_DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Installation_DB.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Installation_DB.ImageList = this.imageListItem;
            this.cb_Installation_DB.Location = new System.Drawing.Point(16, 38);
            this.cb_Installation_DB.Name = "cb_Installation_DB";
            this.cb_Installation_DB.Size = new System.Drawing.Size(19, 26);
            this.cb_Installation_DB.TabIndex = 1;
            this.cb_Installation_DB.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Installation_DB.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Installation_DB.UseVisualStyleBackColor = true;
            this.cb_Installation_DB.CheckedChanged += new System.EventHandler(this.cb_Installation_DB_CheckedChanged);
            // 
            // pBoxDB
            // 
            this.pBoxDB.Location = new System.Drawing.Point(32, 42);
            this.pBoxDB.Name = "pBoxDB";
            this.pBoxDB.Size = new System.Drawing.Size(20, 20);
            this.pBoxDB.TabIndex = 2;
            this.pBoxDB.TabStop = false;
            // 
            // lblDB_Title
            // 
            this.lblDB_Title.AutoSize = true;
            this.lblDB_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDB_Title.Location = new System.Drawing.Point(48, 41);
            this.lblDB_Title.Name = "lblDB_Title";
            this.lblDB_Title.Size = new System.Drawing.Size(114, 20);
            this.lblDB_Title.TabIndex = 3;
            this.lblDB_Title.Text = "Database Size:";
            // 
            // lbl_Installation_DB
            // 
            this.lbl_Installation_DB.AutoSize = true;
            this.lbl_Installation_DB.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Installation_DB.Location = new System.Drawing.Point(164, 41);
            this.lbl_Installation_DB.Name = "lbl_Installation_DB";
            this.lbl_Installation_DB.Size = new System.Drawing.Size(96, 20);
            this.lbl_Installation_DB.TabIndex = 4;
            this.lbl_Installation_DB.Text = "0 MB ( 0 % )";
            // 
            // btn_Installation_DB
            // 
            this.btn_Installation_DB.Location = new System.Drawing.Point(598, 40);
            this.btn_Installation_DB.Name = "btn_Installation_DB";
            this.btn_Installation_DB.Size = new System.Drawing.Size(91, 23);
            this.btn_Installation_DB.TabIndex = 5;
            this.btn_Installation_DB.Text = "Help/Details...";
            this.btn_Installation_DB.UseVisualStyleBackColor = true;
            this.btn_Installation_DB.Click += new System.EventHandler(this.btn_Installation_DB_Click);
            // 
            // cb_Installation_WPT
            // 
            this.cb_Installation_WPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Installation_WPT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Installation_WPT.ImageList = this.imageListItem;
            this.cb_Installation_WPT.Location = new System.Drawing.Point(16, 90);
            this.cb_Installation_WPT.Name = "cb_Installation_WPT";
            this.cb_Installation_WPT.Size = new System.Drawing.Size(19, 26);
            this.cb_Installation_WPT.TabIndex = 6;
            this.cb_Installation_WPT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Installation_WPT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Installation_WPT.UseVisualStyleBackColor = true;
            this.cb_Installation_WPT.CheckedChanged += new System.EventHandler(this.cb_Installation_WPT_CheckedChanged);
            // 
            // pBoxWPT
            // 
            this.pBoxWPT.Location = new System.Drawing.Point(32, 94);
            this.pBoxWPT.Name = "pBoxWPT";
            this.pBoxWPT.Size = new System.Drawing.Size(20, 20);
            this.pBoxWPT.TabIndex = 7;
            this.pBoxWPT.TabStop = false;
            // 
            // lblWPT_Title
            // 
            this.lblWPT_Title.AutoSize = true;
            this.lblWPT_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWPT_Title.Location = new System.Drawing.Point(48, 93);
            this.lblWPT_Title.Name = "lblWPT_Title";
            this.lblWPT_Title.Size = new System.Drawing.Size(84, 20);
            this.lblWPT_Title.TabIndex = 8;
            this.lblWPT_Title.Text = "WPT Tally:";
            // 
            // lbl_Installation_WPT
            // 
            this.lbl_Installation_WPT.AutoSize = true;
            this.lbl_Installation_WPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Installation_WPT.Location = new System.Drawing.Point(134, 93);
            this.lbl_Installation_WPT.Name = "lbl_Installation_WPT";
            this.lbl_Installation_WPT.Size = new System.Drawing.Size(50, 20);
            this.lbl_Installation_WPT.TabIndex = 9;
            this.lbl_Installation_WPT.Text = "OK: 0";
            // 
            // btn_Installation_WPT
            // 
            this.btn_Installation_WPT.Location = new System.Drawing.Point(598, 92);
            this.btn_Installation_WPT.Name = "btn_Installation_WPT";
            this.btn_Installation_WPT.Size = new System.Drawing.Size(91, 23);
            this.btn_Installation_WPT.TabIndex = 10;
            this.btn_Installation_WPT.Text = "Help/Details...";
            this.btn_Installation_WPT.UseVisualStyleBackColor = true;
            this.btn_Installation_WPT.Click += new System.EventHandler(this.btn_Installation_WPT_Click);
            // 
            // cb_Installation_RWAL
            // 
            this.cb_Installation_RWAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Installation_RWAL.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Installation_RWAL.ImageList = this.imageListItem;
            this.cb_Installation_RWAL.Location = new System.Drawing.Point(16, 142);
            this.cb_Installation_RWAL.Name = "cb_Installation_RWAL";
            this.cb_Installation_RWAL.Size = new System.Drawing.Size(19, 26);
            this.cb_Installation_RWAL.TabIndex = 11;
            this.cb_Installation_RWAL.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Installation_RWAL.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Installation_RWAL.UseVisualStyleBackColor = true;
            this.cb_Installation_RWAL.CheckedChanged += new System.EventHandler(this.cb_Installation_RWAL_CheckedChanged);
            // 
            // pBoxRWAL
            // 
            this.pBoxRWAL.Location = new System.Drawing.Point(32, 146);
            this.pBoxRWAL.Name = "pBoxRWAL";
            this.pBoxRWAL.Size = new System.Drawing.Size(20, 20);
            this.pBoxRWAL.TabIndex = 12;
            this.pBoxRWAL.TabStop = false;
            // 
            // lblRWAL_Title
            // 
            this.lblRWAL_Title.AutoSize = true;
            this.lblRWAL_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRWAL_Title.Location = new System.Drawing.Point(48, 145);
            this.lblRWAL_Title.Name = "lblRWAL_Title";
            this.lblRWAL_Title.Size = new System.Drawing.Size(96, 20);
            this.lblRWAL_Title.TabIndex = 13;
            this.lblRWAL_Title.Text = "RWAL Tally:";
            // 
            // lbl_Installation_RWAL
            // 
            this.lbl_Installation_RWAL.AutoSize = true;
            this.lbl_Installation_RWAL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Installation_RWAL.Location = new System.Drawing.Point(146, 145);
            this.lbl_Installation_RWAL.Name = "lbl_Installation_RWAL";
            this.lbl_Installation_RWAL.Size = new System.Drawing.Size(50, 20);
            this.lbl_Installation_RWAL.TabIndex = 14;
            this.lbl_Installation_RWAL.Text = "OK: 0";
            // 
            // btn_Installation_RWAL
            // 
            this.btn_Installation_RWAL.Location = new System.Drawing.Point(598, 144);
            this.btn_Installation_RWAL.Name = "btn_Installation_RWAL";
            this.btn_Installation_RWAL.Size = new System.Drawing.Size(91, 23);
            this.btn_Installation_RWAL.TabIndex = 15;
            this.btn_Installation_RWAL.Text = "Help/Details...";
            this.btn_Installation_RWAL.UseVisualStyleBackColor = true;
            this.btn_Installation_RWAL.Click += new System.EventHandler(this.btn_Installation_RWAL_Click);
            // 
            // cb_Installation_DUP
            // 
            this.cb_Installation_DUP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Installation_DUP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_Installation_DUP.ImageList = this.imageListItem;
            this.cb_Installation_DUP.Location = new System.Drawing.Point(16, 194);
            this.cb_Installation_DUP.Name = "cb_Installation_DUP";
            this.cb_Installation_DUP.Size = new System.Drawing.Size(19, 26);
            this.cb_Installation_DUP.TabIndex = 16;
            this.cb_Installation_DUP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_Installation_DUP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_Installation_DUP.UseVisualStyleBackColor = true;
            this.cb_Installation_DUP.CheckedChanged += new System.EventHandler(this.cb_Installation_DUP_CheckedChanged);
            // 
            // pBoxDUP
            // 
            this.pBoxDUP.Location = new System.Drawing.Point(32, 198);
            this.pBoxDUP.Name = "pBoxDUP";
            this.pBoxDUP.Size = new System.Drawing.Size(20, 20);
            this.pBoxDUP.TabIndex = 17;
            this.pBoxDUP.TabStop = false;
            // 
            // lblDUP_Title
            // 
            this.lblDUP_Title.AutoSize = true;
            this.lblDUP_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDUP_Title.Location = new System.Drawing.Point(48, 197);
            this.lblDUP_Title.Name = "lblDUP_Title";
            this.lblDUP_Title.Size = new System.Drawing.Size(184, 20);
            this.lblDUP_Title.TabIndex = 18;
            this.lblDUP_Title.Text = "Duplicate WPTs/RWALs:";
            // 
            // lbl_Installation_DUP
            // 
            this.lbl_Installation_DUP.AutoSize = true;
            this.lbl_Installation_DUP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Installation_DUP.Location = new System.Drawing.Point(234, 197);
            this.lbl_Installation_DUP.Name = "lbl_Installation_DUP";
            this.lbl_Installation_DUP.Size = new System.Drawing.Size(128, 20);
            this.lbl_Installation_DUP.TabIndex = 19;
            this.lbl_Installation_DUP.Text = "WPT: 0, RWAL: 0";
            // 
            // btn_Installation_DUP
            // 
            this.btn_Installation_DUP.Location = new System.Drawing.Point(598, 196);
            this.btn_Installation_DUP.Name = "btn_Installation_DUP";
            this.btn_Installation_DUP.Size = new System.Drawing.Size(91, 23);
            this.btn_Installation_DUP.TabIndex = 20;
            this.btn_Installation_DUP.Text = "Help/Details...";
            this.btn_Installation_DUP.UseVisualStyleBackColor = true;
            this.btn_Installation_DUP.Click += new System.EventHandler(this.btn_Installation_DUP_Click);
            // 
            // cb_Installation
            // 
            this.cb_Installation.AutoSize = true;
            this.cb_Installation.Location = new System.Drawing.Point(527, 3);
            this.cb_Installation.Name = "cb_Installation";
            this.cb_Installation.Size = new System.Drawing.Size(15, 14);
            this.cb_Installation.TabIndex = 0;
            this.cb_Installation.UseVisualStyleBackColor = true;
            this.cb_Installation.CheckedChanged += new System.EventHandler(this.cb_Installation_CheckedChanged);
            // 
            // pBoxReview
            // 
            this.pBoxReview.Location = new System.Drawing.Point(543, 1);
            this.pBoxReview.Name = "pBoxReview";
            this.pBoxReview.Size = new System.Drawing.Size(20, 20);
            this.pBoxReview.TabIndex = 21;
            this.pBoxReview.TabStop = false;
            // 
            // lblReview
            // 
            this.lblReview.AutoSize = true;
            this.lblReview.Location = new System.Drawing.Point(559, 3);
            this.lblReview.Name = "lblReview";
            this.lblReview.Size = new System.Drawing.Size(133, 13);
            this.lblReview.TabIndex = 22;
            this.lblReview.Text = "Please Review Information";
            // 
            // InstallationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(710, 263);
            this.Controls.Add(this.btn_Installation_DUP);
            this.Controls.Add(this.lblReview);
            this.Controls.Add(this.pBoxReview);
            this.Controls.Add(this.lblDUP_Title);
            this.Controls.Add(this.lblRWAL_Title);
            this.Controls.Add(this.lblWPT_Title);
            this.Controls.Add(this.lblDB_Title);
            this.Controls.Add(this.pBoxDUP);
            this.Controls.Add(this.pBoxRWAL);
            this.Controls.Add(this.pBoxWPT);
            this.Controls.Add(this.pBoxDB);
            this.Controls.Add(this.lbl_Installation_DUP);
            this.Controls.Add(this.lbl_Installation_RWAL);
            this.Controls.Add(this.lbl_Installation_WPT);
            this.Controls.Add(this.lbl_Installation_DB);
            this.Controls.Add(this.cb_Installation_DUP);
            this.Controls.Add(this.btn_Installation_RWAL);
            this.Controls.Add(this.cb_Installation_RWAL);
            this.Controls.Add(this.btn_Installation_WPT);
            this.Controls.Add(this.cb_Installation_WPT);
            this.Controls.Add(this.btn_Installation_DB);
            this.Controls.Add(this.cb_Installation_DB);
            this.Controls.Add(this.cb_Installation);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "InstallationForm";
            this.Text = "InstallationForm";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWPT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRWAL)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxDUP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxReview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ImageList imageListItem;
        private System.Windows.Forms.CheckBox cb_Installation_DB;
        private System.Windows.Forms.PictureBox pBoxDB;
        private System.Windows.Forms.Label lblDB_Title;
        private System.Windows.Forms.Label lbl_Installation_DB;
        private System.Windows.Forms.Button btn_Installation_DB;
        private System.Windows.Forms.CheckBox cb_Installation_WPT;
        private System.Windows.Forms.PictureBox pBoxWPT;
        private System.Windows.Forms.Label lblWPT_Title;
        private System.Windows.Forms.Label lbl_Installation_WPT;
        private System.Windows.Forms.Button btn_Installation_WPT;
        private System.Windows.Forms.CheckBox cb_Installation_RWAL;
        private System.Windows.Forms.PictureBox pBoxRWAL;
        private System.Windows.Forms.Label lblRWAL_Title;
        private System.Windows.Forms.Label lbl_Installation_RWAL;
        private System.Windows.Forms.Button btn_Installation_RWAL;
        private System.Windows.Forms.CheckBox cb_Installation_DUP;
        private System.Windows.Forms.PictureBox pBoxDUP;
        private System.Windows.Forms.Label lblDUP_Title;
        private System.Windows.Forms.Label lbl_Installation_DUP;
        private System.Windows.Forms.Button btn_Installation_DUP;
        private System.Windows.Forms.CheckBox cb_Installation;
        private System.Windows.Forms.PictureBox pBoxReview;
        private System.Windows.Forms.Label lblReview;
    }
}
