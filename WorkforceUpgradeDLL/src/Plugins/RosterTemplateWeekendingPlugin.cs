/*
 * Moves roster rows whose week-ending date falls in early 1950 onto the week-ending dates that
 * match the site's configured start day. Execute first checks that SiteSetting exists. It then
 * reads the matching Roster rows into RosterOffset objects, closes that connection, and builds
 * four consecutive week-ending dates from the SiteSetting start day. For each roster whose
 * StandardWeek date differs from its stored date, the Roster row is moved, and every date column
 * of its RosterDetail rows is shifted by the same number of days. Each query opens and closes its
 * own connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using RENDALOR.Database.Comparator.Plugins;
using log4net;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class RosterTemplateWeekendingPlugin : SkeletonDbPlugin
    {
        /// <summary>
        /// Shared logger. Only the two update methods write to it, one info line each per roster
        /// that changes.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(RosterTemplateWeekendingPlugin));

        public RosterTemplateWeekendingPlugin() : base("RosterTemplateWeekendingPlugin", PluginType.Sql)
        {
        }

        /// <summary>
        /// Shifts every scheduled and actual time of the roster's detail rows by the given number
        /// of days, so times of day and the gaps between them are kept. A negative value moves them
        /// earlier. Execute calls this only after UpdateWeekending, with the same offset, so the
        /// detail rows stay in the week the roster now points to.
        /// </summary>
        private void UpdateRosterDetail(Guid rosterId, int days)
        {
            log.InfoFormat("Updating RosterDetail for roster {0} offsetting by {1} days", rosterId, days);

            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        // DATEADD on a NULL column gives NULL, so unset break or actual times stay
                        // unset. Every RosterDetail row with this RosterId is moved, however many
                        // there are.
                        comm.CommandText = @"UPDATE RosterDetail SET 
                                            RosterDetailDate  = DateAdd(dd, @Days, RosterDetailDate),
                                            SchedStartTime    = DateAdd(dd, @Days, SchedStartTime),
                                            SchedEndTime      = DateAdd(dd, @Days, SchedEndTime),
                                            SchedBreakStart1  = DateAdd(dd, @Days, SchedBreakStart1),
                                            SchedBreakStart2  = DateAdd(dd, @Days, SchedBreakStart2),
                                            SchedBreakEnd1    = DateAdd(dd, @Days, SchedBreakEnd1),
                                            SchedBreakEnd2    = DateAdd(dd, @Days, SchedBreakEnd2),
                                            ActualStartTime   = DateAdd(dd, @Days, ActualStartTime),
                                            ActualEndTime     = DateAdd(dd, @Days, ActualEndTime),
                                            ActualBreakStart1 = DateAdd(dd, @Days, ActualBreakStart1),
                                            ActualBreakStart2 = DateAdd(dd, @Days, ActualBreakStart2),
                                            ActualBreakEnd1   = DateAdd(dd, @Days, ActualBreakEnd1),
                                            ActualBreakEnd2   = DateAdd(dd, @Days, ActualBreakEnd2)
                                    WHERE RosterId=@Id";

                        var param = comm.CreateParameter();
                        // Sent as Int32 because DATEADD takes a whole number of days. Execute
                        // passes the whole-day count taken from Difference.
                        param.DbType = DbType.Int32;
                        param.ParameterName = "@Days";
                        param.Value = days;
                        comm.Parameters.Add(param);

                        param = comm.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@Id";
                        param.Value = rosterId;
                        comm.Parameters.Add(param);

                        comm.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Writes the recomputed week-ending to the Roster row only. UpdateRosterDetail does the
        /// detail shift separately, so both must run for the roster and its details to agree.
        /// </summary>
        private void UpdateWeekending(RosterOffset offset)
        {
            log.InfoFormat("Updating Template/Shift roster weekending for Roster:{0} from w/e: {1} to w/e:{2}", offset.RosterId, offset.OldWeekending, offset.NewWeekending);

            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"UPDATE Roster SET WeekendingDate=@Date WHERE Id=@Id";

                        var param = comm.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@Id";
                        param.Value = offset.RosterId;
                        comm.Parameters.Add(param);

                        param = comm.CreateParameter();
                        // DbType.Date sends only the calendar date, which matches the midnight
                        // values that GetTemplateWeekending produces.
                        param.DbType = DbType.Date;
                        param.ParameterName = "@Date";
                        param.Value = offset.NewWeekending;
                        comm.Parameters.Add(param);

                        comm.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Maps .NET DayOfWeek, where Sunday is 0, onto a 1 to 7 numbering where Sunday is 1 and
        /// Saturday is 7. Weekending compares against values in this range.
        /// </summary>
        public int SqlDayOfWeek(DateTime source)
        {
            return ((int)source.DayOfWeek) + 1;
        }

        /// <summary>
        /// Moves source forward to the first day that ends a week starting on startDayOfWeek. If
        /// source is already that day, it is returned unchanged. A week ends on the day before its
        /// start day, so start 1 (Sunday) ends on 7 (Saturday) and start 2 (Monday) ends on 1
        /// (Sunday).
        /// </summary>
        public DateTime Weekending(DateTime source, int startDayOfWeek)
        {
            // DateTime.MaxValue is returned at once, because AddDays on it would overflow.
            if (source == DateTime.MaxValue) return source;
            // A start day outside 1 to 7 leaves source unchanged. This also keeps the loop below
            // from running forever looking for a day number it can never reach.
            if (startDayOfWeek >= 1 && startDayOfWeek <= 7)
            {
                //  the day of the week
                //  Sunday    = 1
                int start = 0;
                // Sunday wraps round to Saturday (7), and any other start day ends on the day
                // before it. For 1950-01-01, a Sunday, start 1 walks six days to 1950-01-07, while
                // start 2 stops at once on 1950-01-01. The loop runs at most six times.
                if (startDayOfWeek == 1) start = 7;
                    else start = startDayOfWeek - 1;

                while (SqlDayOfWeek(source) != start) source = source.AddDays(1);
            }

            return source;
        }

        /// <summary>
        /// Reads the site's start day from the SiteSetting row with the largest Id, and falls back
        /// to 1 when the table has no rows. The return inside the using still passes through the
        /// finally, so the connection closes either way.
        /// </summary>
        private int StartDayOfWeek()
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"SELECT StartDayOfWeek FROM SiteSetting WHERE Id=(SELECT MAX(Id) FROM SiteSetting)";
                        using (SqlDataReader reader = comm.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // GetByte needs the column to be tinyint and throws on NULL. A row
                                // with no start day therefore stops the whole plugin instead of
                                // using the fallback.
                                return Convert.ToInt32(reader.GetByte(0));
                            }
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            return 1;
        }

        /// <summary>
        /// Builds the four week-ending dates that StandardWeek 1 to 4 map to. The first is the
        /// earliest week end on or after 1950-01-01 for the site's start day, and the others follow
        /// 7, 14 and 21 days later. For start day 1 this gives 7, 14, 21 and 28 January 1950.
        /// </summary>
        private DateTime[] GetTemplateWeekending()
        {
            int startDay = StartDayOfWeek();
            DateTime[] thisWeekending = new DateTime[4];
            thisWeekending[0] = Weekending(new DateTime(1950,1,1), startDay);
            thisWeekending[1] = Weekending(new DateTime(1950, 1, 1), startDay).AddDays(7);
            thisWeekending[2] = Weekending(new DateTime(1950, 1, 1), startDay).AddDays(14);
            thisWeekending[3] = Weekending(new DateTime(1950, 1, 1), startDay).AddDays(21);
            return thisWeekending;
        }

        /// <summary>
        /// Guards Execute against databases that lack SiteSetting, which StartDayOfWeek queries.
        /// Without that table, the whole plugin does nothing.
        /// </summary>
        private bool TableExists()
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"SELECT name FROM sys.tables WHERE name='SiteSetting'";
                        using (SqlDataReader reader = comm.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                return true;
                            }
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            return false;
        }

        public override string Execute(object sender)
        {
            if (this.TableExists())
            {
                // Rows are collected into this list and the connection is closed before any update
                // runs, so reads and writes never share an open reader.
                List<RosterOffset> templates = new List<RosterOffset>();
                //  retrieve the templates with old weekending dates
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    conn.Open();
                    try
                    {
                        using (SqlCommand comm = conn.CreateCommand())
                        {
                            // BETWEEN includes both ends. Every date GetTemplateWeekending can
                            // produce lies between 1950-01-01 and 1950-01-28, inside this range. A
                            // second run therefore finds the same rows, but their difference is
                            // zero and nothing is updated again.
                            comm.CommandText = @"SELECT Id, SWWeek,WeekendingDate FROM Roster WHERE WeekendingDate BETWEEN '1950-01-01' AND '1950-03-01'";
                            using (var reader = comm.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    RosterOffset rt = new RosterOffset();
                                    rt.RosterId = reader.GetGuid(0);
                                    // SWWeek is read as a byte and later used as StandardWeek-1 to
                                    // index the four template dates, so only 1 to 4 are valid. A
                                    // value of 0 or anything above 4 throws
                                    // IndexOutOfRangeException and stops the run part way through.
                                    rt.StandardWeek = reader.GetByte(1);
                                    // .Date drops any time part, so Difference always comes out in
                                    // whole days.
                                    rt.OldWeekending = reader.GetDateTime(2).Date;
                                    templates.Add(rt);
                                }
                            }
                        }
                    }
                    finally 
                    {
                        conn.Close();
                    }
                }

                // Calculate the day difference between old and new

                if (templates.Any())
                {
                    // Computed once for all rosters, so SiteSetting is read only once per run.
                    var actualTimes = GetTemplateWeekending();

                    foreach (var rosterOffset in templates)
                    {
                        rosterOffset.NewWeekending = actualTimes[rosterOffset.StandardWeek-1];
                        // Example: a stored date of 1950-01-01 with StandardWeek 1 and start day 1
                        // gives a new date of 1950-01-07 and a difference of 6. The roster moves,
                        // and every detail time moves forward six days. A zero difference skips
                        // both updates.
                        if (rosterOffset.Difference.TotalDays != 0)
                        {
                            // Each roster uses two separate connections with no shared
                            // transaction. An error at either step leaves rosters handled earlier
                            // already changed.
                            UpdateWeekending(rosterOffset);
                            UpdateRosterDetail(rosterOffset.RosterId, (int)rosterOffset.Difference.TotalDays);
                        }
                    }
                }
            }
            
            // Always returns an empty string, whether or not anything changed.
            return string.Empty;
        }
    }

    /// <summary>
    /// Carries one roster through Execute: it is filled from the Roster row, given NewWeekending
    /// from the template dates, and then used for both updates.
    /// </summary>
    internal class RosterOffset
    {
        public int StandardWeek { get; set; }
        public Guid RosterId { get; set; }
        public DateTime NewWeekending { get; set; }
        public DateTime OldWeekending { get; set; }
        /// <summary>
        /// New minus old, so a later new date gives a positive offset that moves detail rows
        /// forward. Both sides are midnight values, so TotalDays is a whole number and the int cast
        /// loses nothing.
        /// </summary>
        public TimeSpan Difference
        {
            get
            {
                return this.NewWeekending - this.OldWeekending;
            }
        }
    }
}
