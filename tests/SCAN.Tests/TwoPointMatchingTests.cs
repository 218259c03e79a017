/*
 * Drives two-point matching, opened from the menu with F1. Each pair of scans is compared and
 * stored as an OK or NG row, and the result is written to the PLC as a command naming EM plus the
 * Setting row's DM, so "100" gives EM100. The loopback listener from PointSettingAtPlc plays the
 * PLC.
 */
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SCAN.Tests
{
    public class TwoPointMatchingTests : ScreenTest
    {
        [Fact]
        public void EqualPairIsOkAndUnequalPairIsNgOnThePlcAndInTheRows()
        {
            Form_Menu menu = LoginAsAdmin();
            TcpListener plc = PointSettingAtPlc("100");
            Press(menu, Keys.F1);

            // Scans one and two are an equal pair; scans three and four are an unequal one.
            Scan("ABCDEFG 1234567");
            Scan("ABCDEFG 1234567");
            Scan("ABCDEFG 1234567");
            Scan("ABCDEFG 7654321");

            TcpClient line = plc.AcceptTcpClient();
            line.ReceiveTimeout = 5000;
            byte[] sent = new byte[64];
            // TCP may split the data, so reading loops until both 16-character commands, 32 bytes
            // in all, have arrived. The 5000 ms ReceiveTimeout keeps a missing write from hanging
            // the test.
            int length = 0;
            while (length < 32) length += line.GetStream().Read(sent, length, sent.Length - length);
            Assert.Equal("WR EM100.H 4F4B\rWR EM100.H 4E47\r", Encoding.ASCII.GetString(sent, 0, length));
            plc.Stop();

            Assert.Equal(new[] { "ABCDEFG 1234567", "ABCDEFG 1234567", "admin", "OK" }, Columns(Rows()[0]));
            Assert.Equal(new[] { "ABCDEFG 1234567", "ABCDEFG 7654321", "admin", "NG" }, Columns(Rows()[1]));
            Assert.Equal(2, Rows().Count);
        }

        [Fact]
        public void WrongFormatOpensFormError()
        {
            Form_Menu menu = LoginAsAdmin();
            TcpListener plc = PointSettingAtPlc("100");
            Press(menu, Keys.F1);

            // "ABC" is refused as malformed, with one message and no row.
            Scan("ABC");

            Assert.Equal(new[] { "Scan format is not correct" }, Messages);
            Assert.Empty(Rows());
            plc.Stop();
        }

        [Fact]
        public void BarcodeConstructorComparesTheFullFirstLabel()
        {
            LoginAsAdmin();
            TcpListener plc = PointSettingAtPlc("100");
            // The screen opens with the first label already given, so a single scan completes the
            // pair.
            new Form_2pointmatching("ABCDEFG 1234567", "").Show();

            Scan("ABCDEFG 1234567");

            TcpClient line = plc.AcceptTcpClient();
            line.ReceiveTimeout = 5000;
            byte[] sent = new byte[16];
            Assert.Equal("WR EM100.H 4F4B\r", Encoding.ASCII.GetString(sent, 0, line.GetStream().Read(sent, 0, sent.Length)));
            plc.Stop();
            Assert.Equal(new[] { "ABCDEFG 1234567", "ABCDEFG 1234567", "admin", "OK" }, Columns(Rows()[0]));
        }

        [Fact]
        public void FailedInsertShowsAnError()
        {
            Form_Menu menu = LoginAsAdmin();
            TcpListener plc = PointSettingAtPlc("100");
            Press(menu, Keys.F1);
            // As in three-point matching, the shared connection becomes read-only, so storing the
            // equal pair fails.
            Store(new StringBuilder("PRAGMA query_only = ON"));

            Scan("ABCDEFG 1234567");
            Scan("ABCDEFG 1234567");

            Assert.Equal(new[] { "Error Save Data." }, Messages);
            plc.Stop();
        }

        /// <summary>
        /// Rows() rows carry no No column, so these indices are one lower than the same columns in
        /// the CSV.
        /// </summary>
        private static string[] Columns(string[] row)
        {
            // PRILATOR, ANINew, UserID, OKNG of Schedule's columns
            return new[] { row[2], row[3], row[10], row[11] };
        }
    }
}
