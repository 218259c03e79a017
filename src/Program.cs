using System;
using System.Windows.Forms;

namespace SCAN
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Form_Login is the first form; the application ends when it closes.
            Application.Run(new Form_Login());
        }
    }
}
