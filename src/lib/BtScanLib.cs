using System;
using System.Windows.Forms;
using Bt.ScanLib;

namespace SCAN.lib
{
    public delegate void ScanEventHandler(string result);

    /// <summary>
    /// The program's one scanner. While enabled, each scan raises OnScan with the scanned text on
    /// the thread of the screen that listens; while disabled, scans are dropped.
    /// </summary>
    public class BtScanLib
    {
        private static BtScanLib btScanLib = null;
        public event ScanEventHandler OnScan;
        public bool Debug = false;
        private bool enabled = false;

        public static BtScanLib getInstance()
        {
            if (btScanLib == null) btScanLib = new BtScanLib();
            return btScanLib;
        }

        private BtScanLib()
        {
            Scanner.Read += new Action<string>(Scanner_Read);
            Scanner.Start();
        }

        public void Enable()
        {
            enabled = true;
        }

        public void Disable()
        {
            enabled = false;
        }

        private void Scanner_Read(string data)
        {
            ScanEventHandler handler = OnScan;
            // Scans from standard input arrive on the reader's thread and go on to the screen's.
            Control screen = handler == null ? null : handler.Target as Control;
            if (screen != null && screen.InvokeRequired)
            {
                screen.BeginInvoke(new ScanEventHandler(Scanner_Read), new object[] { data });
                return;
            }
            if (!enabled || handler == null) return;
            if (Debug) LogWriter.getInstance().Log(data);
            handler(data);
        }
    }
}
