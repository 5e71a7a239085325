/*
 * Copies warning settings from the latest WarningMaster record into the Config table as SITEPARAM
 * rows after an upgrade. Execute first takes a group id from the Area table and then checks that
 * Config already holds rows; only when the id is not empty and Config is not empty does
 * ImportWarningConfig run. That method issues seven INSERT ... SELECT statements on one connection
 * and one command, each mapping one WarningMaster column to a fixed 'Warning.' key. The statements
 * share no transaction, so if one fails the inserts before it stay in place.
 */
using System;
using System.Linq;
using System.Text;
using RENDALOR.Database.Comparator.Plugins;
using log4net;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class WarningConfigConverterPlugin : SkeletonDbPlugin
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(WarningConfigConverterPlugin));

        public WarningConfigConverterPlugin()
            : base("Warning Config Converter", PluginType.POST_UPGRADE)
        { }


        /// <summary>
        /// Returns true when the Config table has at least one row; the COUNT from ExecuteScalar is
        /// converted with the invariant culture.
        /// </summary>
        private Boolean ShouldRun()
        {
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        Cm.CommandText = "SELECT COUNT(*) FROM Config";
                        return Convert.ToInt32(Cm.ExecuteScalar(), System.Globalization.CultureInfo.InvariantCulture) > 0;
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }
        }

        /// <summary>
        /// Opens its own connection and returns the first GroupId read; the finally block closes
        /// the connection even on that early return.
        /// </summary>
        private Guid GroupId()
        {
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        // The query has no WHERE or ORDER BY, so the id comes from whichever Area
                        // row the server returns first; an empty Area table yields Guid.Empty,
                        // which makes Execute skip the import.
                        Cm.CommandText = "SELECT GroupId FROM Area";
                        using (SqlDataReader Dr = Cm.ExecuteReader())
                        {
                          if (Dr.Read())
                          {
                              return Dr.GetGuid(0);
                          }
                        }
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }
            return Guid.Empty;
        }

        /// <summary>
        /// Nothing here looks for existing 'Warning.' keys, so each call inserts a fresh set of
        /// rows.
        /// </summary>
        private void ImportWarningConfig(Guid groupId)
        {
            log.Info("Importing Warning Configuration");
            StringBuilder Sql = new StringBuilder();
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        // The @GroupId parameter is added once and stays on the command, so all
                        // seven statements below reuse it as the GroupId of every row they insert.
                        SqlParameter param = Cm.CreateParameter();
                        param.ParameterName = "@GroupId";
                        param.DbType = System.Data.DbType.Guid;
                        param.Value = groupId;
                        Cm.Parameters.Add(param);

                        log.Debug("Site Target");
                        // Each row gets a new ConfigId from dbo.CombGuid applied to NewId(). Only
                        // WarningMaster rows whose ValidFrom equals the maximum are copied: two
                        // rows sharing that date insert two Config rows for the key, and an empty
                        // WarningMaster makes MAX return NULL so nothing is inserted.
                        Sql.Append("INSERT INTO Config (ConfigId,ConfigName,ConfigKey,ConfigValue,GroupId)");
                        Sql.Append(" SELECT dbo.CombGuid(NewId()),'SITEPARAM', 'Warning.SiteTargets',WarnSiteTargets ,@GroupId FROM WarningMaster");
                        Sql.Append(" WHERE ValidFrom = (SELECT MAX(ValidFrom) FROM WarningMaster)");
                        Cm.CommandText = Sql.ToString();
                        Cm.ExecuteNonQuery();

                        log.Debug("Employee in Penalty");
                        // Setting Length to 0 empties the builder so this statement's text does
                        // not get appended to the previous one.
                        Sql.Length = 0;
                        Sql.Append("INSERT INTO Config (ConfigId,ConfigName,ConfigKey,ConfigValue,GroupId)");
                        Sql.Append(" SELECT dbo.CombGuid(NewId()),'SITEPARAM', 'Warning.EmployeeRosteredInPenalty',WarnPenaltiesApply ,@GroupId FROM WarningMaster");
                        Sql.Append(" WHERE ValidFrom = (SELECT MAX(ValidFrom) FROM WarningMaster)");
                        Cm.CommandText = Sql.ToString();
                        Cm.ExecuteNonQuery();

                        log.Debug("Employee rostered when not available");
                        Sql.Length = 0;
                        Sql.Append("INSERT INTO Config (ConfigId,ConfigName,ConfigKey,ConfigValue,GroupId)");
                        Sql.Append(" SELECT dbo.CombGuid(NewId()),'SITEPARAM', 'Warning.EmployeeAvailability',WarnEmpAvail ,@GroupId FROM WarningMaster");
                        Sql.Append(" WHERE ValidFrom = (SELECT MAX(ValidFrom) FROM WarningMaster)");
                        Cm.CommandText = Sql.ToString();
                        Cm.ExecuteNonQuery();

                        log.Debug("Rosters incomplete");
                        Sql.Length = 0;
                        Sql.Append("INSERT INTO Config (ConfigId,ConfigName,ConfigKey,ConfigValue,GroupId)");
                        Sql.Append(" SELECT dbo.CombGuid(NewId()),'SITEPARAM', 'Warning.IncompleteRoster',WarnRosterIncomplete ,@GroupId FROM WarningMaster");
                        Sql.Append(" WHERE ValidFrom = (SELECT MAX(ValidFrom) FROM WarningMaster)");
                        Cm.CommandText = Sql.ToString();
                        Cm.ExecuteNonQuery();

                        log.Debug("Forecast revenue not available");
                        Sql.Length = 0;
                        Sql.Append("INSERT INTO Config (ConfigId,ConfigName,ConfigKey,ConfigValue,GroupId)");
                        Sql.Append(" SELECT dbo.CombGuid(NewId()),'SITEPARAM', 'Warning.ForecastRevenueNotSupplied',WarnFCastRevNoAvail ,@GroupId FROM WarningMaster");
                        Sql.Append(" WHERE ValidFrom = (SELECT MAX(ValidFrom) FROM WarningMaster)");
                        Cm.CommandText = Sql.ToString();
                        Cm.ExecuteNonQuery();

                        log.Debug("Actual revenue not available");
                        Sql.Length = 0;
                        Sql.Append("INSERT INTO Config (ConfigId,ConfigName,ConfigKey,ConfigValue,GroupId)");
                        Sql.Append(" SELECT dbo.CombGuid(NewId()),'SITEPARAM', 'Warning.ActualRevenueNotSpecified',WarnActRevNotSpecified ,@GroupId FROM WarningMaster");
                        Sql.Append(" WHERE ValidFrom = (SELECT MAX(ValidFrom) FROM WarningMaster)");
                        Cm.CommandText = Sql.ToString();
                        Cm.ExecuteNonQuery();

                        log.Debug("Employee Hours outside min/max range");
                        Sql.Length = 0;
                        Sql.Append("INSERT INTO Config (ConfigId,ConfigName,ConfigKey,ConfigValue,GroupId)");
                        Sql.Append(" SELECT dbo.CombGuid(NewId()),'SITEPARAM', 'Warning.EmployeeHoursOutsideMinMax',WarnEmpHours ,@GroupId FROM WarningMaster");
                        Sql.Append(" WHERE ValidFrom = (SELECT MAX(ValidFrom) FROM WarningMaster)");
                        Cm.CommandText = Sql.ToString();
                        Cm.ExecuteNonQuery();
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }
        }

        public override string Execute(object sender)
        {
            log.Info("Warning Configuration Converter Plugin");
            Guid groupId = GroupId();
            // The && short-circuits, so ShouldRun only queries Config when a group id was found.
            if (groupId != Guid.Empty && ShouldRun())
            {
                ImportWarningConfig(groupId);
            }
            // The plugin returns an empty string whether or not the import ran.
            return String.Empty;
        }
    }
}
