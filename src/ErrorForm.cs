/*
 * Shows a message in a chosen colour with a Close button and a Re-send button that starts hidden
 * and carries a data string. The constructor stores the text, colour and data, and Load adjusts
 * the layout and focuses Close. Re-send passes the stored data to SendData. SendData reads the
 * saved host settings, opens a TCP connection, writes the data and closes the socket. When the
 * connection fails, it opens another ErrorForm holding the same data.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Text;
using SCAN.Data.DataModel;
using SCAN.Data.DataAccess;
using SCAN.lib;

namespace SCAN
{
    public class ErrorForm : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        private Label lblMessage;
        private Button btnResend;
        private Button btnClose;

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
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnResend = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 28F, System.Drawing.FontStyle.Regular);
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(-4, 10);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(456, 93);
            this.lblMessage.Text = "label1";
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnResend
            // 
            this.btnResend.BackColor = System.Drawing.Color.Red;
            this.btnResend.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular);
            this.btnResend.ForeColor = System.Drawing.SystemColors.Window;
            this.btnResend.Location = new System.Drawing.Point(81, 187);
            this.btnResend.Name = "btnResend";
            this.btnResend.Size = new System.Drawing.Size(289, 66);
            this.btnResend.TabIndex = 7;
            this.btnResend.Text = "Re-send [F3]";
            this.btnResend.Visible = false;
            this.btnResend.Click += new System.EventHandler(this.btnResend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular);
            this.btnClose.ForeColor = System.Drawing.Color.Black;
            this.btnClose.Location = new System.Drawing.Point(81, 119);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(289, 62);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "Close [ENT]";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // ErrorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(492, 280);
            this.ControlBox = false;
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnResend);
            this.MaximizeBox = false;
            this.Name = "ErrorForm";
            this.Load += new System.EventHandler(this.ErrorForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ErrorForm_KeyDown);
            this.ResumeLayout(false);
        }

        #endregion
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Payload for Re-send, set once in the constructor and never changed here.
        /// </summary>
        private String _dataPLC = String.Empty;

        #region method ErrorForm

        /// <summary>
        /// method ErrorForm
        /// </summary>
        /// <param name="message"></param> 

        public ErrorForm(string message, Color color, string _data)
        {
            InitializeComponent();
            lblMessage.Text = message;
            lblMessage.ForeColor = color;
            this._dataPLC = _data;
        }
        #endregion
        private void ErrorForm_Load(object sender, EventArgs e)
        {
            // Only a primary screen exactly 240 pixels wide triggers VGAtoQVGA; any other width
            // keeps the designer layout.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                SCAN.resolution.ScreenSize.VGAtoQVGA(this);
            }
            // Inverts whatever the designer left, so the Maximize box, set false in
            // InitializeComponent, ends up true.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;
            btnClose.Focus();
        }

        private void btnResend_Click(object sender, EventArgs e)
        {
            SendData(_dataPLC);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region method SendData
        /// <summary>
        /// method send data to the host
        /// </summary>
        /// <returns>true when the data was sent</returns>
        private bool SendData(string data)
        {
            HostModel hostModel = GetAccess.Instant.getHost();
            int port = Convert.ToInt32(hostModel.Port);
            String HostIP = hostModel.HostIP1 + "." + hostModel.HostIP2 + "." + hostModel.HostIP3 + "." + hostModel.HostIP4;
            IPAddress serverip = IPAddress.Parse(HostIP);
            IPEndPoint ipEnd = new IPEndPoint(serverip, port);
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                socket.Connect(ipEnd);
            }
            catch (SocketException)
            {
                // On a failed connect a new ErrorForm with the same data is shown with ShowDialog,
                // so this method waits until that dialog is closed before closing the socket and
                // returning false.
                Form msg = new ErrorForm("Network Error.", Color.Red, data);
                msg.ShowDialog();
                socket.Close();

                return false;
            }
            try
            {
                // Encoding.ASCII replaces every non-ASCII character with '?', so only plain ASCII
                // payloads reach the host unchanged.
                socket.Send(Encoding.ASCII.GetBytes(data));

            }
            catch (SocketException se)
            {
                System.Windows.Forms.MessageBox.Show(se.Message);
                socket.Close();
                return false;
            }
            socket.Close();
            return true;
        }
        #endregion

        private void ErrorForm_KeyDown(object sender, KeyEventArgs e)
        {
        }






    }
}
