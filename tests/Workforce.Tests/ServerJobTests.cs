using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Workforce.LorlaTor.Core;
using Workforce.Tests.Helpers;
using Xunit;

namespace Workforce.Tests
{
    /// <summary>
    /// WorkforceServerJobs's jobs run once by their host (WorkforceServerJobs.exe --once) on a database installed
    /// by WorkforceUpgradeDLL: Ann's Bar shift, auctioned to Bob, paid $20 an hour as a casual on Level 1.
    /// </summary>
    public class ServerJobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own set of ids.
        /// </summary>
        private readonly Guid group = Guid.NewGuid(), site = Guid.NewGuid(), bar = Guid.NewGuid(), ann = Guid.NewGuid(), bob = Guid.NewGuid(), casual = Guid.NewGuid(), level1 = Guid.NewGuid();

        /// <summary>
        /// Group is its own group with no super area, Site sits under Group and is its own site,
        /// and Bar sits under Site. Ann has no email, email turned off and no employee type row,
        /// while Bob is Casual on Level 1 and IsFirst.
        /// </summary>
        private string Install(string catalog)
        {
            string cs = SqlStandIn.InstallWorkforce(catalog);
            Execute(cs, "INSERT INTO Area (ID, SuperAreaId, Description, SiteId, GroupId) VALUES (@Group, NULL, 'Group', NULL, @Group), (@Site, @Group, 'Site', @Site, @Group), (@Bar, @Site, 'Bar', @Site, @Group)");
            Execute(cs, "INSERT INTO Code (ID, Description) VALUES (@Group, 'Ms'); INSERT INTO TaxScales (TaxId, Description) VALUES (@Group, 'Tax'); INSERT INTO WorkingHours (WorkingHoursId) VALUES (@Group)");
            Execute(cs, "INSERT INTO Employee (ID, GroupId, SalutationCodeID, FirstName, LastName, Address1, State, EmployStatusCodeID, DefaultAreaId, TaxId, WorkingHoursId, CalendarId, Email, ReceiveEmail) " +
                "VALUES (@Ann, @Group, @Group, 'Ann', 'Lee', '1 Main St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar), NULL, 0), " +
                "(@Bob, @Group, @Group, 'Bob', 'Day', '2 Main St', @Group, 2, @Bar, @Group, @Group, (SELECT Id FROM Calendar), 'bob@example.com', 1)");
            Execute(cs, "INSERT INTO WageRate (ID, Description) VALUES (@Group, 'Award'); INSERT INTO WageRateDetail (ID, WageRateID, Description, Rate) VALUES (@Level1, @Group, 'Level 1', 20); " +
                "INSERT INTO EmployeeType (ID, Description, WageRateID) VALUES (@Casual, 'Casual', @Group); " +
                "INSERT INTO EmployeeEmployeeType (EmployeeId, EmployeeTypeID, WageRateDetailID, IsFirst) VALUES (@Bob, @Casual, @Level1, 1)");
            return cs;
        }

