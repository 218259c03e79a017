/*
 * Runs a three-step scan check on a scanner form: a 10-character label, then a 12-character kanban
 * whose first four characters must equal characters 3 to 6 of the label, then a three-field
 * pipe-separated QR code whose middle field must equal that kanban prefix. Scanner events arrive
 * in btScanLib_OnScan, which picks the step from which text boxes are still empty and highlights
 * the next box in GreenYellow. A bad format or duplicate detaches and disables the scanner while
 * an error box is open. A mismatch hands the scans to Form_LeaderScan and closes this form, while
 * a full match saves an OK record to SQLite and resets the fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using System.Threading;
using SCAN.lib;
using SCAN.Data.DataModel;
using SCAN.Data.DataAccess;
using Bt.FileLib;

namespace SCAN
{
    /// <summary>
    /// Summary description for Form_3pointmatching.
    /// </summary>
    public class Form_3pointmatching : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the most recently constructed instance; both constructors set it, and
        /// InitialControl and the save path call Update through it.
        /// </summary>
        public static Form_3pointmatching Form_3Point_Matching = null;
        /// <summary>
        /// Comes from BtScanLib.getInstance; each constructor attaches the scan handler, which is
        /// removed before any error dialog, handoff or return to the menu.
        /// </summary>
        private BtScanLib btScanLib = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxWorkingDate;
        private System.Windows.Forms.TextBox tbxLabelBarcode;
        private System.Windows.Forms.TextBox tbxCustomerKanbanBarcode;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnMainMenu;
        /// <summary>
        /// Shows the full raw label scan while tbxLabelBarcode holds only its four-character
        /// extract; this full text is what gets saved and passed on.
        /// </summary>
        private System.Windows.Forms.Label lblLabelBarcode;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tbxCustomerLabelQRCode;
        /// <summary>
        /// Shows the full raw kanban scan behind the four-character prefix in
        /// tbxCustomerKanbanBarcode; it is saved and passed on in the same way.
        /// </summary>
        private System.Windows.Forms.Label lblCustomerKanbanBarcode;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxWorkingDate = new System.Windows.Forms.TextBox();
            this.tbxLabelBarcode = new System.Windows.Forms.TextBox();
            this.tbxCustomerKanbanBarcode = new System.Windows.Forms.TextBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnMainMenu = new System.Windows.Forms.Button();
            this.lblLabelBarcode = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tbxCustomerLabelQRCode = new System.Windows.Forms.TextBox();
            this.lblCustomerKanbanBarcode = new System.Windows.Forms.Label();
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
            this.label1.Text = "3 point matching";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.label2.Text = "TORNETIX Label";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(4, 168);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(115, 34);
            this.label4.Text = "Barcode";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(5, 236);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(138, 34);
            this.label5.Text = "Barcode";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(5, 210);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(199, 34);
            this.label6.Text = "Customer Kanban";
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
            // tbxLabelBarcode
            // 
            this.tbxLabelBarcode.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.tbxLabelBarcode.Location = new System.Drawing.Point(211, 140);
            this.tbxLabelBarcode.Name = "tbxLabelBarcode";
            this.tbxLabelBarcode.Size = new System.Drawing.Size(250, 45);
            this.tbxLabelBarcode.TabIndex = 51;
            // 
            // tbxCustomerKanbanBarcode
            // 
            this.tbxCustomerKanbanBarcode.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.tbxCustomerKanbanBarcode.Location = new System.Drawing.Point(210, 211);
            this.tbxCustomerKanbanBarcode.Name = "tbxCustomerKanbanBarcode";
            this.tbxCustomerKanbanBarcode.Size = new System.Drawing.Size(250, 45);
            this.tbxCustomerKanbanBarcode.TabIndex = 52;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.Gray;
            this.lblStatus.Font = new System.Drawing.Font("Tahoma", 35F, System.Drawing.FontStyle.Regular);
            this.lblStatus.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblStatus.Location = new System.Drawing.Point(8, 383);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(462, 66);
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            this.btnClear.Location = new System.Drawing.Point(276, 509);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(194, 49);
            this.btnClear.TabIndex = 65;
            this.btnClear.Text = "Clear [F4]";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click_1);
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
            this.lblLabelBarcode.Location = new System.Drawing.Point(210, 190);
            this.lblLabelBarcode.Name = "lblLabelBarcode";
            this.lblLabelBarcode.Size = new System.Drawing.Size(100, 20);
            this.lblLabelBarcode.Text = "label7";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(3, 305);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(138, 34);
            this.label7.Text = "QR code";
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 17F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(3, 279);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(199, 34);
            this.label8.Text = "Customer Label";
            // 
            // tbxCustomerLabelQRCode
            // 
            this.tbxCustomerLabelQRCode.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Regular);
            this.tbxCustomerLabelQRCode.Location = new System.Drawing.Point(208, 277);
            this.tbxCustomerLabelQRCode.Name = "tbxCustomerLabelQRCode";
            this.tbxCustomerLabelQRCode.Size = new System.Drawing.Size(250, 45);
            this.tbxCustomerLabelQRCode.TabIndex = 77;
            // 
            // lblCustomerKanbanBarcode
            // 
            this.lblCustomerKanbanBarcode.ForeColor = System.Drawing.Color.Lavender;
            this.lblCustomerKanbanBarcode.Location = new System.Drawing.Point(210, 257);
            this.lblCustomerKanbanBarcode.Name = "lblCustomerKanbanBarcode";
            this.lblCustomerKanbanBarcode.Size = new System.Drawing.Size(100, 20);
            this.lblCustomerKanbanBarcode.Text = "label7";
            // 
            // Form_3pointmatching
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Lavender;
            this.ClientSize = new System.Drawing.Size(478, 615);
            this.ControlBox = false;
            this.Controls.Add(this.lblCustomerKanbanBarcode);
            this.Controls.Add(this.tbxCustomerLabelQRCode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblLabelBarcode);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.btnMainMenu);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.tbxCustomerKanbanBarcode);
            this.Controls.Add(this.tbxLabelBarcode);
            this.Controls.Add(this.tbxWorkingDate);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_3pointmatching";
            this.Load += new System.EventHandler(this.Form_3pointmatching_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form_3pointmatching_KeyDown); 
            this.ResumeLayout(false);

        }
        #endregion

        #region Form 3point matching
        /// <summary>
        /// Starts a fresh match at step one, with the working date taken from the global matching
        /// date in dd/MM/yyyy form.
        /// </summary>
        public Form_3pointmatching()
        {
            InitializeComponent();

            // enable scanner
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();

            // This must be set before InitialControl runs, because InitialControl repaints through
            // this static field.
            Form_3Point_Matching = this;
            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");

                    InitialControl();
        }

        /// <summary>
        /// Resumes with scans already taken by comparing label characters 3 to 6 with the first
        /// four kanban characters, e.g. AB1234CDEF and 1234XXXXXXXX both give 1234. On a match both
        /// are shown and the QR box is highlighted. Otherwise only the label is kept and the kanban
        /// box is highlighted. The label needs at least 6 characters and the kanban at least 4, or
        /// Substring throws. InitialControl is not called here, so the status label keeps its
        /// designer state.
        /// </summary>
        public Form_3pointmatching(string LabelBarcode, string KanbanBarcode)
        {
            InitializeComponent();

            // enable scanner
            btScanLib = BtScanLib.getInstance();
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();           
            Form_3Point_Matching = this;
            tbxWorkingDate.Text = myGlobals.matchingDate.ToString("dd/MM/yyyy");
            if (LabelBarcode.Substring(2, 4).Trim() == KanbanBarcode.Substring(0, 4).Trim())
            {
                   this.tbxLabelBarcode.Text = LabelBarcode.Substring(2, 4);
                   this.lblLabelBarcode.Text = LabelBarcode;
                   this.tbxCustomerKanbanBarcode.Text = KanbanBarcode.Substring(0,4);
                   this.lblCustomerKanbanBarcode.Text = KanbanBarcode;                  
                   this.tbxLabelBarcode.BackColor = System.Drawing.Color.White;
                   this.tbxCustomerKanbanBarcode.BackColor = System.Drawing.Color.White;
                   this.tbxCustomerLabelQRCode.BackColor = System.Drawing.Color.GreenYellow;
            }
            else
            {
                this.tbxLabelBarcode.Text = LabelBarcode.Substring(2, 4);
                this.lblLabelBarcode.Text = LabelBarcode;
                this.tbxCustomerKanbanBarcode.Text = string.Empty;
                this.lblCustomerKanbanBarcode.Text = string.Empty;
                this.tbxLabelBarcode.BackColor = System.Drawing.Color.White;
                this.tbxCustomerKanbanBarcode.BackColor = System.Drawing.Color.GreenYellow;
                this.tbxCustomerLabelQRCode.BackColor = System.Drawing.Color.White;
            }
        }
        #endregion

        #region Form Load resolution 240x320
        private void Form_3pointmatching_Load(object sender, EventArgs e)
        {
            // A 240-pixel-wide primary screen gets the layout rescaled by
            // resolution.ScreenSize.VGAtoQVGA.
            if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width == 240)
            {
                resolution.ScreenSize.VGAtoQVGA(this);
            }

            // Each flag flips from its designer value of false to true.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;
        }
        #endregion

        #region Scan Event
        /// <summary>
        /// The step is chosen from the filled boxes: both empty means label, only the label filled
        /// means kanban, and the first two filled with the QR box empty means QR. A scan arriving
        /// with all three filled is ignored.
        /// </summary>
        private void btScanLib_OnScan(string result)
        {
           
            if (tbxLabelBarcode.Text.Trim() == string.Empty & tbxCustomerKanbanBarcode.Text.Trim() == string.Empty)
            {
                // Step one accepts only a 10-character scan.
                if (result.Length != 10)
                {
                    // The scanner is detached and disabled while the modal error box is open. It
                    // is reattached only if showBox returns "1"; any other reply leaves scanning
                    // off. The later error branches follow the same pattern.
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();
                    string a = Form_Error.showBox("Scan format is not correct");

                    if (a.Equals("1"))
                    {
                        btScanLib = BtScanLib.getInstance();
                        btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Debug = false;
                        btScanLib.Enable();
                        return;
                    }                 
                }
                else if (result.Length == 10)
                {
                    {                
                      // The box keeps characters 3 to 6, e.g. AB1234CDEF gives 1234, and the label
                      // below it keeps the whole scan for saving.
                      this.tbxLabelBarcode.Text = result.Substring(2, 4);
                      this.lblLabelBarcode.Text = result;
                      this.tbxLabelBarcode.BackColor = System.Drawing.Color.White;
                      this.tbxCustomerKanbanBarcode.BackColor = System.Drawing.Color.GreenYellow;
                    } 
                    
                }                
            }
            else if (tbxLabelBarcode.Text.Trim() != string.Empty & tbxCustomerKanbanBarcode.Text.Trim() == string.Empty)
            {
                // Step two accepts only a 12-character scan.
                if (result.Length != 12)
                {
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();
                    string a = Form_Error.showBox("Scan format is not correct");

                    if (a.Equals("1"))
                    {
                        btScanLib = BtScanLib.getInstance();
                        btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Debug = false;
                        btScanLib.Enable();
                        return;
                    }

                }
                else if (result.Length == 12)
                {
                    // Any result other than "0" from GetAccess.getDuplicate for the trimmed scan
                    // rejects it, and the kanban box stays empty.
                    if (SCAN.Data.DataAccess.GetAccess.Instant.getDuplicate(result.Trim()) != "0")
                    {
                        btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Disable();
                        string a = Form_Error.showBox("Duplicate Read Error.");

                        if (a.Equals("1"))
                        {
                            btScanLib = BtScanLib.getInstance();
                            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                            btScanLib.Debug = false;
                            btScanLib.Enable();
                            return;
                        }
                        return;
                    }

                    // If the kanban's first four characters differ from the label extract, the
                    // full label, the kanban scan, the date, point "3" and an empty QR value go to
                    // Form_LeaderScan. This form closes once that dialog returns.
                    if (tbxLabelBarcode.Text.Trim() != result.Substring(0,4).Trim() )
                    {
                        btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Disable();
                        Form form = new Form_LeaderScan(lblLabelBarcode.Text, result.Trim(), tbxWorkingDate.Text, "3", string.Empty);
                        form.ShowDialog();
                        this.Close();
                    }
                    else
                    {
                        // On a match the kanban prefix and full scan are kept, and the QR box
                        // becomes the next highlighted field.
                        this.tbxCustomerKanbanBarcode.Text = result.Substring(0,4);
                        this.lblCustomerKanbanBarcode.Text = result;
                        this.tbxLabelBarcode.BackColor = System.Drawing.Color.White;
                        this.tbxCustomerKanbanBarcode.BackColor = System.Drawing.Color.White;
                        this.tbxCustomerLabelQRCode.BackColor = System.Drawing.Color.GreenYellow;
                    } 



                }
            }
            else if (tbxLabelBarcode.Text.Trim() != string.Empty & tbxCustomerKanbanBarcode.Text.Trim() != string.Empty & tbxCustomerLabelQRCode.Text.Trim() == string.Empty)
            {
                // Step three needs exactly three pipe-separated fields, e.g. X|1234|Y gives
                // converted[1] = 1234.
                string[] converted = result.Split('|');
                if (converted.Length != 3)
                {
                    btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                    btScanLib.Disable();
                    string a = Form_Error.showBox("Scan format is not correct");

                    if (a.Equals("1"))
                    {
                        btScanLib = BtScanLib.getInstance();
                        btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Debug = false;
                        btScanLib.Enable();
                        return;
                    }
                }
                else if (converted.Length == 3)
                {
                    // The middle field is compared untrimmed against the trimmed kanban prefix. A
                    // mismatch passes all three scans to Form_LeaderScan and closes this form.
                    if (this.tbxCustomerKanbanBarcode.Text.Trim() != converted[1])
                    {
                        btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
                        btScanLib.Disable();
                        Form form = new Form_LeaderScan(lblLabelBarcode.Text, lblCustomerKanbanBarcode.Text, tbxWorkingDate.Text, "3", result.Trim());
                        form.ShowDialog();
                        this.Close();
                        return;
                    }

                    this.lblStatus.Text = "OK";
                    this.lblStatus.BackColor = System.Drawing.Color.Green;

                    // The box shows only the trimmed middle field, while the saved record gets the
                    // whole trimmed QR scan.
                    this.tbxCustomerLabelQRCode.Text = converted[1].Trim();

                    // The record carries the raw label and kanban text, quantity 1, point 3, an
                    // empty leader and the logged-in user name.
                    ModelDataTORNETIX scandata = new ModelDataTORNETIX();
                    scandata.WorkDate = tbxWorkingDate.Text;
                    scandata.TORNETIXLabel = lblLabelBarcode.Text;
                    scandata.CustomerKanban = lblCustomerKanbanBarcode.Text;
                    scandata.CustomerLabelQRCode = result.Trim();
                    scandata.Qty = "1";
                    scandata.Point = "3";
                    scandata.Leader = string.Empty;
                    scandata.UserID = Form_Login._Form_LoginInstance.userName;
                    scandata.OKNG = "OK";

                    // The statement comes back as a StringBuilder and is run against the database
                    // file named by the login form.
                    StringBuilder sql = AddAccess.Instant.getAddScanData(scandata);

                    // OK is already shown before the write; a failed insert shows an error.
                    int db = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                    // Only the execute is guarded. A failure opens a red ErrorForm, and the flow
                    // still continues to the reset below.
                    try
                    {
                        SQLite.btSQLiteExecute(db, sql);
                    }
                    catch (Exception)
                    {
                        Form error = new ErrorForm("Error Save Data.", System.Drawing.Color.Red, "");
                        error.ShowDialog();
                    }

                    // Update repaints the green OK before the 500 ms sleep blocks the UI thread,
                    // so the result stays visible briefly before InitialControl clears it.
                    Form_3Point_Matching.Update();
                    Thread.Sleep(500);
                    InitialControl();                    
                }
            }
        }

        /// <summary>
        /// Initialize control
        /// </summary>
        private void InitialControl()
        {
            // Returns the form to step one by emptying the three boxes and the label text,
            // highlighting the label box and greying the status. lblCustomerKanbanBarcode is not
            // changed here.
            this.tbxLabelBarcode.Text = string.Empty;
            this.lblLabelBarcode.Text = string.Empty;
            this.tbxCustomerKanbanBarcode.Text = string.Empty;
            this.tbxCustomerLabelQRCode.Text = string.Empty;
            this.tbxLabelBarcode.BackColor = System.Drawing.Color.GreenYellow;
            this.tbxCustomerKanbanBarcode.BackColor = System.Drawing.Color.White;
            this.tbxCustomerLabelQRCode.BackColor = System.Drawing.Color.White;
            this.lblStatus.Text = string.Empty;
            this.lblStatus.BackColor = System.Drawing.Color.Gray;
            // This repaints through the static field, which must already point at a form.
            Form_3Point_Matching.Update();            
        }
        #endregion        

        private void btnMainMenu_Click_1(object sender, EventArgs e)
        {
            // The scanner is unhooked and disabled before the shared menu instance is shown, so no
            // later scan reaches this closed form.
            btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Disable();
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }

        private void btnClear_Click_1(object sender, EventArgs e)
        {
            InitialControl();
        }

        private void Form_3pointmatching_KeyDown(object sender, KeyEventArgs e)
        {            

            // KeyPreview is set in the designer, so F1 and F4 reach this handler even when a text
            // box has focus. Keys are matched by their enum names.
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    btnMainMenu_Click_1(sender, e);
                    break;
                case "F4":
                    btnClear_Click_1(sender, e);
                    break;
            }
        }

     
    }
}
