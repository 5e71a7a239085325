/*
 * Tests the messaging transports against endpoints each test creates for itself. SMTP mail goes to
 * a sink on a loopback port. HTTP messages are queued in a new SQL database and delivered to an
 * HttpListener on a free loopback port. Disk output goes to a new temp folder. No state is shared
 * between tests.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using RENDALOR.Common.Messaging;
using RENDALOR.Common.Messaging.Http;
using RENDALOR.Common.Messaging.Transport;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    public class MessagingTests
    {
        [Fact]
        public void SmtpTransportSendsPlainAndHtmlBodies()
        {
            var sink = new SmtpSink();
            var config = new SmtpConfiguration { Hostname = "127.0.0.1", Port = sink.Port };
            var transport = new SmtpTransport("roster@example.com", null, config);
            var document = new TransportDocument();
            document.AddFormattedText("Your roster", "text/plain");
            document.AddFormattedText("<b>Your roster</b>", "text/html");

            transport.Send(new SmtpTransportArgument { ToAddress = "staff@example.com", Subject = "Roster" }, document);

            // Waits at most ten seconds for the sink, so a message that never arrives fails the
            // assert instead of hanging the run.
            Assert.True(sink.Message.Wait(TimeSpan.FromSeconds(10)));
            // The received text is lowercased so the header checks below match whatever case the
            // transport writes.
            string message = sink.Message.Result.ToLowerInvariant();
            // Finding both content types shows the plain and HTML bodies went out as separate
            // parts of one message.
            Assert.Contains("content-type: text/plain", message);
            Assert.Contains("content-type: text/html", message);
            Assert.Contains("staff@example.com", message);
        }

        [Fact]
        public void HttpResenderSendsAQueuedMessageWithItsCredentials()
        {
            // Appending the first eight hex digits of a new GUID gives each run its own database
            // name.
            string cs = SqlStandIn.ConnectionString("Resender" + Guid.NewGuid().ToString("N").Substring(0, 8));
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HttpXmlExportQueue.sql")), connection))
            {
                connection.Open();
                // Runs the queue's SQL script from the output folder so the repository has its
                // tables before the first QueueMessage.
                command.ExecuteNonQuery();
            }
            // Binding port 0 makes the OS pick a free loopback port; it is released again so
            // HttpListener can claim it.
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string address = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
            port.Stop();
            // Basic authentication makes the request's identity a HttpListenerBasicIdentity, which
            // carries both the name and the password checked below.
            using (var listener = new HttpListener { AuthenticationSchemes = AuthenticationSchemes.Basic })
            {
                listener.Prefixes.Add(address);
                listener.Start();
                var repository = new HttpMessageRepository(cs);
                repository.QueueMessage(new HttpXmlMessage
                {
                    Uri = new Uri(address + "roster"), Method = HttpMessageMethod.Put, ContentType = "text/xml", Message = "<roster/>", Username = "user", Password = "secret"
                });
                // The accept is started before the resender runs, so the queued PUT has a pending
                // context to land in.
                Task<HttpListenerContext> received = listener.GetContextAsync();
                // Check runs on another thread so this one can take the request and close the
                // response.
                Task check = Task.Run(() => new HttpResender(cs).Check());

                Assert.True(received.Wait(TimeSpan.FromSeconds(10)));
                var user = (HttpListenerBasicIdentity)received.Result.User.Identity;
                // Closing the response completes the resender's request, letting check.Wait
                // return.
                received.Result.Response.Close();
                check.Wait();
                Assert.Equal(new[] { "user", "secret" }, new[] { user.Name, user.Password });
                // A message that was sent is no longer queued, so PopMessage gives null.
                Assert.Null(repository.PopMessage());
            }
        }

        [Fact]
        public void SmtpFactoryRefusesMissingHost()
        {
            Assert.Throws<InvalidOperationException>(() => SmtpFactory.Create(new SmtpConfiguration { Port = 25 }));
        }

        [Fact]
        public void SaveToDiskWritesEachPartByType()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var document = new TransportDocument();
            document.AddFormattedText("plain", "text/plain");
            document.AddFormattedText("<p>html</p>", "text/html");

            // The file name gets an extension from each part's content type: .txt for text/plain
            // and .html for text/html.
            new SaveToDiskTransport(folder).Send("roster", document);

            Assert.Equal("plain", File.ReadAllText(Path.Combine(folder, "roster.txt")));
            Assert.Equal("<p>html</p>", File.ReadAllText(Path.Combine(folder, "roster.html")));
            Directory.Delete(folder, true);
        }
    }
}
