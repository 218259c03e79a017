/*
 * Edits and tests the host connection settings: four IP octets, a port and an optional DM value.
 * Load publishes the form through the static _FormInstanceSetting and fills the boxes from
 * GetAccess.Instant.getHost(). Connect, by button or F4, validates the fields in a fixed order. It
 * then writes the settings to the SQLite database named by Form_Login, and only after that opens a
 * test TCP connection whose result is shown in lblStatus. Main Menu, by button or F1, shows the
 * menu form again and closes this one.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Bt.FileLib;
using SCAN.Data.DataModel;
using SCAN.lib;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SCAN.Data.DataAccess;


namespace SCAN
{
    public class Form_Setting : System.Windows.Forms.Form
    {

        #region Windows Form Designer generated code
        private Label label1;
        private Button btnMainMenu;
        private TextBox tbxHostIP1;
        private Label label3;
        private Label label2;
        private TextBox tbxHostIP2;
        private TextBox tbxHostIP3;
        private TextBox tbxHostIP4;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private TextBox tbxPort;
        private Label label9;
        private Label lblStatus;
        private Button btnConnect;
        private TextBox tbxDM;
        private Label label8;
        /// <summary>
        /// Set in Load and used by btnConnect_Click to repaint; it stays null until the form has
        /// loaded once.
        /// </summary>
        public static Form_Setting _FormInstanceSetting = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.tbxHostIP1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxHostIP2 = new System.Windows.Forms.TextBox();
            this.tbxHostIP3 = new System.Windows.Forms.TextBox();
            this.tbxHostIP4 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxPort = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.tbxDM = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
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
            this.label1.Text = "Setting";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(16, 482);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(182, 49);
            this.btnMainMenu.TabIndex = 8;
            this.btnMainMenu.Text = "Main Menu [F1]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click_1);
            // 
            // tbxHostIP1
            // 
            this.tbxHostIP1.Font = new System.Drawing.Font("Tahoma", 23F, System.Drawing.FontStyle.Regular);
            this.tbxHostIP1.Location = new System.Drawing.Point(16, 198);
            this.tbxHostIP1.Name = "tbxHostIP1";
            this.tbxHostIP1.Size = new System.Drawing.Size(87, 44);
            this.tbxHostIP1.TabIndex = 12;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(3, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(190, 49);
            this.label3.Text = "Comm setting";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(16, 156);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 39);
            this.label2.Text = "Host IP";
            // 
            // tbxHostIP2
            // 
            this.tbxHostIP2.Font = new System.Drawing.Font("Tahoma", 23F, System.Drawing.FontStyle.Regular);
            this.tbxHostIP2.Location = new System.Drawing.Point(123, 198);
            this.tbxHostIP2.Name = "tbxHostIP2";
            this.tbxHostIP2.Size = new System.Drawing.Size(87, 44);
            this.tbxHostIP2.TabIndex = 17;
            // 
            // tbxHostIP3
            // 
            this.tbxHostIP3.Font = new System.Drawing.Font("Tahoma", 23F, System.Drawing.FontStyle.Regular);
            this.tbxHostIP3.Location = new System.Drawing.Point(233, 198);
            this.tbxHostIP3.Name = "tbxHostIP3";
            this.tbxHostIP3.Size = new System.Drawing.Size(87, 44);
            this.tbxHostIP3.TabIndex = 18;
            // 
            // tbxHostIP4
            // 
            this.tbxHostIP4.Font = new System.Drawing.Font("Tahoma", 23F, System.Drawing.FontStyle.Regular);
            this.tbxHostIP4.Location = new System.Drawing.Point(343, 199);
            this.tbxHostIP4.Name = "tbxHostIP4";
            this.tbxHostIP4.Size = new System.Drawing.Size(87, 44);
            this.tbxHostIP4.TabIndex = 19;
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(104, 213);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 39);
            this.label4.Text = ".";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(214, 212);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 39);
            this.label5.Text = ".";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(323, 213);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(19, 39);
            this.label6.Text = ".";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(16, 261);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(130, 39);
            this.label7.Text = "Port";
            // 
            // tbxPort
            // 
            this.tbxPort.Font = new System.Drawing.Font("Tahoma", 23F, System.Drawing.FontStyle.Regular);
            this.tbxPort.Location = new System.Drawing.Point(16, 303);
            this.tbxPort.Name = "tbxPort";
            this.tbxPort.Size = new System.Drawing.Size(194, 44);
            this.tbxPort.TabIndex = 30;
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(16, 360);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 39);
            this.label9.Text = "Status";
            // 
            // lblStatus
            // 
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.lblStatus.Location = new System.Drawing.Point(135, 360);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(340, 39);
            // 
            // btnConnect
            // 
            this.btnConnect.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnConnect.Location = new System.Drawing.Point(265, 482);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(194, 49);
            this.btnConnect.TabIndex = 38;
            this.btnConnect.Text = "Connect [F4]";
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // tbxDM
            // 
            this.tbxDM.Font = new System.Drawing.Font("Tahoma", 23F, System.Drawing.FontStyle.Regular);
            this.tbxDM.Location = new System.Drawing.Point(236, 303);
            this.tbxDM.Name = "tbxDM";
            this.tbxDM.Size = new System.Drawing.Size(194, 44);
            this.tbxDM.TabIndex = 48;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 20F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(236, 261);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(130, 39);
            this.label8.Text = "DM";
            // 
            // Form_Setting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbxDM);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbxPort);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbxHostIP4);
            this.Controls.Add(this.tbxHostIP3);
            this.Controls.Add(this.tbxHostIP2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxHostIP1);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_Setting";
            this.Load += new System.EventHandler(this.Form_Setting_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_Setting_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
        private System.ComponentModel.IContainer components = null;

        public Form_Setting()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void Form_Setting_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                SCAN.resolution.ScreenSize.VGAtoQVGA(this);
            }
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;
            // Must run before any Connect press, since btnConnect_Click calls Update through this
            // static field.
            _FormInstanceSetting = this;
            InitialData();
        }

        /// <summary>
        /// Copies the stored host record into the text boxes, so a save followed by a reopen shows
        /// the last saved values.
        /// </summary>
        private void InitialData()
        {
            HostModel hostModel = GetAccess.Instant.getHost();
            tbxHostIP1.Text = hostModel.HostIP1;
            tbxHostIP2.Text = hostModel.HostIP2;
            tbxHostIP3.Text = hostModel.HostIP3;
            tbxHostIP4.Text = hostModel.HostIP4;
            tbxPort.Text = hostModel.Port;
            tbxDM.Text = hostModel.Dm;
        }

        private void btnMainMenu_Click_1(object sender, EventArgs e)
        {
            // Relies on Form_Menu._Form_MenuInstance already existing; the menu is shown before
            // this form closes.
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }

        #region method btnConnect_Click
        private void btnConnect_Click(object sender, EventArgs e)
        {
            lblStatus.Text = "waiting";
            lblStatus.BackColor = Color.YellowGreen;
            lblStatus.ForeColor = Color.Black;
            // Forces an immediate repaint so "waiting" is visible before the blocking socket
            // connect runs on the UI thread.
            _FormInstanceSetting.Update();

            // Empty checks run before digit checks, range checks last. The first failure shows a
            // message and stops, and the status stays at "waiting".
            if (this.tbxHostIP1.Text.Trim() == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("please input ip");
            }
            else if (this.tbxHostIP2.Text.Trim() == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("please input ip");
            }
            else if (this.tbxHostIP3.Text.Trim() == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("please input ip");
            }
            else if (this.tbxHostIP4.Text.Trim() == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("please input ip");
            }
            else if (this.tbxPort.Text.Trim() == String.Empty)
            {
                System.Windows.Forms.MessageBox.Show("please input port");
            }
            else if (IsNumeric(this.tbxPort.Text.Trim()) == false)
            {
                System.Windows.Forms.MessageBox.Show("please input port is number");
            }
            else if (IsNumeric(this.tbxHostIP1.Text.Trim()) == false)
            {
                System.Windows.Forms.MessageBox.Show("please input ip is number");
            }
            else if (IsNumeric(this.tbxHostIP2.Text.Trim()) == false)
            {
                System.Windows.Forms.MessageBox.Show("please input ip is number");
            }
            else if (IsNumeric(this.tbxHostIP3.Text.Trim()) == false)
            {
                System.Windows.Forms.MessageBox.Show("please input ip is number");
            }
            else if (IsNumeric(this.tbxHostIP4.Text.Trim()) == false)
            {
                System.Windows.Forms.MessageBox.Show("please input ip is number");
            }
            else if (IPAddress.TryParse(this.tbxHostIP1.Text.Trim() + "." + this.tbxHostIP2.Text.Trim() + "." + this.tbxHostIP3.Text.Trim() + "." + this.tbxHostIP4.Text.Trim(), out _) == false)
            {
                System.Windows.Forms.MessageBox.Show("please input ip 0-255");
            }
            else if (Int32.TryParse(this.tbxPort.Text.Trim(), out int portNumber) == false || portNumber > IPEndPoint.MaxPort)
            {
                System.Windows.Forms.MessageBox.Show("please input port 0-65535");
            }
            else
            {
                // DM is optional: empty passes, but a non-empty value must be all numeric, and a
                // failure returns with the status still "waiting".
                if (this.tbxDM.Text.Trim() != String.Empty)
                {
                    if (IsNumeric(this.tbxDM.Text.Trim()) == false)
                    {
                        System.Windows.Forms.MessageBox.Show("please input DM is number");
                        return;
                    }
                }
                HostModel hostModel = new HostModel();
                hostModel.HostIP1 = tbxHostIP1.Text.Trim();
                hostModel.HostIP2 = tbxHostIP2.Text.Trim();
                hostModel.HostIP3 = tbxHostIP3.Text.Trim();
                hostModel.HostIP4 = tbxHostIP4.Text.Trim();
                hostModel.Port = tbxPort.Text.Trim();
                hostModel.Dm = tbxDM.Text.Trim();
                // The settings are saved before the connection test, so they are stored even when
                // the host cannot be reached.
                StringBuilder sql = UpdateAccess.Instant.getUpdateSetting(hostModel);
                int dbRef = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                SQLite.btSQLiteExecute(dbRef, sql);

                // The address and the port were checked above, so neither throws in IPEndPoint.
                if (connectPLC(portNumber, hostModel.HostIP1 + "." + hostModel.HostIP2 + "." + hostModel.HostIP3 + "." + hostModel.HostIP4))
                {
                    lblStatus.Text = "Connecting";
                    lblStatus.BackColor = Color.Blue;
                    lblStatus.ForeColor = Color.White;
                }
                else
                {
                    lblStatus.Text = "Not connecting";
                    lblStatus.BackColor = Color.Silver;
                    lblStatus.ForeColor = Color.White;
                }
            }
        }

        #endregion
        /// <summary>
        /// Returns true for an empty string, because All holds on no characters, and char.IsNumber
        /// also accepts Unicode numeric characters beyond 0-9, which the later TryParse checks then
        /// reject.
        /// </summary>
        public bool IsNumeric(string value)
        {
            return value.All(c => char.IsNumber(c));
        }

        #region method connectPLC
        /// <summary>
        /// Only tests reachability: it succeeds when a TCP connect completes, sends nothing and
        /// closes the socket at once; a SocketException yields false.
        /// </summary>
        private bool connectPLC(int port, string ips)
        {

            IPAddress serverip = IPAddress.Parse(ips);
            IPEndPoint ipEnd = new IPEndPoint(serverip, port);
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(ipEnd);
            }
            catch (SocketException)
            {
                socket.Close();
                return false;
            }
            socket.Close();
            return true;
        }
        #endregion

        /// <summary>
        /// KeyPreview is true, so these keys reach the form even while a text box has focus; keys
        /// other than F1 and F4 are ignored.
        /// </summary>
        private void Form_Setting_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    btnMainMenu_Click_1(sender, e);
                    break;
                case "F4":
                    btnConnect_Click(sender, e);
                    break;
            }
        }





    }


}
