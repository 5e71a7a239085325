/*
 * Normalizes Sysnet importer last-import-time keys in the Config table after an upgrade. It
 * lower-cases the part of each matching key that follows the 29-character prefix, then deletes all
 * but one row for any key that now occurs more than once. Execute must keep that order, since
 * lower-casing is what can make previously distinct keys equal. A failure while lower-casing
 * escapes Execute, while a failure while removing duplicates is only logged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Core;
using log4net;
using System.Data.SqlClient;

namespace WorkforceUpgrade.DLL.Plugins
{
    /// <summary>
    /// Update the Sysnet Importer config key so that the part after its prefix is lower case
    /// </summary>
    public class SysnetImporterConfigKeyUpdater : SkeletonDbPlugin
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SysnetImporterConfigKeyUpdater));

        /// <summary>
        /// Registers the plugin under its name as a post-upgrade step through the base constructor.
        /// </summary>
        public SysnetImporterConfigKeyUpdater()
            : base("SysnetImporterConfigKeyUpdater", PluginType.POST_UPGRADE)
        { }

        /// <summary>
        /// Set the config keys value to lower
        /// </summary>
        private void SetToLower()
        {
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        // 'SysnetImporter.LastImportTime' is 29 characters, so SUBSTRING from
                        // position 30 takes up to 39 characters after it;
                        // 'SysnetImporter.LastImportTimeSiteA' becomes
                        // 'SysnetImporter.LastImportTimesitea'.
                        Cm.CommandText = " UPDATE Config SET ConfigKey='SysnetImporter.LastImportTime' + LOWER(substring(configkey,30,39)) FROM Config WHERE ConfigKey LIKE '%SysnetImporter.LastImportTime%'";
                        Cm.ExecuteNonQuery();
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }

        }


        /// <summary>
        /// Gets all keys that have more than 1 value
        /// </summary>
        /// <returns></returns>
        private IEnumerable<String> GetDuplicateKeyValues()
        {
            // All keys are read into the list before returning, so this connection is closed
            // before RemoveDuplicateKey opens its own connection for each delete.
            List<String> Result = new List<String>();
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        // Groups by the full key and keeps only groups with more than one
                        // ConfigId, so each returned key appears once however many rows share it.
                        Cm.CommandText = "SELECT ConfigKey, COUNT(ConfigId) FROM Config GROUP By ConfigKey "
                                        + "HAVING ConfigKey LIKE '%SysnetImporter.LastImportTime%' AND COUNT(ConfigId) > 1";
                        using(SqlDataReader Dr=Cm.ExecuteReader())
                        {
                            while(Dr.Read())
                            {
                                Result.Add(Dr.GetString(0));
                            }
                        }
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }
            return Result;
        }

        /// <summary>
        /// Removes all rows apart from the most recent one for the key
        /// </summary>
        /// <param name="key"></param>
        private void RemoveDuplicateKey(String key)
        {
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        // Keeps the one row whose ConfigValue, read as a DATETIME, is latest and
                        // deletes the other rows with that key; if two rows share that value, TOP
                        // 1 keeps either one. A ConfigValue that cannot be converted makes the
                        // statement fail.
                        Cm.CommandText = "DELETE FROM Config WHERE ConfigKey=@ConfigKey AND ConfigId NOT IN (" +
                                                "SELECT TOP 1 ConfigId FROM Config " +
                                                "WHERE ConfigKey=@ConfigKey ORDER BY CONVERT(DATETIME, ConfigValue) DESC)";
                        SqlParameter Param = Cm.CreateParameter();
                        Param.ParameterName = "@ConfigKey";
                        Param.Value = (object)key ?? DBNull.Value;
                        Cm.Parameters.Add(Param);
                        Cm.ExecuteNonQuery();
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }
        }

        /// <summary>
        /// Removed duplicates from the config table
        /// </summary>
        private void RemoveDuplicates()
        {
            try
            {
                IEnumerable<String> KeyValues = GetDuplicateKeyValues();
                foreach (String Key in KeyValues)
                {
                    RemoveDuplicateKey(Key);
                }
            }
            catch (Exception ex)
            {
                // An error from the lookup or from any delete ends the loop, so keys after the
                // failing one keep their duplicates, but the exception goes no further than this
                // warning.
                log.Warn("Failed to remove duplicate keys from the Config table for Sysnet Importer", ex);
            }
        }

        public override string Execute(object sender)
        {
            SetToLower();
            RemoveDuplicates();
            return String.Empty;
        }
    }
}
