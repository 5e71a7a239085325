// Stand-in for the shift auction house server that WorkforceAuctionHouseREST's AuctionRESTManager talks to (the real
// server can't be had). It serves the routes the programs call: GET /auctions/{id}/winner, and
// POST /auctions (a new auction: its number back), /auctions/{id}/recipients, /publish, /close,
// on a JSON file that a run fills and may change while it runs (read on every request):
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
        public bool IsPublished { get; set; }
        public string Description { get; set; }
        public List<string> Recipients { get; set; } = new List<string>();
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
                    Match post = Regex.Match(context.Request.Url.AbsolutePath, "^/auctions(?:/([0-9]+)/(recipients|publish|close))?/?$");
                    if (post.Success && context.Request.HttpMethod == "POST")
                    {
                        status = Post(data, post.Groups[1].Success ? int.Parse(post.Groups[1].Value) : 0, post.Groups[2].Value, Form(context.Request), out body);
                        Reply(context, status, body);
                        continue;
                    }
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
                Reply(context, status, body);
            }
        }

        private static void Reply(HttpListenerContext context, int status, string body)
        {
            Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, status);
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        /// <summary>
        /// POST /auctions adds an auction (the next number) for the form's roster_detail_id,
        /// description and end_time (Unix seconds); the others change auction id: a recipient's
        /// employee_id, published, closed.
        /// </summary>
        private static int Post(string data, int id, string action, Dictionary<string, string> form, out string body)
        {
            List<AuctionRecord> auctions = Load(data);
            AuctionRecord auction = auctions.FirstOrDefault(o => o.Id == id);
            body = "{}";
            if (action == string.Empty)
            {
                string value;
                auction = new AuctionRecord { Id = auctions.Select(o => o.Id).DefaultIfEmpty(0).Max() + 1 };
                if (form.TryGetValue("roster_detail_id", out value)) auction.RosterDetailId = Guid.Parse(value);
                if (form.TryGetValue("description", out value)) auction.Description = value;
                if (form.TryGetValue("end_time", out value)) auction.EndTime = new DateTime(1970, 1, 1).AddSeconds(long.Parse(value)).ToLocalTime();
                auctions.Add(auction);
                body = JsonConvert.SerializeObject(new { AuctionId = auction.Id });
            }
            else if (auction == null) return 404;
            else if (action == "recipients") auction.Recipients.Add(form.ContainsKey("employee_id") ? form["employee_id"] : string.Empty);
            else if (action == "publish") auction.IsPublished = true;
            else auction.IsClosed = true;
            File.WriteAllText(data, JsonConvert.SerializeObject(auctions, Formatting.Indented));
            return 200;
        }

        private static Dictionary<string, string> Form(HttpListenerRequest request)
        {
            string text;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8)) text = reader.ReadToEnd();
            if (string.IsNullOrEmpty(text)) text = request.Url.Query.TrimStart('?');
            return text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(o => o.Split(new[] { '=' }, 2))
                .GroupBy(o => Uri.UnescapeDataString(o[0].Replace('+', ' ')))
                .ToDictionary(o => o.Key, o => o.Last().Length > 1 ? Uri.UnescapeDataString(o.Last()[1].Replace('+', ' ')) : string.Empty);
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
