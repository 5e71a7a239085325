using System;
using System.Configuration;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;

namespace Workforce.Tests.Helpers
{
    /// <summary>
    /// A one-client WebSocket server (RFC 6455, text frames to the client only) on the loopback
    /// port of the endpoint an appSetting names, standing in for the cloud event feed.
    /// </summary>
    public sealed class WebSocketFeed : IDisposable
    {
        private readonly TcpListener listener;
        private TcpClient client;
        private Stream stream;

        public WebSocketFeed(string endpointSetting)
        {
            listener = new TcpListener(IPAddress.Loopback, new Uri(ConfigurationManager.AppSettings[endpointSetting]).Port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
        }

        /// <summary>Sends a text message, first waiting for the client and answering its handshake.</summary>
        public void Send(string text)
        {
            if (stream == null) Accept();
            byte[] payload = Encoding.UTF8.GetBytes(text);
            stream.WriteByte(0x81);
            if (payload.Length < 126)
            {
                stream.WriteByte((byte)payload.Length);
            }
            else
            {
                stream.WriteByte(126);
                stream.WriteByte((byte)(payload.Length >> 8));
                stream.WriteByte((byte)payload.Length);
            }
            stream.Write(payload, 0, payload.Length);
        }

        private void Accept()
        {
            var accept = listener.AcceptTcpClientAsync();
            if (!accept.Wait(10000)) throw new TimeoutException("no client connected");
            client = accept.Result;
            stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string line, key = null;
            while (!string.IsNullOrEmpty(line = reader.ReadLine()))
            {
                if (line.StartsWith("Sec-WebSocket-Key:", StringComparison.OrdinalIgnoreCase)) key = line.Substring(18).Trim();
            }
            string accepted = Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
            byte[] response = Encoding.ASCII.GetBytes("HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\nSec-WebSocket-Accept: " + accepted + "\r\n\r\n");
            stream.Write(response, 0, response.Length);
        }

        public void Dispose()
        {
            listener.Stop();
            if (client != null) client.Close();
        }
    }
}