        private void Execute(string cs, string sql, params object[] values)
        {
            using (var connection = new SqlConnection(cs))
            using (var command = new SqlCommand(sql, connection))
            {
                // The caller's values are appended as further name/value pairs after the fixed
                // ones. They must come in pairs with the name first; an odd count makes all[i + 1]
                // run past the end.
                object[] all = new object[] { "@Group", group, "@Site", site, "@Bar", bar, "@Ann", ann, "@Bob", bob, "@Casual", casual, "@Level1", level1 }.Concat(values).ToArray();
                for (int i = 0; i < all.Length; i += 2)
                    command.Parameters.AddWithValue((string)all[i], all[i + 1]);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Convert.ToString turns both a null and a DBNull result into an empty string. A
        /// uniqueidentifier comes back in SQL's own casing, which is why the Guid asserts ignore
        /// case.
        /// </summary>
        private static string Scalar(string cs, string sql)
        {
            using (var connection = new SqlConnection(cs))
            {
                connection.Open();
                return Convert.ToString(new SqlCommand(sql, connection).ExecuteScalar());
            }
        }

        /// <summary>
        /// Serves HTTP on a free loopback port: answers each request with the JSON the path gives
        /// and keeps every POSTed body.
        /// </summary>
        private sealed class HttpStub : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();
            public readonly List<string> Posts = new List<string>();
            public readonly int Port;

            public HttpStub(Func<string, string> answer)
            {
                // Binding port 0 lets the operating system choose a free loopback port, which is
                // read, released and then used in the listener's prefix.
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                listener.Prefixes.Add("http://127.0.0.1:" + Port + "/");
                listener.Start();
                // The serving loop runs on a pool thread while the test reads Posts, hence the
                // lock around each added body; closing the listener in Dispose ends the loop.
                Task.Run(async () =>
                {
                    while (listener.IsListening)
                    {
                        var context = await listener.GetContextAsync();
                        if (context.Request.HttpMethod == "POST")
                            lock (Posts) Posts.Add(new StreamReader(context.Request.InputStream).ReadToEnd());
                        // The answer function sees only the path. For a path such as /a/7,
                        // Split('/') gives "", "a" and "7", so the winners lookup reads the
                        // auction id from the third part.
                        byte[] bytes = Encoding.UTF8.GetBytes(answer(context.Request.Url.AbsolutePath));
                        context.Response.ContentType = "application/json";
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                });
            }

            public void Dispose()
            {
                listener.Close();
            }
        }

        [Fact]
        public void AuctionPollHandsTheShiftToTheWinnerClosesTheAuctionRecostsAndEmailsTheRoster()
        {
            // Four shifts, each Ann's 9 to 5 with a half-hour break: two on an unlocked roster,
            // one on a locked roster and one on a roster whose UserLock is NULL, holding auctions
            // 7 to 10.
            string cs = Install("AuctionPoll");
            Guid roster = Guid.NewGuid(), locked = Guid.NewGuid(), shift = Guid.NewGuid(), unsold = Guid.NewGuid(), lockedShift = Guid.NewGuid(), open = Guid.NewGuid(), openShift = Guid.NewGuid();
            // {0} and {1} take parameter names for the detail and the roster, and {2} takes the
            // literal auction id.
            string insert = "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, SchedEmployeeTypeId, SchedClassificationCodeId, SchedStartTime, SchedEndTime, SchedBreakStart1, SchedBreakEnd1, AuctionId) " +
                "VALUES ({0}, {1}, @Ann, '2024-03-06', @Casual, @Level1, '2024-03-06 09:00', '2024-03-06 17:00', '2024-03-06 12:00', '2024-03-06 12:30', {2}); ";
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate, UserLock) VALUES (@Roster, @Bar, '2024-03-10', 0), (@Locked, @Bar, '2024-03-17', 1), (@Open, @Bar, '2024-03-24', NULL); " +
                string.Format(insert, "@Shift", "@Roster", 7) + string.Format(insert, "@Unsold", "@Roster", 8) + string.Format(insert, "@LockedShift", "@Locked", 9) + string.Format(insert, "@OpenShift", "@Open", 10) +
                "INSERT INTO Auction (Id, RosterDetailId, IsCompleted) VALUES (7, @Shift, 0), (8, @Unsold, 0), (9, @LockedShift, 0), (10, @OpenShift, 0)",
                "@Roster", roster, "@Locked", locked, "@Shift", shift, "@Unsold", unsold, "@LockedShift", lockedShift, "@Open", open, "@OpenShift", openShift);
            // The sink's port is stored as a site parameter of the group, next to the server
            // address and the sender address.
            var sink = new SmtpSink();
            Execute(cs, "INSERT INTO Config (ConfigId, ConfigKey, ConfigValue, ConfigName, GroupId) VALUES (NEWID(), 'SmtpServer', '127.0.0.1', 'SITEPARAM', @Group), " +
                "(NEWID(), 'SmtpPort', @Port, 'SITEPARAM', @Group), (NEWID(), 'EmailFromAddress', 'roster@example.com', 'SITEPARAM', @Group)", "@Port", sink.Port.ToString());

            // Bob wins auction 7, 9 (on a locked roster) and 10 (on a roster whose lock was never set); auction 8 closes without a winner.
            string Winner(int id, Guid employee, Guid detail, bool closed) =>
                "{\"Id\":" + id + ",\"EmployeeId\":\"" + employee + "\",\"RosterDetailId\":\"" + detail + "\",\"IsClosed\":" + (closed ? "true" : "false") + "}";
            // Keyed by the auction id as text, because the stub looks it up from a path segment.
            var winners = new Dictionary<string, string> { { "7", Winner(7, bob, shift, false) }, { "8", Winner(8, Guid.Empty, unsold, true) }, { "9", Winner(9, bob, lockedShift, false) }, { "10", Winner(10, bob, openShift, false) } };
            using (var auctionHouse = new HttpStub(path => winners[path.Split('/')[2]]))
                ProgramRun.Run("WorkforceServerJobs", "--once", "Workforce", cs, "AuctionHousePort", auctionHouse.Port.ToString());

            Assert.Equal(bob.ToString(), Scalar(cs, "SELECT EmployeeId FROM RosterDetail WHERE Id='" + shift + "'"), true);
            // Only the locked roster's shift keeps its auction, so the sum is 9; the details of
            // auctions 7, 8 and 10 are cleared.
            Assert.Equal("9", Scalar(cs, "SELECT SUM(AuctionId) FROM RosterDetail"));
            Assert.Equal(bob.ToString(), Scalar(cs, "SELECT EmployeeId FROM RosterDetail WHERE Id='" + openShift + "'"), true);
            // 7 + 8 + 10 = 25: every auction closes except 9, the one on the locked roster.
            Assert.Equal("25", Scalar(cs, "SELECT SUM(Id) FROM Auction WHERE IsCompleted=1"));
            Assert.Equal(bob.ToString(), Scalar(cs, "SELECT EmployeeId FROM Auction WHERE Id=7"), true);
            // The locked roster is not changed, so Ann keeps that shift even though Bob won its
            // auction.
            Assert.Equal(ann.ToString(), Scalar(cs, "SELECT EmployeeId FROM RosterDetail WHERE Id='" + lockedShift + "'"), true);
            // 7.5 paid hours at Bob's $20.
            Assert.Equal(150m, decimal.Parse(Scalar(cs, "SELECT SUM(PayItemAmount) FROM PayrollActivity WHERE RosterDetailId='" + shift + "' AND IsActual=0")));
            // An export row of type 0 must name Bob's address as its recipient.
            Assert.Equal("bob@example.com", Scalar(cs, "SELECT Recipient FROM RosterExport WHERE EmployeeId='" + bob + "' AND ExportType=0"));
            // Waits up to ten seconds for the SMTP sink to receive a message, then looks in the
            // raw text for the To header and the shift times.
            Assert.True(sink.Message.Wait(TimeSpan.FromSeconds(10)));
            Assert.Contains("To: bob@example.com", sink.Message.Result);
            Assert.Contains("09:00 - 17:00", sink.Message.Result);
        }

