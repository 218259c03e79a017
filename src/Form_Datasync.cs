/*
 * Data sync screen opened from the menu. On Load it adapts its layout and records its folder and
 * its static instance. F1–F4 and the buttons route to USB connect, settings, CSV export or the
 * menu. Export checks GetAccess for data, writes a CSV from the Schedule query, then runs the SQL
 * from AddAccess against the SQLite file named by the login form. The connect path blocks the UI
 * thread while polling, so it repaints the pressed button first. Navigation back to the menu
 * relies on the menu form's static instance.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using SCAN.lib;
using SCAN.Data.DataAccess;
using System.IO;

namespace SCAN
{
    public partial class Form_Datasync : Form
    {
        //=====SCAN
        public static Form_Datasync _FormInstanceDatasync;
        /// <summary>
        /// Folder holding the assembly's first module, with no trailing separator; set in Load and
        /// used to build the listen file path.
        /// </summary>
        private string AppPath;
        //=====================

        public Form_Datasync()
        {
            InitializeComponent();
        }

        private void Form_Datasync_Load(object sender, EventArgs e)
        {
            // A 240-pixel-wide primary screen gets the layout scaled down by VGAtoQVGA; other
            // widths keep the designer layout.
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                SCAN.resolution.ScreenSize.VGAtoQVGA(this);
            }
            // The designer sets both boxes to false, so these toggles turn them on.
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            //========SCAN
            string path = GetType().Assembly.GetModules()[0].FullyQualifiedName;
            int i = path.LastIndexOf(Path.DirectorySeparatorChar);
            // Cutting at the last separator keeps only the folder part of the module path.
            AppPath = path.Substring(0, i);
            // setButtonUI and setButtonUIReady repaint through this field, so Load must have run
            // before the connect path.
            _FormInstanceDatasync = this;
            //===================
        }

        private void btnDatasync_Click(object sender, EventArgs e)
        {
          
        }

        private void btnTankMatching_Click(object sender, EventArgs e)
        {
          
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
         
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {

        }

        //====SCAN===========================================================
        private void btnConnectPC_Click(object sender, EventArgs e)
        {
            // The pressed button turns yellow and is repainted now, because the loop below sleeps
            // on the UI thread and no paint messages run until it ends.
            setButtonUI(sender);

            BtCommLib.openUsb();
            // Polls the USB status once a second, at most ten times, and once more after the last wait.
            int timeout = 10;
            while (BtCommLib.checkUsbStatus() != 1)
            {
                timeout--;
                System.Threading.Thread.Sleep(1000);
                if (timeout == 0) break;
            }
            // The status is read once more after the loop, so a cradle attached during the last
            // wait still counts.
            if (BtCommLib.checkUsbStatus() != 1)
            {
                MessageBox.Show("Please attach it on the cradle.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                btnConnectPC.BackColor = Color.Silver;
                return;
            }

            setButtonUIReady(sender);
            // Listening starts only after the USB status reads 1; the file path is AppPath joined
            // with a backslash.
            BtCommLib.listen(AppPath + "\\KPListen.txt");
        }

        private void setButtonUI(object sender)
        {
            btnConnectPC.BackColor = Color.Silver;
            if (sender is Button)
            {
                Button buffer_button = sender as Button;
                buffer_button.BackColor = Color.Yellow;
            }
            _FormInstanceDatasync.Update();
        }

        private void setButtonUIReady(object sender)
        {
            btnConnectPC.BackColor = Color.Silver;
            if (sender is Button)
            {
                Button buffer_button = sender as Button;
                buffer_button.BackColor = Color.SteelBlue;
            }
            _FormInstanceDatasync.Update();
        }
        //============================================================================

        private void btnMainMenu_Click(object sender, EventArgs e)
        {
            // The menu is shown through the static instance it stored when it loaded; this form is
            // closed, not hidden.
            Form_Menu._Form_MenuInstance.Show();
            this.Close();
        }


        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // A value that converts to zero stops here with a message, so nothing is written
                // or deleted.
                if (Convert.ToInt32(GetAccess.Instant.getreport()) == 0)
                {
                    MessageBox.Show("Data not found");
                }
                else
                {

                    // The directory is joined to the file name with no separator added, so it
                    // needs a trailing one.
                    String buffer_dir = Form_Login._Form_LoginInstance.CSV_EXPORT_DIR;
                    // The CSV is written before the delete SQL runs, so an exception while writing
                    // skips the delete and the rows stay in the database.
                    outputCSVFile(buffer_dir);
                    StringBuilder sb = AddAccess.Instant.getDeleteafterExport();
                    int db_handle_export = SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE);
                    Bt.FileLib.SQLite.btSQLiteExecute(db_handle_export, sb);

                    MessageBox.Show("Export Success.");
                }

            }
            catch (Exception e2)
            {
                // Any exception in the export path only shows its message, and the success message
                // is not shown.
                MessageBox.Show(e2.Message);
            }


        }

        private void outputCSVFile(String buffer_dir)
        {
            List<string[]> query_results = new List<string[]>(); //export result

            String sql = Schedule.getSuccessWorkbookSql();
            // Rows are filled into query_results by reference; with zero rows no file is created.
            SqliteDb.query(sql, ref query_results);

            if (query_results.Count > 0)
            {

                // Minute, second and millisecond are joined as plain unpadded numbers: minute 7,
                // second 9, millisecond 42 give _7942. AppendText adds to an existing file of the
                // same name instead of replacing it.
                using (StreamWriter outputFile = File.AppendText(buffer_dir
                    + "ResultData_" + System.DateTime.Now.ToString("dd-M-yyyy")
                    + "_" + (DateTime.Now.Minute) + (DateTime.Now.Second)
                    + (DateTime.Now.Millisecond) + ".csv"))
                {
                    outputFile.WriteLine(Schedule.getCsvHeaderColumnName(","));
                    int rowIndex = 0;
                    foreach (String[] result in query_results)
                    {
                        // Each line starts with a 1-based row number ahead of the query columns,
                        // and every field is written in double quotes, with its own quotes doubled.
                        String[] buffer_data = new String[result.Length + 1];
                        buffer_data[0] = (++rowIndex).ToString();
                        Array.Copy(result, 0, buffer_data, 1, result.Length);

                        bool linestart = true;
                        foreach (String temp in buffer_data)
                        {
                            // A field He said "hi" is written as "He said ""hi""", and only the
                            // first field of a line has no leading comma.
                            outputFile.Write(String.Format("{0}\"{1}\"", linestart ? "" : ",", temp.Replace("\"", "\"\"")));
                            linestart = false;
                        }
                        outputFile.WriteLine("");
                    }

                }
            }
        }


        /// <summary>
        /// The key name is matched as text; F1 calls the connect handler directly, so it runs even
        /// though the designer hides and disables that button.
        /// </summary>
        private void Form_Datasync_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    btnConnectPC_Click(sender, e);
                    break;
                case "F2":
                    btnSetting_Click_1(sender, e);
                    break;
                case "F3":
                    btnExport_Click(sender, e);
                    break;
                case "F4":
                    btnMainMenu_Click(sender, e);
                    break;
                default:
                    break;
            }
        }


        //===SettingForm
        private void btnSetting_Click_1(object sender, EventArgs e)
        {
            // This form is hidden rather than closed, so it stays alive behind the settings form.
            Form form = new Form_Setting();
            form.Show();
            this.Hide();
        }
    }
}
