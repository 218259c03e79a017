/*
 * Shows the working date, label, kanban and QR code passed in, then waits for a scan from the
 * shared scanner, which it listens to from its constructor. Each scan unhooks and disables the
 * scanner. An ID missing from the user list shows an error and rehooks the scanner. A known ID is
 * saved as Leader in an NG row of ScanData. The Point value then picks which matching screen opens
 * with the label and kanban, and this form closes.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Bt.FileLib;
using SCAN.Data.DataAccess;
using SCAN.Data.DataModel;
using SCAN.lib;

namespace SCAN
{
    /// <summary>
    /// Leader approval after a matching mismatch: a leader's scanned user ID stores the NG row and
    /// reopens matching with the label kept.
    /// </summary>
    public partial class Form_LeaderScan : Form
    {
        //===SCAN
        public static Form_LeaderScan _Form_LeaderScanInstance;
        private BtScanLib btScanLib;
        private string point;
        //=================================================================

        public Form_LeaderScan(string LabelBarcode, string KanbanBarcode, string WorkingDate, string Point, string QRCode)
        {
            InitializeComponent();
            tbxWorkingDate.Text = WorkingDate;
            tbxLabelBarcode.Text = LabelBarcode;
            tbxCustomerKanban.Text = KanbanBarcode;
            tbxQRCode.Text = QRCode;
            point = Point;

            // enable scanner
            btScanLib = BtScanLib.getInstance();
            // The handler is a method of this form, so BtScanLib hands each scan over to this
            // form's thread.
            btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Debug = false;
            btScanLib.Enable();
        }

        private void Form_LeaderScan_Load(object sender, EventArgs e)
        {
            // A 240 pixel wide screen is QVGA, so the layout is scaled down to fit it.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                SCAN.resolution.ScreenSize.VGAtoQVGA(this);
            }
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            //===SCAN
            _Form_LeaderScanInstance = this;
            //===SCAN
        }

        private void btScanLib_OnScan(string result)
        {
            // Unhooked first so that a second scan during the database write or the error box is
            // not handled.
            btScanLib.OnScan -= new ScanEventHandler(btScanLib_OnScan);
            btScanLib.Disable();

            // Only a user of the user list approves; otherwise the screen waits for another scan.
            if (!Users.GetInstance().ContainsKey(result.Trim()))
            {
                Form_Error.showBox("Leader ID is not correct");
                btScanLib.OnScan += new ScanEventHandler(btScanLib_OnScan);
                btScanLib.Enable();
                return;
            }

            ModelDataTORNETIX scandata = new ModelDataTORNETIX();
            scandata.WorkDate = tbxWorkingDate.Text;
            scandata.TORNETIXLabel = tbxLabelBarcode.Text;
            scandata.CustomerKanban = tbxCustomerKanban.Text;
            scandata.CustomerLabelQRCode = tbxQRCode.Text;
            scandata.Qty = "1";
            scandata.Point = point;
            scandata.Leader = result.Trim();
            // UserID is the logged-in operator, while Leader holds the scanned ID.
            scandata.UserID = Form_Login._Form_LoginInstance.userName;
            scandata.OKNG = "NG";

            StringBuilder sql = AddAccess.Instant.getAddScanData(scandata);
            // openDB creates the file from schema.sql when it does not exist yet.
            int db = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
            SQLite.btSQLiteExecute(db, sql);

            // Matching reopens with the label kept.
            Form form;
            // Any Point other than "2" opens 3 point matching.
            if (point == "2")
            {
                form = new Form_2pointmatching(tbxLabelBarcode.Text, tbxCustomerKanban.Text);
            }
            else
            {
                form = new Form_3pointmatching(tbxLabelBarcode.Text, tbxCustomerKanban.Text);
            }
            form.Show();
            this.Close();
        }
    }
}