        [Fact]
        public void DataUploadCostsTheWeeksActualsAndPostsTheEndedHoursWagesOnce()
        {
            string cs = Install("DataUpload");
            // Start is four hours before the current hour. At 14:37 it is 10:00, so the three-hour
            // shift ends at 13:00 and all three hours have ended. Before 04:00 the start falls on
            // the previous day, and the weekending is taken from start so the roster still covers
            // it.
            DateTime start = DateTime.Now.Date.AddHours(DateTime.Now.Hour - 4), weekending = DateUtilities.Weekending(start, DayOfWeek.Sunday);
            // Only actual times are set, with no scheduled ones, since the upload costs actuals.
            Execute(cs, "INSERT INTO Roster (Id, AreaId, WeekendingDate) VALUES (@Roster, @Bar, @Weekending); " +
                "INSERT INTO RosterDetail (Id, RosterId, EmployeeId, RosterDetailDate, ActualEmployeeTypeId, ActualClassificationCodeId, ActualStartTime, ActualEndTime) " +
                "VALUES (NEWID(), @Roster, @Ann, @Date, @Casual, @Level1, @Start, @End)",
                "@Roster", Guid.NewGuid(), "@Weekending", weekending, "@Date", start.Date, "@Start", start, "@End", start.AddHours(3));
            // The receiver answers every path with an empty JSON object.
            using (var receiver = new HttpStub(path => "{}"))
            {
                Execute(cs, "INSERT INTO KibanaSyncConfig (ConfigId, ConfigKey, ConfigValue) VALUES (NEWID(), 'KibanaSyncUrl', @Url)", "@Url", "http://127.0.0.1:" + receiver.Port + "/wages");
                ProgramRun.Run("WorkforceServerJobs", "--once", "Workforce", cs);
                ProgramRun.Run("WorkforceServerJobs", "--once", "Workforce", cs);

                // Three ended hours at $20, sent by the first run only.
                string post = Assert.Single(receiver.Posts);
                // Splitting on the marker gives one more piece than there are occurrences, so the
                // count 3 means three hourly entries at 20.
                Assert.Equal(3, post.Split(new[] { "\"TotalWages\":20" }, StringSplitOptions.None).Length - 1);
                // The first hour is posted as a DateHour in ISO form without a fraction.
                Assert.Contains("\"DateHour\":\"" + start.ToString("yyyy-MM-ddTHH:mm:ss") + "\"", post);
            }
            // 3 hours × 20 = 60, stored as actuals.
            Assert.Equal(60m, decimal.Parse(Scalar(cs, "SELECT SUM(TotalWages) FROM AreaHourlyWages WHERE ActualsIndicator=1")));
        }
    }
}
