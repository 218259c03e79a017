/*
 * Appends timestamped lines to log.txt beside the program's module through one shared instance.
 * Each file-writing call opens, writes and closes the file, and every failure is swallowed.
 */
using System;
using System.IO;
using System.Reflection;

namespace SCAN.lib
{
    public class LogWriter
    {

        private static LogWriter logWriter = null;
        public static bool Disable = false;

        /// <summary>
        /// Creates the instance on first use; later calls return the same object.
        /// </summary>
        public static LogWriter getInstance()
        {
            if (logWriter == null) logWriter = new LogWriter();
            return logWriter;
        }

        private string m_exePath = string.Empty;
        private LogWriter()
        {
            // Directory of the assembly's first module, so the log sits next to the executable.
            m_exePath = Path.GetDirectoryName(this.GetType().Assembly.GetModules()[0].FullyQualifiedName);
            
        }

        public void Log(string logMessage)
        {
            try
            {
                using (StreamWriter w = File.AppendText(m_exePath + "\\log.txt"))
                {
                    Log(logMessage, w);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception e) { }
        }

        public void Log(string[] arry)
        {
            try
            {
                using (StreamWriter w = File.AppendText(m_exePath + "\\log.txt"))
                {
                    string txt_arry = "[";
                    bool isFirst = true;
                    foreach (string item in arry)
                    {
                        // Each item is quoted and followed by a newline, with a comma before every
                        // item but the first; {"a","b"} gives ["a"\n,"b"\n].
                        txt_arry += string.Format("{0}\"{1}\"\n", (isFirst) ? "" : ",", item);
                        isFirst = false;
                    }
                    txt_arry += "]";
                    Log(txt_arry, w);
                    w.Flush();
                    w.Close();
                }
            }
            catch (Exception e) { }
        }

        public void Log(string logMessage, TextWriter txtWriter)
        {
            // The flag is checked only here, so with Disable set the file overloads still open the
            // file but write nothing.
            if (Disable) { return; }
            try
            {
                // Each entry is the local time as year-month-day hours:minutes:seconds, then a bar
                // and the message.
                txtWriter.WriteLine("{0}| {1}",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), logMessage);
            }
            catch (Exception e) { }
        }

    }
}
