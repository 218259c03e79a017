/*
 * Runs a two-scan matching screen on a handheld scanner. The first valid barcode is held as the
 * reference label and the second is compared with it in full. The result is shown as OK or NG,
 * sent to a PLC over a TCP stream and saved as a row in a SQLite database. The scanner library
 * raises OnScan, and which text box is still empty decides whether a scan counts as the first or
 * the second label. The TCP connection is opened in the Load handler, used by every later send,
 * and closed only on the way back to the main menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SCAN.lib;
using Bt.FileLib;
using System.Net.Sockets;
using SCAN.Data.DataModel;
using SCAN.Data.DataAccess;

namespace SCAN
{
    public class Form_2pointmatching : System.Windows.Forms.Form
    {

        /// <summary>
        /// Holds the most recently constructed instance; InitialControl repaints through it, so it
        /// must be set before InitialControl first runs.
        /// </summary>
        public static Form_2pointmatching Form_2Point_Matching;
        private lib.BtScanLib btScanLib;
        /// <summary>
        /// Socket and stream are created in the Load handler and kept open for the form's lifetime;
        /// connect writes every PLC command to this stream.
        /// </summary>
        TcpClient objSck;
        NetworkStream stream;


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxWorkingDate;
        private System.Windows.Forms.TextBox tbxPRILATORLabel;
        private System.Windows.Forms.TextBox tbxANINewLabel;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnMainMenu;
        private System.Windows.Forms.Label lblLabelBarcode;
        private System.ComponentModel.IContainer components = null;

		
        public Form_2pointmatching()
        {
            InitializeComponent();
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();
            // Assigned before InitialControl below, because InitialControl calls
            // Form_2Point_Matching.Update() and would throw while the static field is still null.
            Form_2Point_Matching = this;
            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");
                     
            InitialControl();

        }

        /// <summary>
        /// Starts the form with a first label already taken, so the next valid scan is compared
        /// against LabelBarcode. InitialControl is not called, so the status box keeps its designer
        /// state.
        /// </summary>
        public Form_2pointmatching(String LabelBarcode, String KanbanBarcode)
        {
            InitializeComponent();
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();
            Form_2Point_Matching = this;
            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");
            // The box shows only the four characters at indexes 2 to 5, which needs LabelBarcode
            // to be at least 6 long. The full value goes into lblLabelBarcode, which is what the
            // comparison uses.
            tbxPRILATORLabel.Text = LabelBarcode.Substring(2, 4);
            lblLabelBarcode.Text = LabelBarcode;
            tbxPRILATORLabel.BackColor = Color.White;
            tbxANINewLabel.BackColor = Color.GreenYellow;

        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxWorkingDate = new System.Windows.Forms.TextBox();
            this.tbxPRILATORLabel = new System.Windows.Forms.TextBox();
            this.tbxANINewLabel = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.lblLabelBarcode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.MidnightBlue;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.label1.Location = new System.Drawing.Point(-1, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(479, 51);
            this.label1.Text = "2 point matching";
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(5, 72);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 34);
            this.label3.Text = "Working date";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(5, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 34);
            this.label2.Text = "PRILATOR Label";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(5, 253);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 34);
            this.label6.Text = "ANI new Label";
            // 
            // tbxWorkingDate
            // 
            this.tbxWorkingDate.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.tbxWorkingDate.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tbxWorkingDate.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.tbxWorkingDate.Location = new System.Drawing.Point(211, 71);
            this.tbxWorkingDate.Name = "tbxWorkingDate";
            this.tbxWorkingDate.Size = new System.Drawing.Size(250, 45);
            this.tbxWorkingDate.TabIndex = 50;
            // 
            // tbxPRILATORLabel
            // 
            this.tbxPRILATORLabel.Font = new System.Drawing.Font("Tahoma", 40F, System.Drawing.FontStyle.Regular);
            this.tbxPRILATORLabel.Location = new System.Drawing.Point(8, 179);
            this.tbxPRILATORLabel.Name = "tbxPRILATORLabel";
            this.tbxPRILATORLabel.Size = new System.Drawing.Size(462, 71);
            this.tbxPRILATORLabel.TabIndex = 49;
            // 
            // tbxANINewLabel
            // 
            this.tbxANINewLabel.Font = new System.Drawing.Font("Tahoma", 40F, System.Drawing.FontStyle.Regular);
            this.tbxANINewLabel.Location = new System.Drawing.Point(8, 290);
            this.tbxANINewLabel.Name = "tbxANINewLabel";
            this.tbxANINewLabel.Size = new System.Drawing.Size(462, 71);
            this.tbxANINewLabel.TabIndex = 52;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Gray;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 35F, System.Drawing.FontStyle.Regular);
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblStatus.Location = new System.Drawing.Point(8, 383);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(462, 66);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnClear.Location = new System.Drawing.Point(276, 509);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(194, 49);
            this.btnClear.TabIndex = 65;
            this.btnClear.Text = "Clear [F4]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnMainMenu
            // 
            this.btnMainMenu.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnMainMenu.Location = new System.Drawing.Point(8, 509);
            this.btnMainMenu.Name = "btnMainMenu";
            this.btnMainMenu.Size = new System.Drawing.Size(182, 49);
            this.btnMainMenu.TabIndex = 64;
            this.btnMainMenu.Text = "Main Menu [F1]";
            this.btnMainMenu.Click += new System.EventHandler(this.btnMainMenu_Click_1);
            // 
            // lblLabelBarcode
            // 
            this.lblLabelBarcode.ForeColor = System.Drawing.Color.Lavender;
            this.lblLabelBarcode.Location = new System.Drawing.Point(185, 142);
            this.lblLabelBarcode.Name = "lblLabelBarcode";
            this.lblLabelBarcode.Size = new System.Drawing.Size(100, 20);
            this.lblLabelBarcode.Text = "label7";
            // 
            // Form_2pointmatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.lblLabelBarcode);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tbxANINewLabel);
            this.Controls.Add(this.tbxPRILATORLabel);
            this.Controls.Add(this.tbxWorkingDate);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_2pointmatching";
            this.Load += new System.EventHandler(this.Form_2pointmatching_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_2pointmatching_KeyDown);
            this.ResumeLayout(false);

        }
		#endregion

        private void Form_2pointmatching_Load(object sender, System.EventArgs e)
        {

            Rectangle r = Screen.PrimaryScreen.Bounds;
            // A 240-pixel-wide screen gets the layout scaled down from the VGA design size.
            if (r.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }

            // The designer sets both boxes to false, so these toggles turn them on once the form
            // has loaded.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            tbxPRILATORLabel.Focus();
            HostModel hostModel = GetAccess.Instant.getHost();
            // Port defaults to 5000 and is overridden only by a non-empty stored value; a
            // non-numeric value makes Convert.ToInt32 throw.
            int port = 5000;
            if (hostModel.Port != string.Empty)
            {
                port = Convert.ToInt32(hostModel.Port);
            }

            String serverIP = hostModel.HostIP1 + "." + hostModel.HostIP2 + "." + hostModel.HostIP3 + "." + hostModel.HostIP4;
            objSck = new TcpClient(serverIP, port);
            stream = objSck.GetStream();
            
        }
      
        /// <summary>
        /// Runs on each scan and works in two steps. If both boxes are empty, the scan becomes the
        /// first label. If only the second box is empty, the scan is compared with the first label
        /// and the pair is recorded. If both boxes are filled, the scan is ignored.
        /// </summary>
        private void btScanLib_OnScan(string result)
        {
            if (tbxPRILATORLabel.Text.Trim() == string.Empty &&
              tbxANINewLabel.Text.Trim() == string.Empty)
            {
                // A valid scan has exactly one space, giving two tokens, and 15 characters in
                // total, such as 7 characters, a space and 7 characters.
                String[] sResult = result.Split(' ');


                // The scan is rejected when the token count or the length is wrong.
                if (sResult.Length != 2 || result.Length != 15)
                {
                    // The handler is detached and the scanner disabled while the error dialog is
                    // up, so further scans cannot re-enter this method.
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();

                    string answer = Form_Error.showBox("Scan format is not correct");
                    // Only the answer "1" reattaches and re-enables the scanner. With any other
                    // answer, the format check below fails too and the method ends with the fields
                    // unchanged.
                    if (answer.Equals("1"))
                    {
                        btScanLib = BtScanLib.getInstance();
                        btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Debug = false;
                        btScanLib.Enable();
                        return;
                    }
                }


                if (sResult.Length == 2 && result.Length == 15)
                {
                    tbxPRILATORLabel.Text = result;
                    lblLabelBarcode.Text = result;
                    tbxPRILATORLabel.BackColor = Color.White;
                    tbxANINewLabel.BackColor = Color.GreenYellow;
                    tbxANINewLabel.Focus();
                }
            }
            else if (tbxPRILATORLabel.Text.Trim() != string.Empty &&
              tbxANINewLabel.Text.Trim() == string.Empty)
            {
                String[] sResult = result.Split(' ');


                if (sResult.Length != 2 || result.Length != 15)
                {
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();

                    string answer = Form_Error.showBox("Scan format is not correct");
                    if (answer.Equals("1"))
                    {
                        btScanLib = BtScanLib.getInstance();
                        btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Debug = false;
                        btScanLib.Enable();
                        return;
                    }
                }

                // A pair is completed only when the second scan passes the same format rule as the
                // first.
                if (sResult.Length == 2 && result.Length == 15)
                {
                    ModelDataKTX modelDataKTX = new ModelDataKTX();

                    // The full first label is compared, as the box shows only part of it after the
                    // barcode constructor. Both sides are trimmed, so surrounding spaces do not turn
                    // a match into NG.
                    if (lblLabelBarcode.Text.Trim() != result.Trim())
                    {
                        tbxANINewLabel.Text = result;
                        System.Threading.Thread.Sleep(500);
                        tbxANINewLabel.BackColor = Color.White;
                        tbxPRILATORLabel.BackColor = Color.GreenYellow;
                        lblStatus.Text = "NG";
                        lblStatus.BackColor = Color.Red;

                        /// Insert Scan Data
                        modelDataKTX.WorkDate = tbxWorkingDate.Text;
                        // Time is stored as a 24-hour hour and minute, so 2:05 pm becomes "14:05".
                        modelDataKTX.WorkTime = DateTime.Now.ToString("HH:mm");
                        modelDataKTX.PRILATOR = lblLabelBarcode.Text;
                        modelDataKTX.ANINew = result;
                        modelDataKTX.UserID = Form_Login._Form_LoginInstance.userName;
                        modelDataKTX.OKNG = "NG";

                        // A failed send only shows a dialog; the row is still built and saved
                        // below.
                        if (SendData("NG") != true)
                        {
                            Form error = new ErrorForm("Error Send Data.", Color.Red, "");
                            error.ShowDialog();
                        }
                    }
                    else
                    {
                        tbxANINewLabel.Text = result;
                        System.Threading.Thread.Sleep(500);
                        tbxANINewLabel.BackColor = Color.White;
                        tbxPRILATORLabel.BackColor = Color.GreenYellow;
                        lblStatus.Text = "OK";
                        lblStatus.BackColor = Color.Green;

                        /// Insert Scan Data
                        modelDataKTX.WorkDate = tbxWorkingDate.Text;
                        modelDataKTX.WorkTime = DateTime.Now.ToString("HH:mm");
                        modelDataKTX.PRILATOR = lblLabelBarcode.Text;
                        modelDataKTX.ANINew = result;
                        modelDataKTX.UserID = Form_Login._Form_LoginInstance.userName;
                        modelDataKTX.OKNG = "OK";

                        if (SendData("OK") != true)
                        {
                            Form error = new ErrorForm("Error Send Data.", Color.Red, "");
                            error.ShowDialog();
                        }
                    }


                    // One row is written for every completed pair, OK or NG, whether or not the
                    // PLC send succeeded; a failed insert shows an error.
                    System.Text.StringBuilder sql = AddAccess.Instant.getAddScanData(modelDataKTX);
                    Int32 db = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                    try
                    {
                        SQLite.btSQLiteExecute(db, sql);
                    }
                    catch (Exception)
                    {
                        Form error = new ErrorForm("Error Save Data.", Color.Red, "");
                        error.ShowDialog();
                    }


                    // Forces a repaint so the OK or NG result is visible during the half-second
                    // pause before InitialControl clears it.
                    Form_2Point_Matching.Update();
                    System.Threading.Thread.Sleep(500);

                    InitialControl();
                }
            }

        }

        /// <summary>
        /// Returns the screen to the waiting-for-first-label state: both boxes and the hidden full
        /// label are emptied, and the status box goes back to grey. This emptiness is what sends
        /// the next scan into the first branch of btScanLib_OnScan.
        /// </summary>
        private void InitialControl()
        {
            tbxPRILATORLabel.Focus();

            tbxPRILATORLabel.Text = string.Empty;
            lblLabelBarcode.Text = string.Empty;
            tbxANINewLabel.Text = string.Empty;

            // Green marks the box that the next scan will fill.
            tbxPRILATORLabel.BackColor = Color.GreenYellow;
            tbxANINewLabel.BackColor = Color.White;

            lblStatus.Text = string.Empty;
            lblStatus.BackColor = Color.Gray;
            

            Form_2Point_Matching.Update();

        }

        /// <summary>
        /// Reads the host settings again and derives the address and port the same way as the Load
        /// handler. The real write goes through connect on the already-open stream, so this returns
        /// false either when connect fails or when a SocketException reaches it here.
        /// </summary>
        Boolean SendData(String data)
        {
            Boolean result = true;
            HostModel hostModel = GetAccess.Instant.getHost();
            int port = 5000;
            if (hostModel.Port != string.Empty)
            {
                port = Convert.ToInt32(hostModel.Port);
            }

            String serverIP = hostModel.HostIP1 + "." + hostModel.HostIP2 + "." + hostModel.HostIP3 + "." + hostModel.HostIP4;
            try
            {
                result = connect(serverIP, port.ToString(), hostModel.Dm, data);
                
            }
            catch (SocketException se)
            {
                MessageBox.Show(se.Message);
                return false;
            }

            return result;


        }

        /// <summary>
        /// Builds one text command and writes it to the shared stream. "OK" and "NG" map to fixed
        /// hex code strings, and any other value sends an empty code. Any exception, including a
        /// closed stream, is caught and reported as false.
        /// </summary>
        Boolean connect(String serverIP, String _Port, String _DM, String _data)
        {
            String result = "";
            try
            {
                int port = Convert.ToInt32(_Port);

                if (_data == "OK")
                {
                   result = "4F4B";
                }
                else if (_data == "NG")
                {
                    result = "4E47";
                }
                else
                {
                    result = "";
                }
                // With a DM value of "100" and an OK result, the bytes sent are "WR EM100.H 4F4B"
                // followed by a carriage return.
                Byte[] sendBytes = System.Text.Encoding.ASCII.GetBytes("WR EM" + _DM + ".H " + result + "\r");
                stream.Write(sendBytes, 0, sendBytes.Length);
                return true;
            }
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// Sends a test message through a separate SendDataToPLC object rather than the shared
        /// stream. It returns the reply string, or an empty string if a SocketException is raised.
        /// </summary>
        String TestData(String data)
        {
            String result = "";
            HostModel hostModel = GetAccess.Instant.getHost();
            int port = 5000;
            if (hostModel.Port != string.Empty)
            {
                port = Convert.ToInt32(hostModel.Port);
            }

            String serverIP = hostModel.HostIP1 + "." + hostModel.HostIP2 + "." + hostModel.HostIP3 + "." + hostModel.HostIP4;
            try
            {
                sendDatatoPLC.SendDataToPLC plc = new sendDatatoPLC.SendDataToPLC();

                result = plc.TestMessage(serverIP, port.ToString(), hostModel.Dm, data);

            }
            catch (SocketException se)
            {
                MessageBox.Show(se.Message);
                return "";
            }

            return result;


        }
        /// <summary>
        /// The scan handler is removed before the form closes, so later scans from the shared
        /// scanner instance no longer reach this form. The stream is closed before its socket.
        /// </summary>
        private void btnMainMenu_Click_1(object sender, EventArgs e)
        {
            btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Disable();
            Form_Menu._Form_MenuInstance.Show();
            this.stream.Close();
            objSck.Close();
            this.Close();
        }

        /// <summary>
        /// KeyPreview is on, so F1 and F4 reach this handler even while a text box has focus. Keys
        /// are matched by the name of their key code.
        /// </summary>
        private void Form_2pointmatching_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode.ToString())
            {

                case "F1":
                    btnMainMenu_Click_1(sender, e);
                    break;
                case "F4":

                    btnClear_Click(sender, e);
                    break;
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            InitialControl();
        }

        

    }
}
