/*
 * Rewrites the stored access-key bit set of every security group except one fixed Id. Execute
 * loads the groups through RetrieveList and switches on flags 14–201, then clears a fixed list of
 * indices. It clears dependent flag groups wherever a group lacks the matching "manage" flag,
 * recomputes Interfaces, and clears the payroll flags. Each key is written back with SetAccessKey.
 * The helper methods only change the in-memory SecurityGroup; nothing reaches the database until
 * SetAccessKey runs.
 */
using System;
using System.Collections.Generic;
using RENDALOR.Database.Comparator.Plugins;
using WorkforceUpgrade.DLL.Plugins.DataObjects;
using System.Data.SqlClient;
using System.Data;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class SecUserGroupFullPermissionPlugin : SkeletonDbPlugin
    {
        public SecUserGroupFullPermissionPlugin()
            : base("SecUserGroupFullPermissionPlugin", PluginType.Database)
        {
            // Init is inherited and runs as soon as the plugin is constructed, before any Execute
            // call.
            this.Init();
        }

        /// <summary>
        /// Loads the Id and raw AccessKey of every SecUserGroup row except the one excluded by Id;
        /// that group's key is never read or rewritten here.
        /// </summary>
        private IEnumerable<SecurityGroup> RetrieveList()
        {
            List<SecurityGroup> list = new List<SecurityGroup>();
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "SELECT Id, AccessKey FROM SecUserGroup "+
                                            "WHERE Id <> 'A3E0E31A-DFDF-40B3-9390-9E3600DDF15A'"; 

                        using (SqlDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                SecurityGroup obj = new SecurityGroup();
                                obj.Id = reader.GetGuid(0);
                                // The binary column is taken as a byte array, which the
                                // SecurityGroup flag calls then read and modify.
                                obj.AccessFlag = (byte[])reader.GetValue(1);
                                list.Add(obj);
                            }
                        }
                    }
                }
                finally
                {
                    conn.Close();
                }
            }
            return list;
        }

        /// <summary>
        /// Sets or clears every flag in the system-structure set; Execute calls it with false when
        /// ManageSystemStructure is not granted.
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
        /// Includes Interfaces, which Execute recomputes afterwards, so the value set here does not
        /// last.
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
        /// Persists one group's modified key by Id in a single UPDATE on its own connection.
        /// </summary>
        private void SetAccessKey(Guid id, byte[] accessKey)
        {
            using (SqlConnection conn = new SqlConnection(this.ConnectionString))
            {
                conn.Open();
                try
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "UPDATE SecUserGroup SET AccessKey=@AccessKey WHERE Id=@Id";

                        SqlParameter p = cmd.CreateParameter();
                        p.DbType = DbType.Guid;
                        p.ParameterName = "@Id";
                        p.Value = id;
                        cmd.Parameters.Add(p);

                        p = cmd.CreateParameter();
                        // The binary parameter is declared with a size of 128 bytes.
                        p.Size = 128;
                        p.DbType = DbType.Binary;
                        p.ParameterName = "@AccessKey";
                        p.Value = accessKey;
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
        /// Returns an empty string. Groups are processed one by one, and each key is saved at the
        /// end of its own pass.
        /// </summary>
        public override string Execute(object sender)
        {
            IEnumerable<SecurityGroup> list = this.RetrieveList();
            foreach (SecurityGroup group in list)
            {
                //Configure Group to have full access
                for (int i = 14/*skip first 14*/; i < 202; i++)
                {
                    // Flags below 14 are not touched by this loop and keep the values read from
                    // the database.
                    group.SetAccess(i, true);
                }
                // These indices stay off for every group even after the blanket grant above; index
                // 14 is the loop's own first value.
                group.SetAccess(42, false);
                group.SetAccess(47, false);
                group.SetAccess(14, false);
                group.SetAccess(59, false);
                group.SetAccess(133, false);
                group.SetAccess(182, false);


                // The manage flags are read after the grant loop, so the key as modified above
                // decides which dependent sets are cleared.
                if (!group.HasAccessTo(SecurityFlag.ManageSystemStructure))
                {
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

                // Runs after both helper calls so its result is final: Interfaces ends up on
                // exactly when ManageFinancials or ManageSecurity is granted, whatever
                // SetManageSystemStructure or SetFinancials set before.
                if (group.HasAccessTo(SecurityFlag.ManageFinancials) || group.HasAccessTo(SecurityFlag.ManageSecurity))
                {
                    group.SetAccess(SecurityFlag.Interfaces, true);
                }
                else
                    group.SetAccess(SecurityFlag.Interfaces, false);

				// NewRosterEditorView is cleared whenever ViewRosterEditor is off; otherwise it
				// keeps whatever value it already had.
				if (!group.HasAccessTo(SecurityFlag.ViewRosterEditor))
				{
					group.SetAccess(SecurityFlag.NewRosterEditorView, false);
				}

                // These four payroll flags are cleared for every group regardless of the other
                // flags.
                group.SetAccess(SecurityFlag.PayrollGroupAll, false);
                group.SetAccess(SecurityFlag.PayrollWeeklyFinancialsView, false);
                group.SetAccess(SecurityFlag.PayrollWeeklyFinancialsExecute, false);
                group.SetAccess(SecurityFlag.PayrollWeeklyFinancialsAll, false);

                //Save...
                this.SetAccessKey(group.Id, group.AccessFlag);
            }
            return String.Empty;
        }
    }
}
