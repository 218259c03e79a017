/*
 * Checks that getDuplicate returns, as text, how many rows hold OKNG "OK" for exactly the kanban
 * asked for.
 */
using SCAN.Data.DataAccess;
using SCAN.Data.DataModel;
using Xunit;

namespace SCAN.Tests
{
    public class DataLayerTests : ScreenTest
    {
        [Fact]
        public void DuplicateCountsOnlyOkRowsOfThatKanban()
        {
            LoginAsAdmin();
            string[] kanbans = { "1111XXXXXXXX", "2222XXXXXXXX", "1111XXXXXXXX" };
            // Kanban 1111XXXXXXXX has one OK and one NG row, so its count is "1"; 2222XXXXXXXX has
            // only an NG row, so it gets "0".
            string[] results = { "OK", "NG", "NG" };
            for (int i = 0; i < kanbans.Length; i++)
            {
                ModelDataTORNETIX row = new ModelDataTORNETIX();
                row.CustomerKanban = kanbans[i];
                row.OKNG = results[i];
                Store(AddAccess.Instant.getAddScanData(row));
            }

            Assert.Equal("1", GetAccess.Instant.getDuplicate("1111XXXXXXXX"));
            Assert.Equal("0", GetAccess.Instant.getDuplicate("2222XXXXXXXX"));
            // A kanban made of quotes must match no row, not every row.
            Assert.Equal("0", GetAccess.Instant.getDuplicate("' or ''='"));
        }
    }
}
