namespace SCAN
{
    partial class Form_Menu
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
            this.btn2pointmatching = new System.Windows.Forms.Button();
            this.btn3pointmatching = new System.Windows.Forms.Button();
            this.btnDatasync = new System.Windows.Forms.Button();
            this.btnAppClose = new System.Windows.Forms.Button();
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
            this.label1.Text = "Main Menu";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btn2pointmatching
            // 
            this.btn2pointmatching.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btn2pointmatching.Location = new System.Drawing.Point(60, 164);
            this.btn2pointmatching.Name = "btn2pointmatching";
            this.btn2pointmatching.Size = new System.Drawing.Size(355, 70);
            this.btn2pointmatching.TabIndex = 2;
            this.btn2pointmatching.Text = "2 point matching [F1]";
            this.btn2pointmatching.Click += new System.EventHandler(this.btn2pointmatching_Click);
            // 
            // btn3pointmatching
            // 
            this.btn3pointmatching.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btn3pointmatching.Location = new System.Drawing.Point(60, 73);
            this.btn3pointmatching.Name = "btn3pointmatching";
            this.btn3pointmatching.Size = new System.Drawing.Size(355, 70);
            this.btn3pointmatching.TabIndex = 3;
            this.btn3pointmatching.Text = "3 point matching [F2]";
            this.btn3pointmatching.Click += new System.EventHandler(this.btn3pointmatching_Click);
            // 
            // btnDatasync
            // 
            this.btnDatasync.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnDatasync.Location = new System.Drawing.Point(60, 256);
            this.btnDatasync.Name = "btnDatasync";
            this.btnDatasync.Size = new System.Drawing.Size(355, 70);
            this.btnDatasync.TabIndex = 4;
            this.btnDatasync.Text = "Data sync[F3]";
            this.btnDatasync.Click += new System.EventHandler(this.btnDatasync_Click);
            // 
            // btnAppClose
            // 
            this.btnAppClose.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnAppClose.Location = new System.Drawing.Point(60, 399);
            this.btnAppClose.Name = "btnAppClose";
            this.btnAppClose.Size = new System.Drawing.Size(355, 70);
            this.btnAppClose.TabIndex = 5;
            this.btnAppClose.Text = "App Close[F4]";
            this.btnAppClose.Click += new System.EventHandler(this.btnAppClose_Click);
            // 
            // Form_Menu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.btnAppClose);
            this.Controls.Add(this.btnDatasync);
            this.Controls.Add(this.btn3pointmatching);
            this.Controls.Add(this.btn2pointmatching);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Menu";
            this.Load += new System.EventHandler(this.Form_Menu_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Menu_KeyDown);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn2pointmatching;
        private System.Windows.Forms.Button btn3pointmatching;
        private System.Windows.Forms.Button btnDatasync;
        private System.Windows.Forms.Button btnAppClose;
    }
}
