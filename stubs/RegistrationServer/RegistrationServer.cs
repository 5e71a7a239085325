// Stand-in for the group registration server that the management program's Registration screen
// posts to (setting RegistrationUrl). The real server is a licence service that can't be had;
// this one listens on the given prefix and refuses every registration (HTTP 403), so nothing
// registers a group through it.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

namespace RegistrationServer
{
    public class RegistrationServer : IDisposable
    {
        public const string Refusal = "Registration refused: this registration service registers no group.";
        private readonly HttpListener listener = new HttpListener();

        /// <summary>Listens on the prefix, e.g. http://127.0.0.1:8790/register/.</summary>
        public RegistrationServer(string prefix)
        {
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (HttpListenerException) { return; }
                catch (ObjectDisposedException) { return; }
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    Console.WriteLine("{0} {1}: {2}", context.Request.HttpMethod, context.Request.Url, reader.ReadToEnd());
                byte[] body = Encoding.UTF8.GetBytes(Refusal);
                context.Response.StatusCode = 403;
                context.Response.ContentType = "text/plain; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 1 && args[0] == "--prefix" ? args[1] : "http://127.0.0.1:8790/register/";
            using (new RegistrationServer(prefix))
            {
                Console.WriteLine("Registration stand-in on {0}; Ctrl+C stops it", prefix);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
