/*
 * Sends mail through the SMTP transport to a local sink listening on its own port, checks that the
 * SMTP factory refuses a configuration without a host, and saves a document's parts to a folder.
 * Each document holds a plain body and an HTML body, which the transports keep as separate parts.
 */
using System;
using System.IO;
using RENDALOR.Common.Messaging;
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

            // The sink's Message completes when a message arrives; waiting at most ten seconds
            // makes a missing message fail the test rather than hang it.
            Assert.True(sink.Message.Wait(TimeSpan.FromSeconds(10)));
            // The text is lower-cased so header names match whatever case the transport writes.
            string message = sink.Message.Result.ToLowerInvariant();
            Assert.Contains("content-type: text/plain", message);
            Assert.Contains("content-type: text/html", message);
            Assert.Contains("staff@example.com", message);
        }

        [Fact]
        public void SmtpFactoryRefusesMissingHost()
        {
            // Only a port is given, so the host is missing.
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

            // Each part is saved under the given name with an extension chosen by its content
            // type: .txt for plain and .html for HTML.
            new SaveToDiskTransport(folder).Send("roster", document);

            Assert.Equal("plain", File.ReadAllText(Path.Combine(folder, "roster.txt")));
            Assert.Equal("<p>html</p>", File.ReadAllText(Path.Combine(folder, "roster.html")));
            Directory.Delete(folder, true);
        }
    }
}
