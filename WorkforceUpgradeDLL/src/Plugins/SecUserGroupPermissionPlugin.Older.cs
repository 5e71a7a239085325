/*
 * Converts each security group's legacy boolean permission columns into a single binary AccessKey.
 * Execute first calls RequiresRun to confirm the DoesManageSystemStructure column still exists.
 * RetrieveList then loads every group into SecurityGroup objects, and each object gets its flags
 * set before its AccessFlag is passed to SetAccessKey. One fixed group id receives every flag
 * value from 0 to 1023, while every other group gets the flags matching its true columns plus
 * ViewRosterEditor. Each helper opens and closes its own connection, so reads and writes share no
 * connection or transaction.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Comparator.Plugins;
using RENDALOR.Database.Comparator.Plugins.DbHelpers;
using System.Data.SqlClient;
using System.Data;
using WorkforceUpgrade.DLL.Plugins.DataObjects;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class SecUserGroupPermissionPlugin : SkeletonDbPlugin
    {
        public SecUserGroupPermissionPlugin()
            : base("SecurityUserGroup Permission Updater", PluginType.Database)
        {
            Init();
        }

        /// <summary>
        /// Returns true as soon as INFORMATION_SCHEMA yields one row, so the answer depends only on
        /// whether the column is present, not on any data. Only this one column is checked, and
        /// RetrieveList relies on the other legacy columns existing alongside it.
        /// </summary>
        private bool RequiresRun()
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                try
                {
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandText = @"SELECT * FROM INFORMATION_SCHEMA.COLUMNS
                                    WHERE TABLE_NAME='SecUserGroup' AND COLUMN_NAME='DoesManageSystemStructure'";
                        using (SqlDataReader dr = cm.ExecuteReader())
                        {
                            return dr.Read();
                        }
                    }
                }
                finally
                {
                    cn.Close();
                }
            }
        }

        /// <summary>
        /// Buffers every row into a list before returning, so the reader and connection are closed
        /// before Execute starts issuing updates. Columns are read by ordinal, so the SELECT order
        /// must match indexes 0 to 11 below. GetBoolean throws on a NULL value, so one NULL
        /// permission column stops the whole run. An empty table yields an empty list, and nothing
        /// is written.
        /// </summary>
        private IEnumerable<SecurityGroup> RetrieveList()
        {
            List<SecurityGroup> groups = new List<SecurityGroup>();
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                try
                {
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandText = @"SELECT Id, DoesManageSecurity,DoesManageSystemStructure,DoesManageFinancials,
                                                    ViewRosterFin,RosterCreate,ShiftCreate,TemplateCreate,SourceNew,SourceShift,SourceTemplate,
                                                    SourceExisting   
                                            FROM SecUserGroup";
                        using (SqlDataReader dr = cm.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                SecurityGroup group = new SecurityGroup();
                                group.Id = dr.GetGuid(0);
                                group.DoesManageSecurity = dr.GetBoolean(1);
                                group.DoesManageSystemStructure = dr.GetBoolean(2);
                                group.DoesManageFinancials = dr.GetBoolean(3);
                                group.ViewRosterFinancials = dr.GetBoolean(4);
                                group.CanCreateRosters = dr.GetBoolean(5);
                                group.CanCreateShifts = dr.GetBoolean(6);
                                group.CanCreateTemplates = dr.GetBoolean(7);
                                group.CanCreateFromNew = dr.GetBoolean(8);
                                group.CanCreateFromShift = dr.GetBoolean(9);
                                group.CanCreateFromTemplate = dr.GetBoolean(10);
                                group.CanCreateFromExisting = dr.GetBoolean(11);
                                groups.Add(group);
                            }
                        }
                    }
                }
                finally
                {
                    cn.Close();
                }
            }
            return groups;
        }

        /// <summary>
        /// Overwrites the AccessKey of the row whose Id matches; an unknown id updates zero rows
        /// without raising an error.
        /// </summary>
        private void SetAccessKey(Guid id, byte[] accessKey)
        {
            using (SqlConnection cn = new SqlConnection(ConnectionString))
            {
                cn.Open();
                try
                {
                    using (SqlCommand cm = cn.CreateCommand())
                    {
                        cm.CommandText = "UPDATE SecUserGroup SET AccessKey=@AccessKey WHERE Id=@Id";
                        SqlParameter parm = cm.CreateParameter();
                        parm.DbType = DbType.Guid;
                        parm.ParameterName = "@Id";
                        parm.Value = id;
                        cm.Parameters.Add(parm);

                        parm = cm.CreateParameter();
                        // 128 bytes is 1024 bits, the same count as the flag values Execute walks
                        // for the special group; for a binary parameter, Size caps how many bytes
                        // are sent.
                        parm.Size = 128;
                        parm.DbType = DbType.Binary;
                        parm.ParameterName = "@AccessKey";
                        parm.Value = accessKey;
                        cm.Parameters.Add(parm);
                        cm.ExecuteNonQuery();
                    }
                }
                finally
                {
                    cn.Close();
                }
            }            
        }
        

        /// <summary>
        /// Does nothing when the legacy column is absent, so a database that has already dropped it
        /// is left untouched; the returned string is empty either way.
        /// </summary>
        public override string Execute(object sender)
        {
            if (RequiresRun())
            {
                IEnumerable<SecurityGroup> groups = RetrieveList();

                foreach (SecurityGroup group in groups)
                {
                    if (group.Id == new Guid("A3E0E31A-DFDF-40B3-9390-9E3600DDF15A"))
                    {
                        // Casts every integer from 0 to 1023 to SecurityFlag, so values with no
                        // named enum member are passed to SetAccess too.
                        for (int i = 0; i < 1024; i++)
                        {
                            group.SetAccess((SecurityFlag)i, true);
                        }
                        SetAccessKey(group.Id, group.AccessFlag);  
                    }
                    else
                    {
                        // Each legacy column grants only its matching flag, and the boolean
                        // columns themselves are left unchanged in the table.
                        if (group.CanCreateFromExisting) group.SetAccess(SecurityFlag.SourceExisting, true);
                        if (group.CanCreateFromNew) group.SetAccess(SecurityFlag.SourceNew, true);
                        if (group.CanCreateFromShift) group.SetAccess(SecurityFlag.SourceShift, true);
                        if (group.CanCreateFromTemplate) group.SetAccess(SecurityFlag.SourceTemplate, true);
                        if (group.DoesManageFinancials) group.SetAccess(SecurityFlag.ManageFinancials, true);
                        if (group.DoesManageSecurity) group.SetAccess(SecurityFlag.ManageSecurity, true);
                        if (group.DoesManageSystemStructure) group.SetAccess(SecurityFlag.ManageSystemStructure, true);
                        if (group.ViewRosterFinancials) group.SetAccess(SecurityFlag.ViewRosterFinancials, true);
                        if (group.CanCreateRosters) group.SetAccess(SecurityFlag.CreateNewRosters, true);
                        if (group.CanCreateShifts) group.SetAccess(SecurityFlag.CreateNewShifts, true);
                        if (group.CanCreateTemplates) group.SetAccess(SecurityFlag.CreateNewTemplates, true);
                        // ViewRosterEditor has no legacy column and is granted unconditionally, so
                        // a group whose columns are all false still ends up with this one flag.
                        group.SetAccess(SecurityFlag.ViewRosterEditor, true);
                        // The key sent is built only from the flags set here, replacing whatever
                        // AccessKey the row held before.
                        SetAccessKey(group.Id, group.AccessFlag);  
                    }
                }

            }
            return string.Empty;
        }

    }
}
