/*
 * Checks two helpers. BtScanLib passes scans to its OnScan handlers only between Enable and
 * Disable. ScreenSize.VGAtoQVGA halves each control's bounds and font exactly once, nested
 * controls included.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bt.ScanLib;
using SCAN.lib;
using SCAN.resolution;
using Xunit;

namespace SCAN.Tests
{
    public class LibTests : ScreenTest
    {
        [Fact]
        public void ScanReachesTheHandlerOnlyWhileEnabled()
        {
            List<string> scans = new List<string>();
            BtScanLib scanner = BtScanLib.getInstance();
            scanner.OnScan += new ScanEventHandler(scans.Add);

            scanner.Enable();
            // Scanner.Deliver stands for a scan without standard input. "second" arrives after
            // Disable and must not reach the handler.
            Scanner.Deliver("first");
            scanner.Disable();
            Scanner.Deliver("second");

            Assert.Equal(new[] { "first" }, scans);
        }

        [Fact]
        public void VGAtoQVGAHalvesEveryControlOnce()
        {
            Form_Setting setting = new Form_Setting();
            Panel panel = new Panel();
            panel.Bounds = new Rectangle(20, 40, 200, 100);
            Label nested = new Label();
            // The nested label sits at (10, 20) and is 60 by 30. Halved once it becomes (5, 10,
            // 30, 15); halved twice it would be (2, 5, 15, 7).
            nested.Bounds = new Rectangle(10, 20, 60, 30);
            panel.Controls.Add(nested);
            setting.Controls.Add(panel);
            float nestedFont = nested.Font.Size;

            ScreenSize.VGAtoQVGA(setting);

            Control connect = setting.Controls["btnConnect"];
            Assert.Equal(new Rectangle(132, 241, 97, 24), connect.Bounds);
            Assert.Equal(9F, connect.Font.Size);
            Assert.Equal(new Rectangle(5, 10, 30, 15), nested.Bounds);
            Assert.Equal(nestedFont / 2, nested.Font.Size);
            setting.Dispose();
        }
    }
}
