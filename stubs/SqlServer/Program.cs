// Stands in for SQL Server: listens on 127.0.0.1, speaks enough TDS for System.Data.SqlClient
// (prelogin, login, SQL batches, sp_executesql, transaction requests) and runs the SQL on SQLite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    public static class Program
    {
        /// <summary>mono SqlServer.exe --port 14330 --data folder</summary>
        public static void Main(string[] args)
        {
            int port = 14330;
            string data = "sqlserver-data";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
                else if (args[i] == "--data") data = args[i + 1];
            }
            Server server = Server.Start(port, data);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + server.Port + ", catalogs in " + Path.GetFullPath(data));
            Thread.Sleep(Timeout.Infinite);
        }
    }

    /// <summary>The listener; each client connection gets its own session on its own thread.</summary>
    public sealed class Server
    {
        readonly TcpListener listener;
        readonly string folder;

        Server(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>Starts listening on 127.0.0.1:port (0 picks a free port), one SQLite file per catalog in dataFolder.</summary>
        public static Server Start(int port, string dataFolder) => new Server(port, dataFolder);

        void Accept()
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => new Session(client, new Engine(folder)).Run()) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>One client connection: reads TDS messages and answers each with a token stream.</summary>
    sealed class Session
    {
        readonly TcpClient client;
        readonly Stream stream;
        readonly Engine engine;
        string loginDatabase = "master";
        long transaction;
        int packetId;

        public Session(TcpClient client, Engine engine)
        {
            this.client = client;
            this.engine = engine;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                int type, status;
                for (byte[] message; (message = Read(out type, out status)) != null;)
                {
                    var w = new TdsWriter();
                    try
                    {
                        if ((status & 0x18) != 0 && type != 0x10) Reset((status & 0x08) != 0);
                        Handle(type, message, w);
                    }
                    catch (Exception e) when (!(e is IOException))
                    {
                        w = new TdsWriter();
                        w.Message(0xAA, 50000, 16, "The SQL Server stand-in failed: " + e.Message);
                        w.Done(0xFD, 2, 0, 0);
                    }
                    Send(w.ToArray());
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                engine.Dispose();
                client.Close();
            }
        }

        void Handle(int type, byte[] message, TdsWriter w)
        {
            switch (type)
            {
                case 0x12: Prelogin(w); break;
                case 0x10: Login(message, w); break;
                case 0x01: Batch(message, w); break;
                case 0x03: Rpc(message, w); break;
                case 0x0E: TransactionRequest(message, w); break;
                case 0x06: w.Done(0xFD, 0x20, 0, 0); break;
                default:
                    w.Message(0xAA, 50000, 16, "The SQL Server stand-in does not handle TDS message type " + type + ".");
                    w.Done(0xFD, 2, 0, 0);
                    break;
            }
        }

        byte[] Read(out int type, out int status)
        {
            var body = new MemoryStream();
            type = status = 0;
            while (true)
            {
                byte[] header = ReadExactly(8);
                if (header == null) return null;
                type = header[0];
                status |= header[1];
                byte[] part = ReadExactly((header[2] << 8 | header[3]) - 8);
                if (part == null) return null;
                body.Write(part, 0, part.Length);
                if ((header[1] & 1) != 0) return body.ToArray();
            }
        }

        byte[] ReadExactly(int n)
        {
            var buffer = new byte[n];
            for (int got = 0, r; got < n; got += r)
                if ((r = stream.Read(buffer, got, n - got)) == 0) return null;
            return buffer;
        }

        /// <summary>Sends a tabular result in packets of at most 4096 bytes.</summary>
        void Send(byte[] data)
        {
            const int max = 4096 - 8;
            int offset = 0;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                bool last = offset + n == data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = (byte)++packetId;
                Array.Copy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
        }

        void Prelogin(TdsWriter w)
        {
            // Options VERSION, ENCRYPTION (ENCRYPT_NOT_SUP: no TLS), MARS (off); then the terminator.
            byte[] options = { 0, 0, 16, 0, 6, 1, 0, 22, 0, 1, 4, 0, 23, 0, 1, 0xFF };
            w.Bytes(options);
            w.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0, 2, 0 });
        }

        void Login(byte[] m, TdsWriter w)
        {
            int at = BitConverter.ToUInt16(m, 68), chars = BitConverter.ToUInt16(m, 70);
            string database = chars == 0 ? "master" : Encoding.Unicode.GetString(m, at, chars * 2);
            try { engine.Use(database); }
            catch (SqlError)
            {
                w.Message(0xAA, 4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                w.Done(0xFD, 2, 0, 0);
                return;
            }
            loginDatabase = engine.Database;
            w.EnvChange(1, engine.Database, "master");
            w.EnvChange(7, SqlType.Collation, new byte[0]);
            w.LoginAck();
            w.EnvChange(4, BitConverter.ToInt32(m, 8).ToString(), "4096");
            w.Done(0xFD, 0, 0, 0);
        }

        /// <summary>A pooled connection handed out again: back to the login catalog; an open transaction is
        /// rolled back unless the client keeps it (RESETCONNECTIONSKIPTRAN, as in a TransactionScope).</summary>
        void Reset(bool withTransaction)
        {
            if (withTransaction && transaction != 0) engine.Rollback();
            if (withTransaction) transaction = 0;
            if (!string.Equals(engine.Database, loginDatabase, StringComparison.OrdinalIgnoreCase)) engine.Use(loginDatabase);
        }

        void Batch(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            string sql = Encoding.Unicode.GetString(m, r.Pos, m.Length - r.Pos);
            Write(w, sql, new Dictionary<string, object>(), 0xFD);
        }

        void Rpc(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            int nameLength = r.UShort();
            string name = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "procedure id") : r.Unicode(nameLength);
            r.UShort(); // option flags
            var values = new List<KeyValuePair<string, object>>();
            try
            {
                while (r.More)
                {
                    string parameter = r.Unicode(r.Byte());
                    r.Byte(); // status flags
                    values.Add(new KeyValuePair<string, object>(parameter, r.Value()));
                }
            }
            catch (SqlError e)
            {
                w.Message(0xAA, e.Number, 16, e.Message);
                w.Done(0xFE, 2, 0xE0, 0);
                return;
            }
            // sp_executesql: statement, declarations, then the values; any other procedure is run as EXEC.
            bool executeSql = name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && values.Count > 0;
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            var names = new List<string>();
            for (int i = executeSql ? 2 : 0; i < values.Count; i++)
            {
                string key = values[i].Key.Length > 0 ? values[i].Key : "@p" + i;
                parameters[key] = values[i].Value;
                names.Add(key);
            }
            string sql = executeSql ? (string)values[0].Value : "EXEC " + name + " " + string.Join(", ", names);
            Write(w, sql, parameters, 0xFF);
            w.ReturnStatus(0);
            w.Done(0xFE, 0, 0xE0, 0);
        }

        /// <summary>Runs the statements and writes each one's result, then DONE (batch) or DONEINPROC (RPC).</summary>
        void Write(TdsWriter w, string sql, Dictionary<string, object> parameters, int doneToken)
        {
            var results = new List<Result>();
            SqlError error = null;
            try { engine.Execute(sql, parameters, results); }
            catch (SqlError e) { error = e; }
            for (int i = 0; i < results.Count; i++)
            {
                Result result = results[i];
                if (result.Database != null) w.EnvChange(1, result.Database, "");
                if (result.Names != null)
                {
                    w.Columns(result.Names, result.Types);
                    foreach (object[] row in result.Rows) w.Row(row, result.Types);
                }
                bool final = doneToken == 0xFD && error == null && i == results.Count - 1;
                w.Done(doneToken, (final ? 0 : 1) | (result.Count >= 0 ? 0x10 : 0), result.Command, Math.Max(result.Count, 0));
            }
            if (error != null)
            {
                w.Message(0xAA, error.Number, 16, error.Message);
                w.Done(doneToken, doneToken == 0xFD ? 2 : 3, 0, 0);
            }
            else if (results.Count == 0 && doneToken == 0xFD) w.Done(0xFD, 0, 0, 0);
        }

        /// <summary>Begin, commit and roll back, as SqlConnection.BeginTransaction and TransactionScope send them.</summary>
        void TransactionRequest(byte[] m, TdsWriter w)
        {
            var r = new TdsReader(m);
            r.SkipAllHeaders();
            int request = r.UShort();
            byte[] current = BitConverter.GetBytes(transaction);
            try
            {
                switch (request)
                {
                    case 5: Begin(w); break;
                    case 7: case 8:
                        r.Pos += 1 + 2 * r.Byte(); // transaction name
                        if (request == 7) engine.Commit(); else engine.Rollback();
                        transaction = 0;
                        w.EnvChange(request == 7 ? 9 : 10, new byte[0], current);
                        if (r.More && (r.Byte() & 1) != 0) Begin(w);
                        break;
                    default: throw new SqlError(50000, "The SQL Server stand-in does not handle transaction manager request " + request + ".");
                }
                w.Done(0xFD, 0, 0, 0);
            }
            catch (SqlError e)
            {
                w.Message(0xAA, e.Number, 16, e.Message);
                w.Done(0xFD, 2, 0, 0);
            }
        }

        void Begin(TdsWriter w)
        {
            engine.Begin();
            transaction = DateTime.UtcNow.Ticks;
            w.EnvChange(8, BitConverter.GetBytes(transaction), new byte[0]);
        }
    }
}
