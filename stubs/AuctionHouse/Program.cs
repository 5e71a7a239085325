// Stand-in for the shift auction house server that 004's AuctionRESTManager talks to (the real
// server can't be had). It serves the one route the programs call, GET /auctions/{id}/winner,
// from a JSON file that a run fills and may change while it runs (read on every request):
//   [ { "Id": 1, "RosterDetailId": "...", "EndTime": "2026-12-14T20:00:00", "IsClosed": false,
//       "Bids": [ { "EmployeeId": "...", "Time": "2026-12-14T18:00:00" } ] } ]
// The winner is the employee of the earliest bid; an auction is closed when marked so or past
// its end time. Start: mono AuctionHouse.exe --port 8088 --data auctions.json
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace AuctionHouse
{
    public class Bid
    {
        public Guid EmployeeId { get; set; }
        public DateTime Time { get; set; }
    }

    public class AuctionRecord
    {
        public int Id { get; set; }
        public Guid RosterDetailId { get; set; }
        public DateTime? EndTime { get; set; }
        public bool IsClosed { get; set; }
        public List<Bid> Bids { get; set; } = new List<Bid>();
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            string port = Option(args, "--port", "8088");
            string data = Option(args, "--data", "auctions.json");
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Auction house stand-in on http://127.0.0.1:{0}/, data {1}", port, Path.GetFullPath(data));
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status = 404;
                string body = "{\"error\":\"not found\"}";
                try
                {
                    Match route = Regex.Match(context.Request.Url.AbsolutePath, "^/auctions/([0-9]+)/winner/?$");
                    AuctionRecord auction = route.Success && context.Request.HttpMethod == "GET" ? Load(data).FirstOrDefault(o => o.Id == int.Parse(route.Groups[1].Value)) : null;
                    if (auction != null)
                    {
                        Bid first = auction.Bids.OrderBy(o => o.Time).FirstOrDefault();
                        status = 200;
                        body = JsonConvert.SerializeObject(new
                        {
                            auction.Id,
                            EmployeeId = first == null ? Guid.Empty : first.EmployeeId,
                            auction.RosterDetailId,
                            IsClosed = auction.IsClosed || (auction.EndTime.HasValue && auction.EndTime.Value <= DateTime.Now)
                        });
                    }
                }
                catch (Exception ex)
                {
                    status = 500;
                    body = JsonConvert.SerializeObject(new { error = ex.Message });
                }
                Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, status);
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        private static List<AuctionRecord> Load(string data)
        {
            return File.Exists(data) ? JsonConvert.DeserializeObject<List<AuctionRecord>>(File.ReadAllText(data)) : new List<AuctionRecord>();
        }

        private static string Option(string[] args, string name, string fallback)
        {
            int i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
        }
    }
}
