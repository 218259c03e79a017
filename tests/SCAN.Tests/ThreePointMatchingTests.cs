/*
 * Drives three-point matching, opened from the menu with F2. A label, a customer kanban and a QR
 * code are scanned in that order and stored as one row. Rows()[0] joined from index 4 gives
 * TORNETIXLabel through OKNG, where Qty 1 and Point 3 are expected and Leader stays empty unless a
 * leader was asked for.
 */
using System.Text;
using System.Windows.Forms;
using SCAN.Data.DataAccess;
using SCAN.Data.DataModel;
using Xunit;

namespace SCAN.Tests
{
    public class ThreePointMatchingTests : ScreenTest
    {
        [Fact]
        public void MenuF2ThenLabelKanbanAndQrStoreAnOkRow()
        {
            Press(LoginAsAdmin(), Keys.F2);
            Assert.NotNull(Open("Form_3pointmatching"));

            Scan("AB1234CDEF");
            Scan("1234XXXXXXXX");
            Scan("A1|1234|10");

            Assert.Empty(Messages);
            Assert.Equal("AB1234CDEF,1234XXXXXXXX,A1|1234|10,1,3,,admin,OK", string.Join(",", Rows()[0], 4, 8));
        }

        [Fact]
        public void FailedInsertShowsAnError()
        {
            Press(LoginAsAdmin(), Keys.F2);
            Store(new StringBuilder("PRAGMA query_only = ON"));

            Scan("AB1234CDEF");
            Scan("1234XXXXXXXX");
            Scan("A1|1234|10");

            Assert.Equal(new[] { "Error Save Data." }, Messages);
        }

        [Fact]
        public void KanbanStoredInAnOkRowIsRefused()
        {
            Form_Menu menu = LoginAsAdmin();
            ModelDataTORNETIX stored = new ModelDataTORNETIX();
            stored.CustomerKanban = "1234XXXXXXXX";
            stored.OKNG = "OK";
            // With an OK row for this kanban already stored, the kanban scan itself is refused.
            Store(AddAccess.Instant.getAddScanData(stored));
            Press(menu, Keys.F2);

            Scan("AB1234CDEF");
            Scan("1234XXXXXXXX");

            Assert.Equal(new[] { "Duplicate Read Error." }, Messages);
        }

        [Fact]
        public void PartMismatchStoresNgWithTheLeaderAndReopensWithTheLabel()
        {
            Press(LoginAsAdmin(), Keys.F2);
            // The leader dialog takes these in turn. "nobody" is refused with one message, and
            // "admin" is accepted and stored as Leader.
            LeaderScans.Enqueue("nobody");
            LeaderScans.Enqueue("admin");

            Scan("AB1234CDEF");
            Scan("5678XXXXXXXX");

            Assert.Equal(new[] { "Leader ID is not correct" }, Messages);
            Assert.Equal("AB1234CDEF,5678XXXXXXXX,,1,3,admin,admin,NG", string.Join(",", Rows()[0], 4, 8));
            Assert.Single(Rows());
            // After the NG row the screen opens again, keeping the label and clearing the kanban
            // box.
            Form reopened = Open("Form_3pointmatching");
            Assert.Equal("AB1234CDEF", reopened.Controls["lblLabelBarcode"].Text);
            Assert.Equal("", reopened.Controls["tbxCustomerKanbanBarcode"].Text);
        }
    }
}
