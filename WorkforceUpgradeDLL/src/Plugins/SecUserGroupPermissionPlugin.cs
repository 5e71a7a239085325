/*
 * Converts the legacy boolean permission columns of SecUserGroup into flags in the packed
 * AccessKey. It runs only while the DoesManageSystemStructure column still exists. RetrieveList
 * loads each group's booleans into a new SecurityGroup. Execute then sets the matching flag for
 * every true value, always adds ViewRosterEditor, and saves the key through SetAccessKey. The
 * group with the fixed Id instead receives every flag from 0 to 1023. The stored AccessKey is
 * never read here, so each group's key is replaced rather than merged.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using RENDALOR.Database.Comparator.Plugins;
using WorkforceUpgrade.DLL.Plugins.DataObjects;

namespace WorkforceUpgrade.DLL.Plugins
{
    // ReSharper disable once InconsistentNaming
    public class SecUserGroupPermissionPlugin : SkeletonDbPlugin
    {
        public SecUserGroupPermissionPlugin() : base("SecurityUserGroup Permission Updater", PluginType.Sql)
        {
            this.Init();
        }

        /// <summary>
        /// Reports whether the legacy DoesManageSystemStructure column is still on SecUserGroup.
        /// Once that column is dropped, Execute does nothing.
        /// </summary>
        private bool RequiresRun()
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"SELECT * FROM INFORMATION_SCHEMA.COLUMNS
                                    WHERE TABLE_NAME='SecUserGroup' AND COLUMN_NAME='DoesManageSystemStructure'";

                        using (var read = comm.ExecuteReader())
                        {
                            // Read() is true when the metadata query returned a row for the
                            // column.
                            return read.Read();                            
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
        }

        /// <summary>
        /// Reads the eleven legacy booleans for every group, the fixed-Id group included.
        /// GetBoolean throws if any of these columns holds NULL.
        /// </summary>
        private IEnumerable<SecurityGroup> RetrieveList()
        {
            List<SecurityGroup> sgs = new List<SecurityGroup>();

            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"SELECT Id, DoesManageSecurity,DoesManageSystemStructure,DoesManageFinancials,
                                                    ViewRosterFin,RosterCreate,ShiftCreate,TemplateCreate,SourceNew,SourceShift,SourceTemplate,
                                                    SourceExisting   
                                            FROM SecUserGroup";
                        using (var reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                // This object's AccessFlag starts from whatever the SecurityGroup
                                // constructor gives, not from the database.
                                var sg = new SecurityGroup();
                                sg.Id = reader.GetGuid(0);
                                sg.DoesManageSecurity = reader.GetBoolean(1);
                                sg.DoesManageSystemStructure = reader.GetBoolean(2);
                                sg.DoesManageFinancials = reader.GetBoolean(3);
                                sg.ViewRosterFinancials = reader.GetBoolean(4);
                                sg.CanCreateRosters = reader.GetBoolean(5);
                                sg.CanCreateShifts = reader.GetBoolean(6);
                                sg.CanCreateTemplates = reader.GetBoolean(7);
                                sg.CanCreateFromNew = reader.GetBoolean(8);
                                sg.CanCreateFromShift = reader.GetBoolean(9);
                                sg.CanCreateFromTemplate = reader.GetBoolean(10);
                                sg.CanCreateFromExisting = reader.GetBoolean(11);

                                sgs.Add(sg);
                            }
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }

            return sgs;
        }

        /// <summary>
        /// Replaces the whole AccessKey column with the given bytes, sent as binary with size 128.
        /// </summary>
        private void SetAccessKey(Guid id, byte[] accessKey)
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        comm.CommandText = @"UPDATE SecUserGroup SET AccessKey=@AccessKey WHERE Id=@Id";

                        var param = comm.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@Id";
                        param.Value = id;
                        comm.Parameters.Add(param);

                        param = comm.CreateParameter();
                        param.Size = 128;
                        param.DbType = DbType.Binary;
                        param.ParameterName = "@AccessKey";
                        param.Value = accessKey;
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
        /// Should retrieve the SecUserGroup records and insert the new records based on the UserGroup record options that correlate
        /// </summary>
        /// <returns></returns>
        public override string Execute(object sender)
        {
            if (this.RequiresRun())
            {
                IEnumerable<SecurityGroup> groups = this.RetrieveList();

                foreach (SecurityGroup group in groups)
                {
                    // Only this one fixed Id takes the full-control branch; every other group goes
                    // through the column mapping below.
                    if (group.Id == new Guid("A3E0E31A-DFDF-40B3-9390-9E3600DDF15A"))
                    {
                        // administrators - just give full control
                        for (int i = 0; i < 1024; i++)
                        {
                            // The int is cast straight to SecurityFlag, so all 1024 positions are
                            // set whether or not the enum names them.
                            group.SetAccess((SecurityFlag)i, true);
                        }

                        this.SetAccessKey(group.Id, group.AccessFlag);
                    }
                    else
                    {
                        // Each mapping only ever sets a flag. A false column leaves that bit as
                        // the new SecurityGroup had it, so no flag is cleared here.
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
                        // Old System only had access to both edit and read

                        group.SetAccess(SecurityFlag.ViewRosterEditor, true);
                        // Each key is saved as soon as it is built, on its own connection. A
                        // failure part way through leaves earlier groups converted, while
                        // RequiresRun still returns true for a later run.
                        this.SetAccessKey(group.Id, group.AccessFlag);
                    }
                }
            }
            // Returns an empty string whether or not the conversion ran.
            return string.Empty;
        }
    }
}
