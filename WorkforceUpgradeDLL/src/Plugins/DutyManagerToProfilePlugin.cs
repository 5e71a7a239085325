/*
 * Post-upgrade step that gives each duty manager without a security login a new SecUser account in
 * a shared Duty Managers group, then links the account back to the employee. Execute first makes
 * sure the group exists, then reads the qualifying employees into a list. For each employee it
 * picks a free username, inserts the user and sets Employee.SecUserId. Every helper opens and
 * closes its own connection, so no two steps share a connection or a transaction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RENDALOR.Database.Comparator.Plugins;
using WorkforceUpgrade.DLL.Plugins.DataObjects;
using System.Data.SqlClient;
using System.Data;

namespace WorkforceUpgrade.DLL.Plugins
{
    public class DutyManagerToProfilePlugin : SkeletonDbPlugin
    {
        #region Class Constructors

        public DutyManagerToProfilePlugin()
            : base("DutyManagerToProfilePlugin", PluginType.PostPlugin)
        {
        }
        #endregion

        /// <summary>
        /// Fixed id for the Duty Managers group, so every run and every database refers to the same
        /// SecUserGroup row.
        /// </summary>
        private static Guid DutyManagerGroupId = new Guid("635BCBE7-FB57-4841-869A-A0CA0096BE48");

        /// <summary>
        /// Selects employees flagged IsDutyManager that have no SecUserId. Once linked, an employee
        /// drops out of this query, so a rerun handles only employees not yet linked.
        /// </summary>
        private IEnumerable<EmployeeWithDutyCode> RetrieveEmployees()
        {
            List<EmployeeWithDutyCode> list = new List<EmployeeWithDutyCode>();

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT Id, FirstName FROM Employee WHERE IsDutyManager=1 AND SecUserId IS NULL";
                        // All rows are read into the list, and the connection is closed, before
                        // the caller starts writing, so the per-employee inserts never run while
                        // this reader is open.
                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                list.Add(new EmployeeWithDutyCode() { 
                                    Id = reader.GetGuid(0),
                                    FirstName = reader.GetString(1)
                                });
                            }
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return list;
        }

        /// <summary>
        /// Returns the fixed group id whether the row was just inserted or was already present.
        /// </summary>
        private Guid CreateSecurityUserGroup()
        {

            // The group's access key is built in memory with the KioskGroupAll flag set, and its
            // AccessFlag bytes are sent as a binary parameter of size 128.
            SecurityGroup group = new SecurityGroup();
            group.SetAccess(SecurityFlag.KioskGroupAll, true);

            Guid groupId = DutyManagerGroupId;

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        // IF NOT EXISTS makes the insert a no-op when the group already exists, so
                        // a rerun keeps the existing description and access key.
                        command.CommandText = @"IF NOT EXISTS (SELECT 1 FROM SecUserGroup WHERE Id=@Id) INSERT INTO SecUserGroup (Id, Description, AccessKey) VALUES(@Id, 'Duty Managers', @AccessKey)";
                        SqlParameter param = command.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@Id";
                        param.Value = groupId;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.Size = 128;
                        param.DbType = DbType.Binary;
                        param.ParameterName = "@AccessKey";
                        param.Value = group.AccessFlag;
                        command.Parameters.Add(param);

                        command.ExecuteNonQuery();
                    }
                }
                finally
                {
                    connection.Close();
                }
            }



            
            return groupId;
        }

        /// <summary>
        /// Setting SecUserId is what removes the employee from the results of RetrieveEmployees on
        /// later runs.
        /// </summary>
        private void LinkEmployee(Guid employeeId, Guid userId)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "UPDATE Employee SET SecUserId=@UserId WHERE Id=@Id";
                        SqlParameter param = command.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@Id";
                        param.Value = employeeId;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@UserId";
                        param.Value = userId;
                        command.Parameters.Add(param);

                        command.ExecuteNonQuery();
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Returns true when at least one SecUser row has this user name; only whether the reader
        /// yields a first row matters.
        /// </summary>
        private Boolean Exists(String username)
        {
            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT Id FROM SecUser WHERE UserName=@UserName";
                        SqlParameter param = command.CreateParameter();
                        param.DbType = DbType.String;
                        param.ParameterName = "@UserName";
                        param.Value = username;
                        command.Parameters.Add(param);

                        using (SqlDataReader reader = command.ExecuteReader())
                        {
                            return reader.Read();
                        }
                    }
                }
                finally
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Tries the first name as it is, then appends 1, 2, 3 and so on, with one query per
        /// candidate. With Anna and Anna1 already taken, the result is Anna2. Names created earlier
        /// in the same run are seen as well, because each user is inserted before the next name is
        /// chosen.
        /// </summary>
        private String UniqueUsername(EmployeeWithDutyCode employee)
        {
            String username = employee.FirstName;
            int num = 0;
            while (Exists(username))
            {
                num++;
                username = employee.FirstName + num.ToString();
            }

            return username;
        }

        /// <summary>
        /// Picks the username, generates the id and inserts the user into the given group with
        /// AreaSecurity and DoesManagePayroll both off; the id is returned so the caller can link
        /// it.
        /// </summary>
        private Guid CreateSecurityUser(Guid groupId, EmployeeWithDutyCode employee)
        {
            String username = UniqueUsername(employee);
            // The user id is a fresh Guid, unrelated to the employee's id.
            Guid userId = Guid.NewGuid();

            using (SqlConnection connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                try
                {
                    using (SqlCommand command = connection.CreateCommand())
                    {
                        command.CommandText = @"INSERT INTO SecUser (Id, SecUserGroupId, UserName, Password, AreaSecurity, DoesManagePayroll) 
                                        VALUES(@Id, @GroupId, @UserName, @Password, @AreaSecurity, @DoesManagePayroll)";
                        SqlParameter param = command.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@Id";
                        param.Value = userId;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.DbType = DbType.Guid;
                        param.ParameterName = "@GroupId";
                        param.Value = groupId;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.DbType = DbType.String;
                        param.ParameterName = "@UserName";
                        param.Value = username;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.DbType = DbType.String;
                        param.ParameterName = "@Password";
                        param.Value = employee.FirstName;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.DbType = DbType.Boolean;
                        param.ParameterName = "@AreaSecurity";
                        param.Value = false;
                        command.Parameters.Add(param);

                        param = command.CreateParameter();
                        param.DbType = DbType.Boolean;
                        param.ParameterName = "@DoesManagePayroll";
                        param.Value = false;
                        command.Parameters.Add(param);

                        command.ExecuteNonQuery();
                    }
                }
                finally
                {
                    connection.Close();
                }
            }

            return userId;
        }

        /// <summary>
        /// The group is created first because every SecUser row stores its id in SecUserGroupId.
        /// Each employee is linked straight after its user is created, before the next employee is
        /// handled.
        /// </summary>
        public override String Execute(object sender)
        {
            //Create Duty Manager Group
            Guid groupId = CreateSecurityUserGroup();

            //Retrieve Duty Managers
            IEnumerable<EmployeeWithDutyCode> employees = RetrieveEmployees();

            //Create their securityGroups
            foreach (EmployeeWithDutyCode employee in employees)
            {
                // If an insert fails partway through, the users already created for earlier
                // employees stay created and linked, and a rerun skips those employees.
                Guid userId = CreateSecurityUser(groupId, employee);

                //Link 
                LinkEmployee(employee.Id, userId);
            }

            return string.Empty;
        }
    }
}
