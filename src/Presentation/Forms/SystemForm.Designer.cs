namespace EvnoTec.Presentation.Forms
{
    partial class SystemForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemForm));
            this.imageListItem = new System.Windows.Forms.ImageList(this.components);
            this.lbl_System_FW_WPT = new System.Windows.Forms.Label();
            this.btn_System_FW = new System.Windows.Forms.Button();
            this.cb_System_FW = new System.Windows.Forms.CheckBox();
            this.lbl_System_SW = new System.Windows.Forms.Label();
            this.cb_System_SW = new System.Windows.Forms.CheckBox();
            this.btn_System_RSSI = new System.Windows.Forms.Button();
            this.lbl_System_RSSI = new System.Windows.Forms.Label();
            this.cb_System_RSSI = new System.Windows.Forms.CheckBox();
            this.lbl_System_WPT = new System.Windows.Forms.Label();
            this.btn_System_WPT = new System.Windows.Forms.Button();
            this.cb_System_WPT = new System.Windows.Forms.CheckBox();
            this.lbl_System_PKT = new System.Windows.Forms.Label();
            this.btn_System_PKT = new System.Windows.Forms.Button();
            this.cb_System_PKT = new System.Windows.Forms.CheckBox();
            this.lbl_System_HOP = new System.Windows.Forms.Label();
            this.btn_System_HOP = new System.Windows.Forms.Button();
            this.cb_System_HOP = new System.Windows.Forms.CheckBox();
            this.cb_System = new System.Windows.Forms.CheckBox();
            this.pBoxHop = new System.Windows.Forms.PictureBox();
            this.pBoxFailed = new System.Windows.Forms.PictureBox();
            this.pBoxWPTCount = new System.Windows.Forms.PictureBox();
            this.pBoxRSSI = new System.Windows.Forms.PictureBox();
            this.pBoxSW = new System.Windows.Forms.PictureBox();
            this.pBoxFW = new System.Windows.Forms.PictureBox();
            this.lblHop_Title = new System.Windows.Forms.Label();
            this.lblFailed_Title = new System.Windows.Forms.Label();
            this.lblWPTCount_Title = new System.Windows.Forms.Label();
            this.lblRSSI_Title = new System.Windows.Forms.Label();
            this.lblSW_Title = new System.Windows.Forms.Label();
            this.lblFW_Title = new System.Windows.Forms.Label();
            this.lblReview = new System.Windows.Forms.Label();
            this.pBoxReview = new System.Windows.Forms.PictureBox();
            this.btn_System_SW = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxHop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFailed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWPTCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRSSI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSW)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFW)).BeginInit();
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
            this.imageListItem.Images.SetKeyName(4, "info.png");
            // 
            // lbl_System_FW_WPT
            // 
            this.lbl_System_FW_WPT.AutoSize = true;
            this.lbl_System_FW_WPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_System_FW_WPT.Location = new System.Drawing.Point(191, 214);
            this.lbl_System_FW_WPT.Name = "lbl_System_FW_WPT";
            this.lbl_System_FW_WPT.Size = new System.Drawing.Size(256, 20);
            this.lbl_System_FW_WPT.TabIndex = 49;
            this.lbl_System_FW_WPT.Text = "WPT: 21 - 26, RWAL: 30.00 - 31.02";
            // 
            // btn_System_FW
            // 
            this.btn_System_FW.Location = new System.Drawing.Point(601, 213);
            this.btn_System_FW.Name = "btn_System_FW";
            this.btn_System_FW.Size = new System.Drawing.Size(91, 23);
            this.btn_System_FW.TabIndex = 48;
            this.btn_System_FW.Text = "Help/Details...";
            this.btn_System_FW.UseVisualStyleBackColor = true;
            this.btn_System_FW.Click += new System.EventHandler(this.btn_System_FW_Click);
            // 
            // cb_System_FW
            // 
            this.cb_System_FW.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_System_FW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_System_FW.ImageList = this.imageListItem;
            this.cb_System_FW.Location = new System.Drawing.Point(19, 210);
            this.cb_System_FW.Name = "cb_System_FW";
            this.cb_System_FW.Size = new System.Drawing.Size(19, 26);
            this.cb_System_FW.TabIndex = 47;
            this.cb_System_FW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_System_FW.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_System_FW.UseVisualStyleBackColor = true;
            this.cb_System_FW.CheckedChanged += new System.EventHandler(this.cb_System_FW_CheckedChanged);
            // 
            // lbl_System_SW
            // 
            this.lbl_System_SW.AutoSize = true;
            this.lbl_System_SW.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_System_SW.Location = new System.Drawing.Point(232, 177);
            this.lbl_System_SW.Name = "lbl_System_SW";
            this.lbl_System_SW.Size = new System.Drawing.Size(54, 20);
            this.lbl_System_SW.TabIndex = 46;
            this.lbl_System_SW.Text = "Latest";
            // 
            // cb_System_SW
            // 
            this.cb_System_SW.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_System_SW.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_System_SW.ImageList = this.imageListItem;
            this.cb_System_SW.Location = new System.Drawing.Point(19, 174);
            this.cb_System_SW.Name = "cb_System_SW";
            this.cb_System_SW.Size = new System.Drawing.Size(19, 26);
            this.cb_System_SW.TabIndex = 45;
            this.cb_System_SW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_System_SW.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_System_SW.UseVisualStyleBackColor = true;
            this.cb_System_SW.CheckedChanged += new System.EventHandler(this.cb_System_SW_CheckedChanged);
            // 
            // btn_System_RSSI
            // 
            this.btn_System_RSSI.Location = new System.Drawing.Point(601, 140);
            this.btn_System_RSSI.Name = "btn_System_RSSI";
            this.btn_System_RSSI.Size = new System.Drawing.Size(91, 23);
            this.btn_System_RSSI.TabIndex = 44;
            this.btn_System_RSSI.Text = "Help/Details...";
            this.btn_System_RSSI.UseVisualStyleBackColor = true;
            this.btn_System_RSSI.Click += new System.EventHandler(this.btn_System_RSSI_Click);
            // 
            // lbl_System_RSSI
            // 
            this.lbl_System_RSSI.AutoSize = true;
            this.lbl_System_RSSI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_System_RSSI.Location = new System.Drawing.Point(185, 141);
            this.lbl_System_RSSI.Name = "lbl_System_RSSI";
            this.lbl_System_RSSI.Size = new System.Drawing.Size(18, 20);
            this.lbl_System_RSSI.TabIndex = 43;
            this.lbl_System_RSSI.Text = "2";
            // 
            // cb_System_RSSI
            // 
            this.cb_System_RSSI.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_System_RSSI.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_System_RSSI.ImageList = this.imageListItem;
            this.cb_System_RSSI.Location = new System.Drawing.Point(19, 138);
            this.cb_System_RSSI.Name = "cb_System_RSSI";
            this.cb_System_RSSI.Size = new System.Drawing.Size(19, 26);
            this.cb_System_RSSI.TabIndex = 42;
            this.cb_System_RSSI.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_System_RSSI.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_System_RSSI.UseVisualStyleBackColor = true;
            this.cb_System_RSSI.CheckedChanged += new System.EventHandler(this.cb_System_RSSI_CheckedChanged);
            // 
            // lbl_System_WPT
            // 
            this.lbl_System_WPT.AutoSize = true;
            this.lbl_System_WPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_System_WPT.Location = new System.Drawing.Point(182, 105);
            this.lbl_System_WPT.Name = "lbl_System_WPT";
            this.lbl_System_WPT.Size = new System.Drawing.Size(18, 20);
            this.lbl_System_WPT.TabIndex = 41;
            this.lbl_System_WPT.Text = "3";
            // 
            // btn_System_WPT
            // 
            this.btn_System_WPT.Location = new System.Drawing.Point(601, 104);
            this.btn_System_WPT.Name = "btn_System_WPT";
            this.btn_System_WPT.Size = new System.Drawing.Size(91, 23);
            this.btn_System_WPT.TabIndex = 40;
            this.btn_System_WPT.Text = "Help/Details...";
            this.btn_System_WPT.UseVisualStyleBackColor = true;
            this.btn_System_WPT.Click += new System.EventHandler(this.btn_System_WPT_Click);
            // 
            // cb_System_WPT
            // 
            this.cb_System_WPT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_System_WPT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_System_WPT.ImageList = this.imageListItem;
            this.cb_System_WPT.Location = new System.Drawing.Point(19, 102);
            this.cb_System_WPT.Name = "cb_System_WPT";
            this.cb_System_WPT.Size = new System.Drawing.Size(19, 26);
            this.cb_System_WPT.TabIndex = 39;
            this.cb_System_WPT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_System_WPT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_System_WPT.UseVisualStyleBackColor = true;
            this.cb_System_WPT.CheckedChanged += new System.EventHandler(this.cb_System_WPT_CheckedChanged);
            // 
            // lbl_System_PKT
            // 
            this.lbl_System_PKT.AutoSize = true;
            this.lbl_System_PKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_System_PKT.Location = new System.Drawing.Point(195, 70);
            this.lbl_System_PKT.Name = "lbl_System_PKT";
            this.lbl_System_PKT.Size = new System.Drawing.Size(18, 20);
            this.lbl_System_PKT.TabIndex = 38;
            this.lbl_System_PKT.Text = "2";
            // 
            // btn_System_PKT
            // 
            this.btn_System_PKT.Location = new System.Drawing.Point(601, 68);
            this.btn_System_PKT.Name = "btn_System_PKT";
            this.btn_System_PKT.Size = new System.Drawing.Size(91, 23);
            this.btn_System_PKT.TabIndex = 37;
            this.btn_System_PKT.Text = "Help/Details...";
            this.btn_System_PKT.UseVisualStyleBackColor = true;
            this.btn_System_PKT.Click += new System.EventHandler(this.btn_System_PKT_Click);
            // 
            // cb_System_PKT
            // 
            this.cb_System_PKT.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_System_PKT.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_System_PKT.ImageList = this.imageListItem;
            this.cb_System_PKT.Location = new System.Drawing.Point(19, 66);
            this.cb_System_PKT.Name = "cb_System_PKT";
            this.cb_System_PKT.Size = new System.Drawing.Size(19, 26);
            this.cb_System_PKT.TabIndex = 36;
            this.cb_System_PKT.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_System_PKT.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_System_PKT.UseVisualStyleBackColor = true;
            this.cb_System_PKT.CheckedChanged += new System.EventHandler(this.cb_System_PKT_CheckedChanged);
            // 
            // lbl_System_HOP
            // 
            this.lbl_System_HOP.AutoSize = true;
            this.lbl_System_HOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_System_HOP.Location = new System.Drawing.Point(137, 33);
            this.lbl_System_HOP.Name = "lbl_System_HOP";
            this.lbl_System_HOP.Size = new System.Drawing.Size(18, 20);
            this.lbl_System_HOP.TabIndex = 35;
            this.lbl_System_HOP.Text = "0";
            // 
            // btn_System_HOP
            // 
            this.btn_System_HOP.Location = new System.Drawing.Point(601, 32);
            this.btn_System_HOP.Name = "btn_System_HOP";
            this.btn_System_HOP.Size = new System.Drawing.Size(92, 23);
            this.btn_System_HOP.TabIndex = 34;
            this.btn_System_HOP.Text = "Help/Details...";
            this.btn_System_HOP.UseVisualStyleBackColor = true;
            this.btn_System_HOP.Click += new System.EventHandler(this.btn_System_HOP_Click);
            // 
            // cb_System_HOP
            // 
            this.cb_System_HOP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_System_HOP.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cb_System_HOP.ImageList = this.imageListItem;
            this.cb_System_HOP.Location = new System.Drawing.Point(19, 30);
            this.cb_System_HOP.Name = "cb_System_HOP";
            this.cb_System_HOP.Size = new System.Drawing.Size(19, 26);
            this.cb_System_HOP.TabIndex = 33;
            this.cb_System_HOP.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.cb_System_HOP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.cb_System_HOP.UseVisualStyleBackColor = true;
            this.cb_System_HOP.CheckedChanged += new System.EventHandler(this.cb_System_HOP_CheckedChanged);
            // 
            // cb_System
            // 
            this.cb_System.AutoSize = true;
            this.cb_System.Location = new System.Drawing.Point(530, 6);
            this.cb_System.Name = "cb_System";
            this.cb_System.Size = new System.Drawing.Size(15, 14);
            this.cb_System.TabIndex = 32;
            this.cb_System.UseVisualStyleBackColor = true;
            this.cb_System.CheckedChanged += new System.EventHandler(this.cb_System_CheckedChanged);
            // 
            // pBoxHop
            // 
            this.pBoxHop.Location = new System.Drawing.Point(35, 34);
            this.pBoxHop.Name = "pBoxHop";
            this.pBoxHop.Size = new System.Drawing.Size(20, 20);
            this.pBoxHop.TabIndex = 50;
            this.pBoxHop.TabStop = false;
            // 
            // pBoxFailed
            // 
            this.pBoxFailed.Location = new System.Drawing.Point(35, 70);
            this.pBoxFailed.Name = "pBoxFailed";
            this.pBoxFailed.Size = new System.Drawing.Size(20, 20);
            this.pBoxFailed.TabIndex = 51;
            this.pBoxFailed.TabStop = false;
            // 
            // pBoxWPTCount
            // 
            this.pBoxWPTCount.Location = new System.Drawing.Point(35, 106);
            this.pBoxWPTCount.Name = "pBoxWPTCount";
            this.pBoxWPTCount.Size = new System.Drawing.Size(20, 20);
            this.pBoxWPTCount.TabIndex = 52;
            this.pBoxWPTCount.TabStop = false;
            // 
            // pBoxRSSI
            // 
            this.pBoxRSSI.Location = new System.Drawing.Point(35, 142);
            this.pBoxRSSI.Name = "pBoxRSSI";
            this.pBoxRSSI.Size = new System.Drawing.Size(20, 20);
            this.pBoxRSSI.TabIndex = 53;
            this.pBoxRSSI.TabStop = false;
            // 
            // pBoxSW
            // 
            this.pBoxSW.Location = new System.Drawing.Point(35, 178);
            this.pBoxSW.Name = "pBoxSW";
            this.pBoxSW.Size = new System.Drawing.Size(20, 20);
            this.pBoxSW.TabIndex = 54;
            this.pBoxSW.TabStop = false;
            // 
            // pBoxFW
            // 
            this.pBoxFW.Location = new System.Drawing.Point(35, 214);
            this.pBoxFW.Name = "pBoxFW";
            this.pBoxFW.Size = new System.Drawing.Size(20, 20);
            this.pBoxFW.TabIndex = 55;
            this.pBoxFW.TabStop = false;
            // 
            // lblHop_Title
            // 
            this.lblHop_Title.AutoSize = true;
            this.lblHop_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHop_Title.Location = new System.Drawing.Point(51, 33);
            this.lblHop_Title.Name = "lblHop_Title";
            this.lblHop_Title.Size = new System.Drawing.Size(90, 20);
            this.lblHop_Title.TabIndex = 56;
            this.lblHop_Title.Text = "Hop Count:";
            // 
            // lblFailed_Title
            // 
            this.lblFailed_Title.AutoSize = true;
            this.lblFailed_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFailed_Title.Location = new System.Drawing.Point(51, 69);
            this.lblFailed_Title.Name = "lblFailed_Title";
            this.lblFailed_Title.Size = new System.Drawing.Size(148, 20);
            this.lblFailed_Title.TabIndex = 57;
            this.lblFailed_Title.Text = "Failed Packet Rate:";
            // 
            // lblWPTCount_Title
            // 
            this.lblWPTCount_Title.AutoSize = true;
            this.lblWPTCount_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWPTCount_Title.Location = new System.Drawing.Point(51, 105);
            this.lblWPTCount_Title.Name = "lblWPTCount_Title";
            this.lblWPTCount_Title.Size = new System.Drawing.Size(135, 20);
            this.lblWPTCount_Title.TabIndex = 58;
            this.lblWPTCount_Title.Text = "WPTs Per Device:";
            // 
            // lblRSSI_Title
            // 
            this.lblRSSI_Title.AutoSize = true;
            this.lblRSSI_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRSSI_Title.Location = new System.Drawing.Point(51, 141);
            this.lblRSSI_Title.Name = "lblRSSI_Title";
            this.lblRSSI_Title.Size = new System.Drawing.Size(138, 20);
            this.lblRSSI_Title.TabIndex = 59;
            this.lblRSSI_Title.Text = "Weak RSSI Links:";
            // 
            // lblSW_Title
            // 
            this.lblSW_Title.AutoSize = true;
            this.lblSW_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSW_Title.Location = new System.Drawing.Point(51, 177);
            this.lblSW_Title.Name = "lblSW_Title";
            this.lblSW_Title.Size = new System.Drawing.Size(185, 20);
            this.lblSW_Title.TabIndex = 60;
            this.lblSW_Title.Text = "Software Update Status:";
            // 
            // lblFW_Title
            // 
            this.lblFW_Title.AutoSize = true;
            this.lblFW_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblFW_Title.Location = new System.Drawing.Point(51, 214);
            this.lblFW_Title.Name = "lblFW_Title";
            this.lblFW_Title.Size = new System.Drawing.Size(144, 20);
            this.lblFW_Title.TabIndex = 61;
            this.lblFW_Title.Text = "Firmware Versions:";
            // 
            // lblReview
            // 
            this.lblReview.AutoSize = true;
            this.lblReview.Location = new System.Drawing.Point(562, 6);
            this.lblReview.Name = "lblReview";
            this.lblReview.Size = new System.Drawing.Size(133, 13);
            this.lblReview.TabIndex = 63;
            this.lblReview.Text = "Please Review Information";
            // 
            // pBoxReview
            // 
            this.pBoxReview.Location = new System.Drawing.Point(546, 4);
            this.pBoxReview.Name = "pBoxReview";
            this.pBoxReview.Size = new System.Drawing.Size(20, 20);
            this.pBoxReview.TabIndex = 62;
            this.pBoxReview.TabStop = false;
            // 
            // btn_System_SW
            // 
            this.btn_System_SW.Location = new System.Drawing.Point(601, 176);
            this.btn_System_SW.Name = "btn_System_SW";
            this.btn_System_SW.Size = new System.Drawing.Size(91, 23);
            this.btn_System_SW.TabIndex = 64;
            this.btn_System_SW.Text = "Help/Details...";
            this.btn_System_SW.UseVisualStyleBackColor = true;
            this.btn_System_SW.Click += new System.EventHandler(this.btn_System_SW_Click);
            // 
            // SystemForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(710, 263);
            this.Controls.Add(this.btn_System_SW);
            this.Controls.Add(this.lblReview);
            this.Controls.Add(this.pBoxReview);
            this.Controls.Add(this.lblFW_Title);
            this.Controls.Add(this.lblSW_Title);
            this.Controls.Add(this.lblRSSI_Title);
            this.Controls.Add(this.lblWPTCount_Title);
            this.Controls.Add(this.lblFailed_Title);
            this.Controls.Add(this.lblHop_Title);
            this.Controls.Add(this.pBoxFW);
            this.Controls.Add(this.pBoxSW);
            this.Controls.Add(this.pBoxRSSI);
            this.Controls.Add(this.pBoxWPTCount);
            this.Controls.Add(this.pBoxFailed);
            this.Controls.Add(this.pBoxHop);
            this.Controls.Add(this.lbl_System_FW_WPT);
            this.Controls.Add(this.lbl_System_SW);
            this.Controls.Add(this.lbl_System_RSSI);
            this.Controls.Add(this.lbl_System_WPT);
            this.Controls.Add(this.lbl_System_PKT);
            this.Controls.Add(this.lbl_System_HOP);
            this.Controls.Add(this.btn_System_FW);
            this.Controls.Add(this.cb_System_FW);
            this.Controls.Add(this.cb_System_SW);
            this.Controls.Add(this.btn_System_RSSI);
            this.Controls.Add(this.cb_System_RSSI);
            this.Controls.Add(this.btn_System_WPT);
            this.Controls.Add(this.cb_System_WPT);
            this.Controls.Add(this.btn_System_PKT);
            this.Controls.Add(this.cb_System_PKT);
            this.Controls.Add(this.btn_System_HOP);
            this.Controls.Add(this.cb_System_HOP);
            this.Controls.Add(this.cb_System);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SystemForm";
            this.Text = "SystemForm";
            ((System.ComponentModel.ISupportInitialize)(this.pBoxHop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFailed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxWPTCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxRSSI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxSW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxFW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBoxReview)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ImageList imageListItem;
        private System.Windows.Forms.Label lbl_System_FW_WPT;
        private System.Windows.Forms.Button btn_System_FW;
        private System.Windows.Forms.CheckBox cb_System_FW;
        private System.Windows.Forms.Label lbl_System_SW;
        private System.Windows.Forms.CheckBox cb_System_SW;
        private System.Windows.Forms.Button btn_System_RSSI;
        private System.Windows.Forms.Label lbl_System_RSSI;
        private System.Windows.Forms.CheckBox cb_System_RSSI;
        private System.Windows.Forms.Label lbl_System_WPT;
        private System.Windows.Forms.Button btn_System_WPT;
        private System.Windows.Forms.CheckBox cb_System_WPT;
        private System.Windows.Forms.Label lbl_System_PKT;
        private System.Windows.Forms.Button btn_System_PKT;
        private System.Windows.Forms.CheckBox cb_System_PKT;
        private System.Windows.Forms.Label lbl_System_HOP;
        private System.Windows.Forms.Button btn_System_HOP;
        private System.Windows.Forms.CheckBox cb_System_HOP;
        private System.Windows.Forms.CheckBox cb_System;
        private System.Windows.Forms.PictureBox pBoxHop;
        private System.Windows.Forms.PictureBox pBoxFailed;
        private System.Windows.Forms.PictureBox pBoxWPTCount;
        private System.Windows.Forms.PictureBox pBoxRSSI;
        private System.Windows.Forms.PictureBox pBoxSW;
        private System.Windows.Forms.PictureBox pBoxFW;
        private System.Windows.Forms.Label lblHop_Title;
        private System.Windows.Forms.Label lblFailed_Title;
        private System.Windows.Forms.Label lblWPTCount_Title;
        private System.Windows.Forms.Label lblRSSI_Title;
        private System.Windows.Forms.Label lblSW_Title;
        private System.Windows.Forms.Label lblFW_Title;
        private System.Windows.Forms.Label lblReview;
        private System.Windows.Forms.PictureBox pBoxReview;
        private System.Windows.Forms.Button btn_System_SW;
    }
}
