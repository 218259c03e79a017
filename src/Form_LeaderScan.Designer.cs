namespace SCAN
{
    partial class Form_LeaderScan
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

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxWorkingDate = new System.Windows.Forms.TextBox();
            this.tbxLabelBarcode = new System.Windows.Forms.TextBox();
            this.tbxCustomerKanban = new System.Windows.Forms.TextBox();
            this.tbxQRCode = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MidnightBlue;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(478, 51);
            this.label1.Text = "Leader approval";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(5, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(199, 34);
            this.label3.Text = "Working date";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(5, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(199, 34);
            this.label2.Text = "TORNETIX Label";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(5, 192);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(199, 34);
            this.label4.Text = "Customer Kanban";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(5, 252);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(199, 34);
            this.label5.Text = "QR code";
            // 
            // tbxWorkingDate
            // 
            this.tbxWorkingDate.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.tbxWorkingDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxWorkingDate.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.tbxWorkingDate.Location = new System.Drawing.Point(211, 71);
            this.tbxWorkingDate.Name = "tbxWorkingDate";
            this.tbxWorkingDate.Size = new System.Drawing.Size(250, 45);
            this.tbxWorkingDate.TabIndex = 1;
            // 
            // tbxLabelBarcode
            // 
            this.tbxLabelBarcode.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.tbxLabelBarcode.Location = new System.Drawing.Point(211, 131);
            this.tbxLabelBarcode.Name = "tbxLabelBarcode";
            this.tbxLabelBarcode.Size = new System.Drawing.Size(250, 45);
            this.tbxLabelBarcode.TabIndex = 2;
            // 
            // tbxCustomerKanban
            // 
            this.tbxCustomerKanban.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.tbxCustomerKanban.Location = new System.Drawing.Point(211, 191);
            this.tbxCustomerKanban.Name = "tbxCustomerKanban";
            this.tbxCustomerKanban.Size = new System.Drawing.Size(250, 45);
            this.tbxCustomerKanban.TabIndex = 3;
            // 
            // tbxQRCode
            // 
            this.tbxQRCode.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.tbxQRCode.Location = new System.Drawing.Point(211, 251);
            this.tbxQRCode.Name = "tbxQRCode";
            this.tbxQRCode.Size = new System.Drawing.Size(250, 45);
            this.tbxQRCode.TabIndex = 4;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Red;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 35F, System.Drawing.FontStyle.Regular);
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblStatus.Location = new System.Drawing.Point(8, 320);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(462, 66);
            this.lblStatus.Text = "NG";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(8, 410);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(462, 39);
            this.label6.Text = "Please scan leader ID";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Form_LeaderScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tbxQRCode);
            this.Controls.Add(this.tbxCustomerKanban);
            this.Controls.Add(this.tbxLabelBarcode);
            this.Controls.Add(this.tbxWorkingDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_LeaderScan";
            this.Load += new System.EventHandler(this.Form_LeaderScan_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxWorkingDate;
        private System.Windows.Forms.TextBox tbxLabelBarcode;
        private System.Windows.Forms.TextBox tbxCustomerKanban;
        private System.Windows.Forms.TextBox tbxQRCode;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label label6;
    }
}
