using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Bt.FileLib;
using Bt.ScanLib;
using SCAN;
using SCAN.Data.DataAccess;
using SCAN.Data.DataModel;
using SCAN.lib;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SCAN.Tests
{
    /// <summary>
    /// Runs the screens on the test's thread. A timer answers each modal dialog from inside its
    /// own message loop and keeps what it said; while Form_LeaderScan is the only dialog up, the
    /// next of LeaderScans is scanned into it.
    /// </summary>
    public abstract class ScreenTest : IDisposable
    {
        protected readonly List<string> Messages = new List<string>();
        protected readonly Queue<string> LeaderScans = new Queue<string>();
        private readonly Timer answerer = new Timer();

        protected ScreenTest()
        {
            answerer.Interval = 50;
            answerer.Tick += delegate { AnswerDialogs(); };
            answerer.Start();
        }

        private void AnswerDialogs()
        {
            List<Form> dialogs = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
            if (dialogs.Count == 1 && dialogs[0] is Form_LeaderScan && LeaderScans.Count > 0)
            {
                // After this tick: a dialog that the scan opens must not run inside it.
                dialogs[0].BeginInvoke(new Action<string>(Scanner.Deliver), LeaderScans.Dequeue());
                return;
            }
            foreach (Form dialog in dialogs.Where(f => !(f is Form_LeaderScan)))
            {
                Control label = dialog.Controls["lblMessage"];
                FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Messages.Add(label != null ? label.Text : (string)text.GetValue(dialog));
                Button ok = dialog.Controls["btnOK"] as Button;
                if (ok != null) ok.PerformClick(); else dialog.Close();
            }
        }

        public void Dispose()
        {
            answerer.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            typeof(BtScanLib).GetField("OnScan", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(BtScanLib.getInstance(), null);
        }

        /// <summary>
        /// Starts the program's login screen on a fresh database file and logs in.
        /// </summary>
        protected Form_Login Login(string user, string password)
        {
            Form_Login login = new Form_Login();
            login.Show();
            login.DB_FILE = Path.Combine(Path.GetTempPath(), "SCAN-" + Guid.NewGuid() + ".db");
            login.Controls["tbxUserID"].Text = user;
            login.Controls["tbxPassword"].Text = password;
            Press(login, Keys.F1);
            return login;
        }

        protected Form_Menu LoginAsAdmin()
        {
            Login("admin", "admin");
            return Form_Menu._Form_MenuInstance;
        }

        /// <summary>
        /// The key reaches the screen as it does on the terminal: through the form's KeyDown.
        /// </summary>
        protected static void Press(Form form, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(key) });
            Application.DoEvents();
        }

        protected static void Scan(string data)
        {
            Scanner.Deliver(data);
            Application.DoEvents();
        }

        protected static Form Open(string name)
        {
            return Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Name == name && f.Visible);
        }

        protected static List<string[]> Rows()
        {
            List<string[]> rows = new List<string[]>();
            SqliteDb.query(Schedule.getSuccessWorkbookSql(), ref rows);
            return rows;
        }

        protected static void Store(StringBuilder sql)
        {
            SQLite.btSQLiteExecute(SqliteDb.openDB(Form_Login._Form_LoginInstance.DB_FILE), sql);
        }

        /// <summary>
        /// A listener on this machine stands in for the PLC; the Setting row points at it.
        /// </summary>
        protected static TcpListener PointSettingAtPlc(string dm)
        {
            TcpListener plc = new TcpListener(IPAddress.Loopback, 0);
            plc.Start();
            HostModel host = new HostModel();
            host.HostIP1 = "127"; host.HostIP2 = "0"; host.HostIP3 = "0"; host.HostIP4 = "1";
            host.Port = ((IPEndPoint)plc.LocalEndpoint).Port.ToString();
            host.Dm = dm;
            Store(UpdateAccess.Instant.getUpdateSetting(host));
            return plc;
        }
    }
}
