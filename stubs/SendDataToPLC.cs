// Stand-in for the sendDatatoPLC library, which cannot be had here: it connects over TCP, sends the
// data and returns what the other end answers.
using System;
using System.Net.Sockets;
using System.Text;

namespace sendDatatoPLC
{
    public class SendDataToPLC
    {
        public string TestMessage(string ip, string port, string dm, string data)
        {
            using (TcpClient client = new TcpClient(ip, Convert.ToInt32(port)))
            {
                NetworkStream stream = client.GetStream();
                byte[] sendBytes = Encoding.ASCII.GetBytes(data);
                stream.Write(sendBytes, 0, sendBytes.Length);
                byte[] answer = new byte[1024];
                int length = stream.Read(answer, 0, answer.Length);
                return Encoding.ASCII.GetString(answer, 0, length);
            }
        }
    }
}
