using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Workforce.AuctionHouse.REST;
using Workforce.LorlaTor.Core;
using Xunit;

namespace Workforce.Tests
{
    public class AuctionHouseTests : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly List<string> requests = new List<string>();
        private readonly Dictionary<string, (int status, string body)> answers = new Dictionary<string, (int, string)>();

        public AuctionHouseTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            AuctionHouseApi.PortNumber = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            AuctionHouseApi.HostName = "127.0.0.1";
            listener.Prefixes.Add("http://127.0.0.1:" + AuctionHouseApi.PortNumber + "/");
            listener.Start();
            Task.Run(Serve);
        }

        private async Task Serve()
        {
            while (listener.IsListening)
            {
                var context = await listener.GetContextAsync();
                var key = context.Request.HttpMethod + " " + context.Request.Url.AbsolutePath;
                using (var reader = new StreamReader(context.Request.InputStream))
                    lock (requests) requests.Add(key + " " + reader.ReadToEnd());
                (int status, string body) answer = answers.TryGetValue(key, out var a) ? a : (200, "");
                var bytes = Encoding.UTF8.GetBytes(answer.body);
                context.Response.StatusCode = answer.status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private static Auction NewAuction()
        {
            var auction = new Auction
            {
                Description = "Bar shift",
                StartTime = new DateTime(2024, 3, 5, 9, 0, 0, DateTimeKind.Utc),
                EndTime = new DateTime(2024, 3, 5, 17, 0, 0, DateTimeKind.Utc),
                Area = new Area { Description = "Bar" },
                Site = new Area { Description = "Harbour" },
                IsSmsEnabled = true,
            };
            auction.Recipients.Add(new AuctionRecipient { RecipientName = "Ann", CanReceiveSms = true });
            return auction;
        }

        [Fact]
        public void CreateAuctionPostsHeaderThenRecipientsThenPublishes()
        {
            answers["POST /auctions"] = (200, "{\"AuctionId\": 42}");
            var auction = NewAuction();

            new AuctionRESTManager().CreateAuction(auction);

            Assert.Equal(42, auction.Id);
            Assert.Equal(3, requests.Count);
            Assert.StartsWith("POST /auctions ", requests[0]);
            Assert.Contains("start_time=1709629200", requests[0]);
            Assert.Contains("site_name=Harbour", requests[0]);
            Assert.Contains("is_sms_enabled=1", requests[0]);
            Assert.StartsWith("POST /auctions/42/recipients ", requests[1]);
            Assert.Contains("recipient_name=Ann", requests[1]);
            Assert.Contains("can_receive_sms=1", requests[1]);
            Assert.StartsWith("POST /auctions/42/publish", requests[2]);
        }

        [Fact]
        public void CreateAuctionRefusedByTheServerAddsNoRecipients()
        {
            answers["POST /auctions"] = (500, "");
            var auction = NewAuction();

            new AuctionRESTManager().CreateAuction(auction);

            Assert.Equal(0, auction.Id);
            Assert.Single(requests);
        }

        [Fact]
        public void CreateAuctionWhoseRecipientIsRefusedFailsUnpublished()
        {
            answers["POST /auctions"] = (200, "{\"AuctionId\": 42}");
            answers["POST /auctions/42/recipients"] = (500, "");

            Assert.ThrowsAny<Exception>(() => new AuctionRESTManager().CreateAuction(NewAuction()));
            Assert.Equal(2, requests.Count);
        }

        [Fact]
        public void RetrieveWinnerReadsTheServersAnswer()
        {
            var employee = Guid.NewGuid();
            answers["GET /auctions/7/winner"] = (200, "{\"Id\": 7, \"EmployeeId\": \"" + employee + "\", \"IsClosed\": true}");

            var winner = new AuctionRESTManager().RetrieveWinner(7);

            Assert.Equal(7, winner.Id);
            Assert.Equal(employee, winner.EmployeeId);
            Assert.True(winner.IsClosed);
        }

        [Fact]
        public void CloseAuctionThrowsWhenTheServerCannotBeReached()
        {
            listener.Close();

            Assert.ThrowsAny<Exception>(() => new AuctionRESTManager().CloseAuction(7));
        }
    }
}
