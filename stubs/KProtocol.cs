// Stand-in for the handheld terminal's link protocol to a PC (Bt.CommLib.KProtocol), a device
// this machine lacks. No PC is here: listen only logs, and file transfers copy between two paths
// on this machine. 0 means success.
using System;
using System.IO;
using System.Text;

namespace Bt.CommLib
{
    public class KProtocol
    {
        public static int btCommListen(uint timeout, int commIf, StringBuilder logFile)
        {
            File.AppendAllText(logFile.ToString(), DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "| listen: no PC on this machine\r\n");
            return 0;
        }

        public static int btCommConnect(uint timeout, int commIf)
        {
            return 0;
        }

        public static int btCommDisconnect(uint timeout, int commIf)
        {
            return 0;
        }

        public static int btCommPutFile(StringBuilder local, StringBuilder remote, bool overWrite, bool createFolder, uint timeout, int commIf)
        {
            if (createFolder) Directory.CreateDirectory(Path.GetDirectoryName(remote.ToString()));
            File.Copy(local.ToString(), remote.ToString(), overWrite);
            return 0;
        }

        public static int btCommGetFile(StringBuilder remote, StringBuilder local, uint timeout, int commIf)
        {
            File.Copy(remote.ToString(), local.ToString(), true);
            return 0;
        }
    }
}
