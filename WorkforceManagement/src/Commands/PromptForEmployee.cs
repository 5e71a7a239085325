/*
 * Shows a single-select search dialog over Employee rows and returns the chosen employee, loaded
 * through the employee manager, as the command result. The rows are limited to the configured
 * group, a fixed status code and the employees reported for the current user's token, and
 * optionally to one site. SiteId is read from the command's parameters when it runs. Results are
 * sorted ascending on the last-name column. A dismissed dialog or an empty selection gives a
 * warning result.
 */
namespace WorkforceManagement.Commands
{
	using System;
	using RENDALOR.Database.Core;
	using RENDALOR.Select;
	using Workforce.LorlaTor.Core;
	using Workforce.LorlaTor.Services;
	using Workforce.LorlaTor.Services.Commands;
	using Workforce.LorlaTor.Services.Interfaces;
	using RENDALOR.Security;
	using RENDALOR.Configuration;

    /// <summary>
    /// Prompt for employee command.
    /// </summary>
	public class PromptForEmployee : Workforce.LorlaTor.Services.Commands.Command
	{
		/// <summary>
		/// Instance of the employee manager.
		/// </summary>
		private IEmployeeManager e_mngr;
		/// <summary>
		/// Instance of the security manager.
		/// </summary>
		private SecurityManager m_securityManager;
		/// <summary>
		/// Supplies the group id used in the first WHERE clause.
		/// </summary>
		private IConfiguration m_configuration;
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkforceManagement.Commands.PromptForEmployee" /> class.
		/// </summary>
		/// <param name="employeeManager">The employee manager instance.</param>
		/// <exception cref="System.ArgumentNullException">Occurs when the manager is null.</exception>
		public PromptForEmployee(IEmployeeManager employeeManager, SecurityManager securityManager, IConfiguration configuration)
		{
			if (employeeManager == null)
			{
				throw new ArgumentNullException("employeeManager");
			}

			this.e_mngr = employeeManager;
			// Only employeeManager is null-checked; the security manager and configuration are
			// stored as given and first used when the command executes.
			this.m_securityManager = securityManager;
			this.m_configuration = configuration;
		}

        /// <summary>
        /// Gets or sets the site identifier.
        /// </summary>
        /// <value>The site identifier.</value>
        public Guid SiteId
        {
            get
            {
                // Guid.Empty when unset, which leaves out the site filter.
                return (Guid)this.GetParameter("siteId", System.Guid.Empty);
            }
            set
            {
                this.SetParameter("siteId", value);
            }
        }

        /// <summary>
        /// Execute command.
        /// </summary>
        /// <returns>The command result.</returns>
        protected override CommandResult DoExecuteWithResult()
        {
            // Create a manager
            BaseDBManager bm = new BaseDBManager();
            RENDALORSelect hs = new RENDALORSelect();

            // Each run opens its connection through a new BaseDBManager.
            hs.Connection = bm.GetConnection();

            // Set the filter interface properties
            hs.Caption = "Select Employee Record";

            hs.Description = "Select Employee Record";
            hs.AllowMultiSelect = false;
            hs.PrimaryTable = "Employee";

            // Set the fields
            SQLFilterField sff = new SQLFilterField();

            sff.Id = 0;
            sff.Description = "FirstName";
            sff.MinimumFixedLength = 10;
            sff.FixedLength = 30;
            sff.FieldType = System.Data.DbType.String;
            sff.DbField = "FirstName";
            sff.DbTable = "Employee";
            sff.Visible = true;
            hs.Fields.Add(sff);

            SQLFilterField sff2 = new SQLFilterField();

            sff2.Id = 1;
            sff2.MinimumFixedLength = 10;
            sff2.FixedLength = 30;
            sff2.Description = "LastName";
            sff2.FieldType = System.Data.DbType.String;
            sff2.DbField = "LastName";
            sff2.DbTable = "Employee";
            sff2.Visible = true;

            hs.Fields.Add(sff2);

            SQLFilterField sff3 = new SQLFilterField();

            sff3.Id = 2;
            // Hidden key column; the name EmployeeId is how the selected value is read back after
            // the dialog closes.
            sff3.Name = "EmployeeId";
            sff3.Visible = false;

            sff3.FieldType = System.Data.DbType.String;
            sff3.DbField = "Id";
            sff3.DbTable = "Employee";
            sff3.IsDefaultField = true;

            hs.Fields.Add(sff3);
            
            // Empties the WHERE list before the filters below are added, so only these clauses
            // apply.
            hs.WhereClause.Clear();

            hs.WhereClause.Add("Employee.GroupID='" + this.m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId) + "'");
            hs.WhereClause.Add("Employee.EmployStatusCodeId=2");

            // Limits rows to employees returned by ReportEmployeeList for the Id of the security
            // manager's current user token.
            hs.WhereClause.Add("Employee.Id IN (SELECT EmployeeId FROM dbo.ReportEmployeeList('" + m_securityManager.UserToken.Id + "'))");
            // Added only when a site was given; it keeps employees that SiteEmployeeList returns
            // for that site.
            if (SiteId != System.Guid.Empty)
                hs.WhereClause.Add(String.Format(" ID IN (SELECT EmployeeId FROM dbo.SiteEmployeeList('{0}'))", SiteId));

            // SortDescending is set before Sort runs, so Sort(1) orders ascending on the column at
            // index 1, LastName.
            hs.SortDescending = false;
            hs.Sort(1);
            hs.SearchAllFields = true;
            // Create a select control
            RENDALORSelectPresenter objTemplate = IoC.Resolve<RENDALORSelectPresenter>();

            objTemplate.AttachModel(hs);

            // A false return from Display, or no selected record, falls through to the warning
            // result.
            if (objTemplate.Display())
            {
                if (hs.SelectedRecords.Count != 0)
                {
                    SQLFilterResult sfr = hs.SelectedRecords[0];
                    // The value of the hidden EmployeeId column is cast to Guid and used to load
                    // the full employee.
                    Guid id = (Guid)sfr.FieldByName("EmployeeId").Value;
                    var emp = this.e_mngr.Retrieve(id);
                    return new CommandResult(new Status(Severity.Success), emp);
                }
            }

            return CommandResult.NewWarningCommandResult();
        }
	}
}
