// Stand-in for the handheld terminal's barcode scanner, a device this machine lacks. Each line of
// the program's standard input is one scan; Deliver lets a test scan.
using System;
using System.Threading;

namespace Bt.ScanLib
{
    public class Scanner
    {
        public static event Action<string> Read;
        private static Thread reader = null;

        /// <summary>
        /// Starts reading standard input, once.
        /// </summary>
        public static void Start()
        {
            if (reader != null) return;
            reader = new Thread(delegate()
            {
                string line;
                while ((line = Console.In.ReadLine()) != null) Deliver(line);
            });
            reader.IsBackground = true;
            reader.Start();
        }

        public static void Deliver(string data)
        {
            Action<string> handler = Read;
            if (handler != null) handler(data);
        }
    }
}
