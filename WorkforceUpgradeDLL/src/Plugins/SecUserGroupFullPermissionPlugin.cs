/*
 * Rewrites the packed access key of every SecUserGroup row except the fixed-Id group that
 * SecUserGroupPermissionPlugin grants every flag. RetrieveList loads each group's Id and AccessKey
 * bytes. Execute then turns on a wide block of bit indices and clears a few of them again. It also
 * removes whole permission areas unless the group holds the matching Manage flag, settles
 * Interfaces and the payroll flags, and saves the result through SetAccessKey. The three Set
 * helpers only change the in-memory SecurityGroup; nothing reaches the database until SetAccessKey
 * runs.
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
    public class SecUserGroupFullPermissionPlugin : SkeletonDbPlugin
    {
        public SecUserGroupFullPermissionPlugin() : base("SecUserGroupFullPermissionPlugin", PluginType.Sql)
        {
            this.Init();
        }

        /// <summary>
        /// Loads all groups into memory and closes the reader and connection before Execute starts
        /// writing. A NULL AccessKey would make the byte[] cast throw.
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
                        // The excluded Id is the group that SecUserGroupPermissionPlugin gives
                        // every flag, so its key keeps exactly what is stored.
                        comm.CommandText = @"SELECT Id, AccessKey FROM SecUserGroup WHERE Id <> 'A3E0E31A-DFDF-40B3-9390-9E3600DDF15A'";
                        using (var reader = comm.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                var sg = new SecurityGroup();
                                sg.Id = reader.GetGuid(0);
                                sg.AccessFlag = (byte[])reader.GetValue(1);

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
        /// Sets every system-structure flag to value. Execute only calls this with false, for
        /// groups that lack ManageSystemStructure.
        /// </summary>
        private void SetManageSystemStructure(SecurityGroup group, bool value)
        {
            group.SetAccess(SecurityFlag.Departments, value);
            group.SetAccess(SecurityFlag.WageCategories, value);
            group.SetAccess(SecurityFlag.EmployeeTypes, value);
            group.SetAccess(SecurityFlag.RevenueStreams, value);
            group.SetAccess(SecurityFlag.DatabaseBackup, value);
            group.SetAccess(SecurityFlag.WageAwards, value);
            group.SetAccess(SecurityFlag.SystemCodes, value);
            group.SetAccess(SecurityFlag.OverideEntitlements, value);
            group.SetAccess(SecurityFlag.SiteSettings, value);
            group.SetAccess(SecurityFlag.PenaltyAllowanceSetup, value);
            group.SetAccess(SecurityFlag.LeaveSettings, value);
            group.SetAccess(SecurityFlag.Kiosks, value);
            group.SetAccess(SecurityFlag.RecurringAllowancesDeductions, value);
            group.SetAccess(SecurityFlag.Registration, value);
            group.SetAccess(SecurityFlag.WorkingHours, value);
            group.SetAccess(SecurityFlag.WorkingHoursCategories, value);
            group.SetAccess(SecurityFlag.DatabaseUpgrade, value);
            group.SetAccess(SecurityFlag.PayrollItemCodes, value);
            group.SetAccess(SecurityFlag.Interfaces, value);
        }

        /// <summary>
        /// Same pattern for financial entries and reports. Interfaces is also set here and in
        /// SetManageSystemStructure, but Execute overwrites it afterwards, so these calls never
        /// decide its final value.
        /// </summary>
        private void SetFinancials(SecurityGroup group, bool value)
        {
            group.SetAccess(SecurityFlag.EmployeeEntitlements, value);
            group.SetAccess(SecurityFlag.RevenueEntry, value);
            group.SetAccess(SecurityFlag.PayrollSummary, value);
            group.SetAccess(SecurityFlag.ReportWeeklyRevenue, value);
            group.SetAccess(SecurityFlag.ReportWageAnalysisSummary, value);
            group.SetAccess(SecurityFlag.ReportUnionFeeSummary, value);
            group.SetAccess(SecurityFlag.ReportRosterCostSummary, value);
            group.SetAccess(SecurityFlag.ReportRosterCostStatus, value);
            group.SetAccess(SecurityFlag.ReportEmployeePay, value);
            group.SetAccess(SecurityFlag.ReportEmployeeGrossToNet, value);
            group.SetAccess(SecurityFlag.ReportEmployeeDetails, value);
            group.SetAccess(SecurityFlag.Interfaces, value);
        }

        private void SetSecurity(SecurityGroup group, bool value)
        {
            group.SetAccess(SecurityFlag.Security, value);
        }

        /// <summary>
        /// Replaces the whole AccessKey column with the given bytes, declared as binary with size
        /// 128. One connection is opened per group.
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
            IEnumerable<SecurityGroup> groups = this.RetrieveList();

            foreach (SecurityGroup group in groups)
            {
                // set all modules and functions to true
                for (int i = 14; i < 202; i++)
                {
                    // Indices 14 to 201 are all turned on, whatever the group held before. Indices
                    // below 14 and from 202 up keep their stored values.
                    group.SetAccess(i, true);
                }

                // These six indices are cleared again for every group, 14 included, so the blanket
                // loop in effect leaves 15 to 201 on, apart from 42, 47, 59, 133 and 182.
                group.SetAccess(42, false);
                group.SetAccess(47, false);
                group.SetAccess(14, false);
                group.SetAccess(59, false);
                group.SetAccess(133, false);
                group.SetAccess(182, false);

                // Fin and sec
                if (!group.HasAccessTo(SecurityFlag.ManageSystemStructure))
                {
                    // The Manage checks run after the blanket loop and the clears, so they see any
                    // flag those steps just changed, not only the stored value.
                    this.SetManageSystemStructure(group, false);
                }
                if (!group.HasAccessTo(SecurityFlag.ManageFinancials))
                {
                    this.SetFinancials(group, false);
                }
                if (!group.HasAccessTo(SecurityFlag.ManageSecurity))
                {
                    this.SetSecurity(group, false);
                }

                // Interfaces ends up on exactly when the group can manage financials or security,
                // whatever the helpers above did to it.
                if (group.HasAccessTo(SecurityFlag.ManageFinancials) || group.HasAccessTo(SecurityFlag.ManageSecurity))
                {
                    group.SetAccess(SecurityFlag.Interfaces, true);
                }
                else
                {
                    group.SetAccess(SecurityFlag.Interfaces, false);
                }

                // A group without ViewRosterEditor loses NewRosterEditorView. A group that has it
                // keeps whatever the blanket loop left.
                if (!group.HasAccessTo(SecurityFlag.ViewRosterEditor))
                {
                    // set the new roster editor view flag to false
                    group.SetAccess(SecurityFlag.NewRosterEditorView, false);
                }

                // These payroll flags are cleared for every group, regardless of its other rights.
                group.SetAccess(SecurityFlag.PayrollGroupAll, false);
                group.SetAccess(SecurityFlag.PayrollWeeklyFinancialsView, false);
                group.SetAccess(SecurityFlag.PayrollWeeklyFinancialsExecute, false);
                group.SetAccess(SecurityFlag.PayrollWeeklyFinancialsAll, false);

                // Saves the group's key at once. A failure here leaves groups handled earlier
                // already rewritten.
                this.SetAccessKey(group.Id, group.AccessFlag);
            }

            // Returns an empty string. Nothing stops a second run, which repeats the same steps on
            // the keys already rewritten.
            return string.Empty;
        }
    }    
}
