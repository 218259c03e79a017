namespace SCAN
{
    partial class Form_Datasync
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
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.btnConnectPC = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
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
            this.label1.Text = "Data sync";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(61, 317);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(355, 70);
            this.btnMainMenu.TabIndex = 4;
            this.btnMainMenu.Text = "Main Menu [F4]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click);
            // 
            // btnConnectPC
            // 
            this.btnConnectPC.Enabled = false;
            this.btnConnectPC.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnConnectPC.Location = new System.Drawing.Point(61, 504);
            this.btnConnectPC.Name = "btnConnectPC";
            this.btnConnectPC.Size = new System.Drawing.Size(355, 70);
            this.btnConnectPC.TabIndex = 1;
            this.btnConnectPC.Text = "Connect with PC [F1]";
            this.btnConnectPC.Visible = false;
            this.btnConnectPC.Click += new System.EventHandler(this.btnConnectPC_Click);
            // 
            // btnExport
            // 
            this.btnExport.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnExport.Location = new System.Drawing.Point(61, 158);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(355, 70);
            this.btnExport.TabIndex = 3;
            this.btnExport.Text = "Export [F3]";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnSetting.Location = new System.Drawing.Point(61, 82);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(355, 70);
            this.btnSetting.TabIndex = 6;
            this.btnSetting.Text = "Setting [F2]";
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click_1);
            // 
            // Form_Datasync
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.btnConnectPC);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Datasync";
            this.Load += new System.EventHandler(this.Form_Datasync_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Datasync_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnMainMenu;
        private System.Windows.Forms.Button btnConnectPC;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnSetting;
    }
}
