/*
 * Records the installed version in the AppVersion table after an upgrade, unless a row for that
 * version already exists. Execute reads the 'Version' install property and does nothing when it is
 * missing; otherwise IsLatestVersion looks for a matching row and SetDbVersion inserts one only
 * when none is found, so running again with the same version adds no second row.
 */
using System;
using RENDALOR.Database.Comparator.Plugins;
using log4net;
using System.Data.SqlClient;
using RENDALOR.Database.Comparator.Core;

namespace WorkforceUpgrade.DLL.Plugins
{
    /// <summary>
    /// Plugin to update the database version
    /// </summary>
    public class VersionUpdatePlugin : SkeletonDbPlugin
    {
        public VersionUpdatePlugin()
            : base("Version Updater", PluginType.POST_UPGRADE)
        { }

        /// <summary>
        /// Returns true when at least one AppVersion row has the given DatabaseVersion; only the
        /// first row is read, so extra matching rows make no difference.
        /// </summary>
        private Boolean IsLatestVersion(String version)
        {
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cm = Cn.CreateCommand())
                    {
                        Cm.CommandText = "SELECT UpdateDate FROM AppVersion WHERE DatabaseVersion=@DatabaseVersion";
                        SqlParameter Param = Cm.CreateParameter();
                        Param.ParameterName = "@DatabaseVersion";
                        Param.Value = version;
                        Cm.Parameters.Add(Param);
                        using (SqlDataReader Dr = Cm.ExecuteReader())
                        {
                            return Dr.Read();
                        }
                    }

                }
                finally
                {
                    Cn.Close();
                }
            }

        }

        private void SetDbVersion(String version)
        {
            using (SqlConnection Cn = new SqlConnection(ConnectionString))
            {
                Cn.Open();
                try
                {
                    using (SqlCommand Cmd = Cn.CreateCommand())
                    {
                        // Inserts a row stamped with the server's current time by GETDATE(),
                        // storing the same version string as the database version and as both
                        // minimum versions.
                        Cmd.CommandText =   "INSERT INTO AppVersion (UpdateDate,DatabaseVersion,MinLorlaTorVersion,MinKioskVersion) " +
                                            "VALUES (GETDATE(),@DatabaseVersion,@MinLorlaTorVersion,@MinKioskVersion)";
                        SqlParameter UpdateParam = Cmd.CreateParameter();
                        UpdateParam.ParameterName = "@DatabaseVersion";
                        UpdateParam.Value = version;
                        Cmd.Parameters.Add(UpdateParam);
                        UpdateParam = Cmd.CreateParameter();
                        UpdateParam.ParameterName = "@MinLorlaTorVersion";
                        UpdateParam.Value = version;
                        Cmd.Parameters.Add(UpdateParam);
                        UpdateParam = Cmd.CreateParameter();
                        UpdateParam.ParameterName = "@MinKioskVersion";
                        UpdateParam.Value = version;
                        Cmd.Parameters.Add(UpdateParam);
                        Cmd.ExecuteNonQuery();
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
            // The property comes from the shared GlobalInstallProperties instance, so it must be
            // set before this plugin runs for anything to be recorded.
            InstallProperty prop = GlobalInstallProperties.Instance().Property("Version");
            if (prop != null)
            {
                string version = prop.Value;
                if (!IsLatestVersion(version))
                {
                    SetDbVersion(version);
                }
            }
            return String.Empty;
        }

    }
}
