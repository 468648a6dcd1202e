namespace EvnoTec.Presentation.Forms
{
    partial class WirelessForm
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
            this.btn_Wireless_Next = new System.Windows.Forms.Button();
            this.btn_Wireless_Previous = new System.Windows.Forms.Button();
            this.pBox_Wireless = new System.Windows.Forms.PictureBox();
            this.vScrollBarWireless = new System.Windows.Forms.VScrollBar();
            this.hScrollBarWireless = new System.Windows.Forms.HScrollBar();
            this.btn_Wireless_Detail = new System.Windows.Forms.Button();
            this.tableLayoutWirelessPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelUpper = new System.Windows.Forms.Panel();
            this.panelLower = new System.Windows.Forms.Panel();
            this.lblCurrentPosition = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Wireless)).BeginInit();
            this.pBox_Wireless.SuspendLayout();
            this.tableLayoutWirelessPanel.SuspendLayout();
            this.panelUpper.SuspendLayout();
            this.panelLower.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_Wireless_Next
            // 
            this.btn_Wireless_Next.Location = new System.Drawing.Point(321, 4);
            this.btn_Wireless_Next.Name = "btn_Wireless_Next";
            this.btn_Wireless_Next.Size = new System.Drawing.Size(75, 23);
            this.btn_Wireless_Next.TabIndex = 5;
            this.btn_Wireless_Next.Text = "Next >>";
            this.btn_Wireless_Next.UseVisualStyleBackColor = true;
            this.btn_Wireless_Next.Click += new System.EventHandler(this.btn_Wireless_Next_Click);
            // 
            // btn_Wireless_Previous
            // 
            this.btn_Wireless_Previous.Location = new System.Drawing.Point(240, 4);
            this.btn_Wireless_Previous.Name = "btn_Wireless_Previous";
            this.btn_Wireless_Previous.Size = new System.Drawing.Size(75, 23);
            this.btn_Wireless_Previous.TabIndex = 4;
            this.btn_Wireless_Previous.Text = "<< Previous";
            this.btn_Wireless_Previous.UseVisualStyleBackColor = true;
            this.btn_Wireless_Previous.Click += new System.EventHandler(this.btn_Wireless_Previous_Click);
            // 
            // pBox_Wireless
            // 
            this.pBox_Wireless.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pBox_Wireless.Controls.Add(this.vScrollBarWireless);
            this.pBox_Wireless.Controls.Add(this.hScrollBarWireless);
            this.pBox_Wireless.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBox_Wireless.Location = new System.Drawing.Point(0, 0);
            this.pBox_Wireless.Name = "pBox_Wireless";
            this.pBox_Wireless.Size = new System.Drawing.Size(704, 223);
            this.pBox_Wireless.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pBox_Wireless.TabIndex = 3;
            this.pBox_Wireless.TabStop = false;
            // 
            // vScrollBarWireless
            // 
            this.vScrollBarWireless.Dock = System.Windows.Forms.DockStyle.Right;
            this.vScrollBarWireless.Location = new System.Drawing.Point(685, 0);
            this.vScrollBarWireless.Name = "vScrollBarWireless";
            this.vScrollBarWireless.Size = new System.Drawing.Size(17, 204);
            this.vScrollBarWireless.TabIndex = 5;
            this.vScrollBarWireless.Visible = false;
            this.vScrollBarWireless.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Handle_Scroll);
            // 
            // hScrollBarWireless
            // 
            this.hScrollBarWireless.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hScrollBarWireless.Location = new System.Drawing.Point(0, 204);
            this.hScrollBarWireless.Name = "hScrollBarWireless";
            this.hScrollBarWireless.Size = new System.Drawing.Size(702, 17);
            this.hScrollBarWireless.TabIndex = 4;
            this.hScrollBarWireless.Visible = false;
            this.hScrollBarWireless.Scroll += new System.Windows.Forms.ScrollEventHandler(this.Handle_Scroll);
            // 
            // btn_Wireless_Detail
            // 
            this.btn_Wireless_Detail.Location = new System.Drawing.Point(598, 4);
            this.btn_Wireless_Detail.Name = "btn_Wireless_Detail";
            this.btn_Wireless_Detail.Size = new System.Drawing.Size(91, 23);
            this.btn_Wireless_Detail.TabIndex = 49;
            this.btn_Wireless_Detail.Text = "Help/Details...";
            this.btn_Wireless_Detail.UseVisualStyleBackColor = true;
            this.btn_Wireless_Detail.Click += new System.EventHandler(this.btn_Wireless_Detail_Click);
            // 
            // tableLayoutWirelessPanel
            // 
            this.tableLayoutWirelessPanel.ColumnCount = 1;
            this.tableLayoutWirelessPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutWirelessPanel.Controls.Add(this.panelUpper, 0, 0);
            this.tableLayoutWirelessPanel.Controls.Add(this.panelLower, 0, 1);
            this.tableLayoutWirelessPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutWirelessPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutWirelessPanel.Name = "tableLayoutWirelessPanel";
            this.tableLayoutWirelessPanel.RowCount = 2;
            this.tableLayoutWirelessPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutWirelessPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutWirelessPanel.Size = new System.Drawing.Size(710, 263);
            this.tableLayoutWirelessPanel.TabIndex = 50;
            // 
            // panelUpper
            // 
            this.panelUpper.Controls.Add(this.lblCurrentPosition);
            this.panelUpper.Controls.Add(this.btn_Wireless_Previous);
            this.panelUpper.Controls.Add(this.btn_Wireless_Next);
            this.panelUpper.Controls.Add(this.btn_Wireless_Detail);
            this.panelUpper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUpper.Location = new System.Drawing.Point(3, 3);
            this.panelUpper.Name = "panelUpper";
            this.panelUpper.Size = new System.Drawing.Size(704, 28);
            this.panelUpper.TabIndex = 51;
            // 
            // panelLower
            // 
            this.panelLower.Controls.Add(this.pBox_Wireless);
            this.panelLower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLower.Location = new System.Drawing.Point(3, 37);
            this.panelLower.Name = "panelLower";
            this.panelLower.Size = new System.Drawing.Size(704, 223);
            this.panelLower.TabIndex = 52;
            this.panelLower.Resize += new System.EventHandler(this.panelLower_Resize);
            // 
            // lblCurrentPosition
            // 
            this.lblCurrentPosition.AutoSize = true;
            this.lblCurrentPosition.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentPosition.Location = new System.Drawing.Point(14, 9);
            this.lblCurrentPosition.Name = "lblCurrentPosition";
            this.lblCurrentPosition.Size = new System.Drawing.Size(35, 13);
            this.lblCurrentPosition.TabIndex = 50;
            this.lblCurrentPosition.Text = "0 / 0";
            // 
            // WirelessForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(710, 263);
            this.Controls.Add(this.tableLayoutWirelessPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "WirelessForm";
            this.Text = "WirelessForm";
            ((System.ComponentModel.ISupportInitialize)(this.pBox_Wireless)).EndInit();
            this.pBox_Wireless.ResumeLayout(false);
            this.tableLayoutWirelessPanel.ResumeLayout(false);
            this.panelUpper.ResumeLayout(false);
            this.panelUpper.PerformLayout();
            this.panelLower.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btn_Wireless_Next;
        private System.Windows.Forms.Button btn_Wireless_Previous;
        private System.Windows.Forms.PictureBox pBox_Wireless;
        private System.Windows.Forms.Button btn_Wireless_Detail;
        private System.Windows.Forms.TableLayoutPanel tableLayoutWirelessPanel;
        private System.Windows.Forms.Panel panelUpper;
        private System.Windows.Forms.Panel panelLower;
        private System.Windows.Forms.VScrollBar vScrollBarWireless;
        private System.Windows.Forms.HScrollBar hScrollBarWireless;
        private System.Windows.Forms.Label lblCurrentPosition;
    }
}
