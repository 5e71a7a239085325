using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Workforce.Tests.Helpers
{
    /// <summary>
    /// Accepts one SMTP conversation on loopback and keeps the message data it was sent.
    /// </summary>
    public sealed class SmtpSink
    {
        private readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        public readonly Task<string> Message;

        public SmtpSink()
        {
            listener.Start();
            Message = Task.Run(() => Receive());
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        private string Receive()
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                var data = new StringBuilder();
                writer.WriteLine("220 localhost");
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string command = line.ToUpperInvariant();
                    if (command.StartsWith("EHLO") || command.StartsWith("HELO")) writer.WriteLine("250 localhost");
                    else if (command.StartsWith("DATA"))
                    {
                        writer.WriteLine("354 go ahead");
                        while ((line = reader.ReadLine()) != null && line != ".") data.AppendLine(line);
                        writer.WriteLine("250 queued");
                    }
                    else if (command.StartsWith("QUIT")) { writer.WriteLine("221 bye"); break; }
                    else writer.WriteLine("250 ok");
                }
                listener.Stop();
                return data.ToString();
            }
        }
    }
}
