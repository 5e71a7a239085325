/*
 * Realigns the weekending dates of the rosters dated between 1950-01-01 and 1950-03-01, as
 * selected by Execute, to the site's configured start day of week, and shifts their detail rows by
 * the same number of days. Execute does nothing unless a SiteSetting table exists. It reads the
 * matching rosters and builds four consecutive weekly target dates from the first weekending on or
 * after 1950-01-01. It then picks the target matching each roster's SWWeek value. Where the date
 * changes, Roster is updated first and then every date column in RosterDetail. Each query opens
 * and closes its own connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RENDALOR.Database.Comparator.Plugins;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class RosterTemplateWeekendingPlugin : SkeletonDbPlugin
    {
        /// <summary>
        /// Shared by every instance and tagged with this plugin's type, so the update messages
        /// below can be filtered by class.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(RosterTemplateWeekendingPlugin));
        public RosterTemplateWeekendingPlugin()
            : base("RosterTemplateWeekendingPlugin", PluginType.Database)
        {

        }

        /// <summary>
        /// Moves every scheduled and actual date/time of one roster's detail rows by a signed
        /// number of whole days; a negative value moves them earlier.
        /// </summary>
        private void UpdateRosterDetail(Guid rosterId, int days)
        {
            log.InfoFormat("Updating RosterDetail for roster {0} offsetting by {1} days", rosterId, days);
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        // DATEADD yields NULL for a NULL input, so unused break or actual columns
                        // stay NULL while populated ones move by the same offset as
                        // RosterDetailDate.
                        cmd.CommandText = @"UPDATE RosterDetail SET 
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

                        // Typed parameters carry the offset and roster id; the same local is
                        // reused for the second parameter after the first is added.
                        SqlParameter p = cmd.CreateParameter();
                        p.DbType = System.Data.DbType.Int32;
                        p.ParameterName = "@Days";
                        p.Value = days;
                        cmd.Parameters.Add(p);

                        p = cmd.CreateParameter();
                        p.DbType = System.Data.DbType.Guid;
                        p.ParameterName = "@Id";
                        p.Value = rosterId;
                        cmd.Parameters.Add(p);

                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Writes the roster's NewWeekending into Roster.WeekendingDate; RosterDetail is shifted
        /// separately by UpdateRosterDetail.
        /// </summary>
        private void UpdateWeekending(RosterOffset offset)
        {
            log.InfoFormat("Updating Template/Shift roster weekending for Roster:{0} from w/e: {1} to w/e:{2}",
                    offset.RosterId, offset.OldWeekending, offset.NewWeekending);
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "UPDATE Roster SET WeekendingDate=@Date WHERE Id=@Id";

                        SqlParameter p = cmd.CreateParameter();
                        p.DbType = System.Data.DbType.Guid;
                        p.ParameterName = "@Id";
                        p.Value = offset.RosterId;
                        cmd.Parameters.Add(p);

                        p = cmd.CreateParameter();
                        // Sent as a SQL date, so only the calendar day of NewWeekending is stored.
                        p.DbType = System.Data.DbType.Date;
                        p.ParameterName = "@Date";
                        p.Value = offset.NewWeekending;
                        cmd.Parameters.Add(p);

                        cmd.ExecuteNonQuery();
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Maps .NET DayOfWeek (Sunday = 0 … Saturday = 6) onto a 1–7 numbering with Sunday = 1 and
        /// Saturday = 7, the same scale Weekending uses for startDayOfWeek.
        /// </summary>
        public int SqlDayOfWeek(DateTime source)
        {
            return (int)source.DayOfWeek + 1;
        }

        /// <summary>
        /// Returns the first date on or after source that falls on the day before startDayOfWeek,
        /// which is the last day of that week.
        /// </summary>
        public DateTime Weekending(DateTime source, int startDayOfWeek)
        {
            // Returned as is so the search loop never steps past the largest representable date.
            if (source == DateTime.MaxValue)
                return source;

            // Any start day outside 1–7 skips the search and returns source unchanged.
            if (startDayOfWeek >= 1 && startDayOfWeek <= 7)
            {
                // the dayOfWeek returned from SqlDayOfWeek is relative to Sunday being start of the week ==> 1
                // need to adjust for that
                int targetIndex = 0;
                // The week ends the day before it starts: start 1 (Sunday) wraps to 7 (Saturday);
                // start 2 (Monday) gives 1 (Sunday), and so on.
                if (startDayOfWeek == 1)
                    targetIndex = 7;
                else
                    targetIndex = startDayOfWeek - 1;

                // Advances one day at a time, at most six steps. With source 1950-01-01 (a Sunday)
                // and start day 1, target 7 is reached on 1950-01-07; with start day 2, target 1
                // matches at once and 1950-01-01 is returned.
                for (; SqlDayOfWeek(source) != targetIndex; source = source.AddDays(1)) { }

            }

            return source;
        }

        /// <summary>
        /// Reads StartDayOfWeek from the SiteSetting row with the highest Id.
        /// </summary>
        private int StartDayOfWeek()
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT StartDayOfWeek FROM SiteSetting WHERE Id=(SELECT MAX(Id) FROM SiteSetting)";

                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // GetByte requires the column to be a tinyint; the value is
                                // widened to int for Weekending.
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
            // Reached only when SiteSetting has no rows.
            return 1; //Default to Sunday
        }

        /// <summary>
        /// Builds four consecutive weekly dates, indexed 0–3 by standard week minus one. With a
        /// Sunday start they are 1950-01-07, 01-14, 01-21 and 01-28.
        /// </summary>
        private DateTime[] GetTemplateWeekending()
        {
            int StartDayOfWeek = this.StartDayOfWeek();
            return new DateTime[] {
                                        this.Weekending(new DateTime(1950,1,1), StartDayOfWeek),  
                                        this.Weekending(new DateTime(1950,1,1), StartDayOfWeek).AddDays(7),  
                                        this.Weekending(new DateTime(1950,1,1), StartDayOfWeek).AddDays(14),
                                        this.Weekending(new DateTime(1950,1,1), StartDayOfWeek).AddDays(21)                                        
                                };
        }

        /// <summary>
        /// True when a user table named SiteSetting exists in the connected database. Execute
        /// checks it first because StartDayOfWeek queries that table.
        /// </summary>
        private bool TableExists()
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = @"SELECT name FROM sys.tables WHERE name='SiteSetting'";

                        using (SqlDataReader reader = cmd.ExecuteReader())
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

        /// <summary>
        /// Returns an empty string in every case. All rosters are read and the reader's connection
        /// is closed before any update runs.
        /// </summary>
        public override string Execute(object sender)
        {
            if (this.TableExists())
            {
                List<RosterOffset> rosters = new List<RosterOffset>();
                using (SqlConnection conn = new SqlConnection(this.ConnectionString))
                {
                    conn.Open();
                    try
                    {
                        using (SqlCommand cmd = conn.CreateCommand())
                        {
                            // Only rosters dated from 1950-01-01 to 1950-03-01 inclusive are
                            // touched; SWWeek is read as a byte, so the column must be a tinyint.
                            cmd.CommandText = @"SELECT Id, SWWeek,WeekendingDate FROM Roster WHERE WeekendingDate BETWEEN '1950-01-01' AND '1950-03-01'";

                            using (SqlDataReader reader = cmd.ExecuteReader())
                            {
                                while (reader.Read())
                                {
                                    RosterOffset offset = new RosterOffset();
                                    offset.RosterId = reader.GetGuid(0);
                                    offset.StandardWeek = reader.GetByte(1);
                                    // The time part is dropped so Difference comes out in whole
                                    // days.
                                    offset.OldWeekending = reader.GetDateTime(2).Date;
                                    rosters.Add(offset);
                                }
                            }
                        }
                    }
                    finally
                    {
                        conn.Close();
                    }
                }

                if (rosters.Any())
                {
                    DateTime[] TemplateWeekending = this.GetTemplateWeekending();
                    foreach (RosterOffset roster in rosters)
                    {
                        // SWWeek 1–4 picks one of the four template dates; any other value falls
                        // outside the array and throws.
                        roster.NewWeekending = TemplateWeekending[roster.StandardWeek - 1];
                        // Rosters already on their target date are left alone. For example, old
                        // 1950-01-08 and new 1950-01-07 give −1, so both updates run.
                        if (roster.Difference.TotalDays != 0)
                        {
                            this.UpdateWeekending(roster);
                            // Uses the same offset as the weekending change, so detail dates stay
                            // in the same position relative to the new weekending.
                            this.UpdateRosterDetail(roster.RosterId, (int)roster.Difference.TotalDays);
                        }
                    }
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Per-roster working data: identifiers and dates read from Roster, plus the target date
        /// computed in Execute.
        /// </summary>
        class RosterOffset
        {
            public int StandardWeek { get; set; }
            public Guid RosterId { get; set; }

            public DateTime NewWeekending { get; set; }
            public DateTime OldWeekending { get; set; }

            /// <summary>
            /// Recomputed on every read from the two dates, so NewWeekending must be set before it
            /// is used.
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
}
