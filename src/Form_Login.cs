/*
 * Checks a typed user ID and password against the Users table. On success it records the user,
 * sets the matching date to today and opens the menu. Its Load handler sets the database and
 * export paths that other classes read through _Form_LoginInstance.
 */
using System;
using System.IO;
using System.Windows.Forms;
using SCAN.Data.DataAccess;

namespace SCAN
{
    public partial class Form_Login : Form
    {
        //===SCAN
        public static Form_Login _Form_LoginInstance;
        public string userName = string.Empty;
        /// <summary>
        /// SqliteDb.query opens this file, so no database read can run before Load.
        /// </summary>
        public string DB_FILE;
        public string CSV_EXPORT_DIR;
        //=================================================================

        public Form_Login()
        {
            InitializeComponent();
        }

        private void Form_Login_Load(object sender, EventArgs e)
        {
            if (Screen.PrimaryScreen.Bounds.Width == 240)
            {
                SCAN.resolution.ScreenSize.VGAtoQVGA(this);
            }
            this.MaximizeBox = !this.MaximizeBox;
            this.MinimizeBox = !this.MinimizeBox;

            //===SCAN
            // The database and the exported CSV files sit beside the program.
            string AppPath = Path.GetDirectoryName(GetType().Assembly.GetModules()[0].FullyQualifiedName);
            DB_FILE = AppPath + "\\SCAN.db";
            CSV_EXPORT_DIR = AppPath + "\\";
            _Form_LoginInstance = this;
            //===SCAN
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (tbxUserID.Text.Trim() == String.Empty)
            {
                MessageBox.Show("please input user id");
                return;
            }

            // The users are reloaded on each attempt, so changes to the Users table take effect
            // without a restart.
            GetAccess.Instant.getUsers();
            Users.User user;
            // The ID is trimmed but the password is compared as typed, case and spaces included.
            if (!Users.GetInstance().TryGetValue(tbxUserID.Text.Trim(), out user) || user.Password != tbxPassword.Text)
            {
                MessageBox.Show("user id or password is not correct");
                return;
            }

            // userName becomes the UserID of every row stored after this point.
            userName = user.Uid;
            myGlobals.matchingDate = DateTime.Today;
            Form f = new Form_Menu();
            f.Show();
            // Only hidden: the program ends when this form closes.
            this.Hide();
        }

        private void Form_Login_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set, so F1 reaches this handler whichever box has focus.
            switch (e.KeyCode.ToString())
            {
                case "F1":
                    btnLogin_Click(sender, e);
                    break;
                default:
                    break;
            }
        }
    }
}
