/*
 * Drives the data-sync screen, reached from the menu with F3, and the setting screen it opens with
 * F2. F4 on the setting screen checks the six host fields, trims them and saves them to the
 * Setting row before it connects. F3 on the sync screen exports every stored row to a CSV file and
 * empties the table. F1 listens for a PC and logs to KPListen.txt.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using SCAN.Data.DataAccess;
using SCAN.Data.DataModel;
using Xunit;

namespace SCAN.Tests
{
    public class DataSyncTests : ScreenTest
    {
        /// <summary>
        /// Login starts each test on a new database file, so every test begins with no stored rows
        /// and an empty Setting row.
        /// </summary>
        private Form OpenDataSync()
        {
            Press(LoginAsAdmin(), Keys.F3);
            return Open("Form_Datasync");
        }

        [Fact]
        public void SettingF4SavesTheFieldsAndConnects()
        {
            Press(OpenDataSync(), Keys.F2);
            Form setting = Open("Form_Setting");
            // Port 0 lets the system pick a free port, which the next line reads back, so the
            // screen's connect attempt reaches a live listener.
            TcpListener plc = new TcpListener(IPAddress.Loopback, 0);
            plc.Start();
            string port = ((IPEndPoint)plc.LocalEndpoint).Port.ToString();
            string[] fields = { "127", "0", "0", "1", port, "100" };
            string[] boxes = { "tbxHostIP1", "tbxHostIP2", "tbxHostIP3", "tbxHostIP4", "tbxPort", "tbxDM" };
            for (int i = 0; i < boxes.Length; i++) setting.Controls[boxes[i]].Text = fields[i];

            Press(setting, Keys.F4);
            // The listener stays up until F4 has run its connect attempt.
            plc.Stop();

            Assert.Equal("Connecting", setting.Controls["lblStatus"].Text);
            HostModel host = GetAccess.Instant.getHost();
            Assert.Equal(fields, new[] { host.HostIP1, host.HostIP2, host.HostIP3, host.HostIP4, host.Port, host.Dm });
        }

        [Fact]
        public void SettingF4WithAnEmptyIpBoxSavesNothing()
        {
            Press(OpenDataSync(), Keys.F2);
            Form setting = Open("Form_Setting");
            // Only the second octet and the port are filled. The three empty octet boxes must stop
            // the save with one message, so the Port read back is still "", as in a fresh
            // database.
            setting.Controls["tbxHostIP2"].Text = "0";
            setting.Controls["tbxPort"].Text = "8501";

            Press(setting, Keys.F4);

            Assert.Equal(new[] { "please input ip" }, Messages);
            Assert.Equal("", GetAccess.Instant.getHost().Port);
        }

        [Fact]
        public void SettingF4RefusesAnOctetOrPortOutOfRangeAndSavesTrimmedFields()
        {
            Press(OpenDataSync(), Keys.F2);
            Form setting = Open("Form_Setting");
            string[] fields = { "300", "0", "0", "1", "8501", " 100" };
            string[] boxes = { "tbxHostIP1", "tbxHostIP2", "tbxHostIP3", "tbxHostIP4", "tbxPort", "tbxDM" };
            for (int i = 0; i < boxes.Length; i++) setting.Controls[boxes[i]].Text = fields[i];

            // On the first F4, octet 300 is above 255. On the second, " 127" passes once trimmed
            // but port 70000 is above 65535. Neither press saves anything.
            Press(setting, Keys.F4);
            setting.Controls["tbxHostIP1"].Text = " 127";
            setting.Controls["tbxPort"].Text = "70000";
            Press(setting, Keys.F4);
            Assert.Equal(new[] { "please input ip 0-255", "please input port 0-65535" }, Messages);
            Assert.Equal("", GetAccess.Instant.getHost().Port);

            setting.Controls["tbxPort"].Text = "8501";
            // With port 8501 every field is in range, and " 127" and " 100" come back trimmed as
            // "127" and "100".
            Press(setting, Keys.F4);
            HostModel host = GetAccess.Instant.getHost();
            Assert.Equal(new[] { "127", "8501", "100" }, new[] { host.HostIP1, host.Port, host.Dm });
        }

        [Fact]
        public void ExportWritesEveryRowToCsvAndDeletesThem()
        {
            Form datasync = OpenDataSync();
            ModelDataKTX twoPoint = new ModelDataKTX();
            twoPoint.WorkDate = "14/12/2026";
            twoPoint.PRILATOR = "ABCDEFG 1234567";
            twoPoint.OKNG = "OK";
            ModelDataTORNETIX threePoint = new ModelDataTORNETIX();
            threePoint.CustomerKanban = "1234XXXXXXXX";
            threePoint.OKNG = "NG";
            Store(AddAccess.Instant.getAddScanData(twoPoint));
            Store(AddAccess.Instant.getAddScanData(threePoint));
            // The configured directory is written with backslashes, and swapping them for '/' lets
            // it be used on this machine. Older ResultData files are removed first, so Single
            // finds only this export.
            string dir = Form_Login._Form_LoginInstance.CSV_EXPORT_DIR.Replace('\\', '/');
            foreach (string old in Directory.GetFiles(dir, "ResultData_*.csv")) File.Delete(old);

            Press(datasync, Keys.F3);

            Assert.Equal(new[] { "Export Success." }, Messages);
            string csv = Directory.GetFiles(dir, "ResultData_*.csv").Single();
            string[] lines = File.ReadAllLines(csv);
            File.Delete(csv);
            // The header comes first, then one line per row, numbered from 1 in No. Each value is
            // quoted, and empty columns appear as "".
            Assert.Equal(new[] {
                "No,WorkDate,WorkTime,PRILATOR,ANINew,TORNETIXLabel,CustomerKanban,CustomerLabelQRCode,Qty,Point,Leader,UserID,OKNG",
                "\"1\",\"14/12/2026\",\"\",\"ABCDEFG 1234567\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"\",\"OK\"",
                "\"2\",\"\",\"\",\"\",\"\",\"\",\"1234XXXXXXXX\",\"\",\"\",\"\",\"\",\"\",\"NG\"" }, lines);
            Assert.Empty(Rows());

            // The table is now empty, so a second export finds nothing and adds a second message.
            Press(datasync, Keys.F3);
            Assert.Equal("Data not found", Messages[1]);
        }

        [Fact]
        public void ConnectWithPcLogsToKPListenBesideTheProgram()
        {
            // The log is KPListen.txt in the program assembly's folder. Deleting it first means
            // any "listen" text read back comes from this F1. The stub listen returns 0, so no
            // message is expected.
            string log = Path.Combine(Path.GetDirectoryName(typeof(Form_Datasync).Assembly.Location), "KPListen.txt");
            File.Delete(log);

            Press(OpenDataSync(), Keys.F1);

            Assert.Empty(Messages);
            Assert.Contains("listen", File.ReadAllText(log));
        }
    }
}
