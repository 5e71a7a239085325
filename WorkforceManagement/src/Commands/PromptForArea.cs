/*
 * Shows a single-select search dialog over Area rows and returns the chosen area, loaded through
 * the area manager, as the command result. The constructor stores the area manager, configuration
 * and user. The EmployeeId, SiteId and Weekending values are read from the command's parameters
 * when it runs, and each of them narrows the query. DoExecuteWithResult builds the columns, a
 * self-join of Area aliased as Site, and the WHERE clauses. It then hands this model to a
 * presenter resolved from the container and reads the hidden AreaId column of the first selected
 * record. A dismissed dialog or an empty selection gives a warning result instead of an area.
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
    using RENDALOR.Configuration;

    /// <summary>
    /// Prompt for area command.
    /// </summary>
    public class PromptForArea : Workforce.LorlaTor.Services.Commands.Command
    {
        /// <summary>
        /// Area manager instance.
        /// </summary>
        private IAreaManager a_mngr;
        /// <summary>
        /// Supplies the group id that limits the listed areas to one group.
        /// </summary>
        private IConfiguration m_configuration;
        /// <summary>
        /// Its Id is passed to UserDepartments, so only areas returned for this user are offered.
        /// </summary>
        private SecurityUser m_user;
		/// <summary>
		/// Initializes a new instance of the <see cref="WorkforceManagement.Commands.PromptForArea" /> class.
		/// </summary>
		/// <param name="areaManager">The area manager instance.</param>
		/// <exception cref="System.ArgumentNullException">Occurs when the manager is null.</exception>
		public PromptForArea(IAreaManager areaManager, SecurityUser user, IConfiguration configuration)
		{
			// Arguments are checked in turn, so a null one throws before the fields after it are
			// set.
			if (areaManager == null)
			{
				throw new ArgumentNullException("areaManager");
			}

			this.a_mngr = areaManager;

            if (configuration == null)
                throw new ArgumentNullException("configuration");

            m_configuration = configuration;

            if (user == null)
				throw new ArgumentNullException("user");

			m_user = user;
		}

		/// <summary>
		/// Gets or sets the employee id.
		/// </summary>
		/// <value>The employee id.</value>
		public Guid EmployeeId
		{
			get
			{
				// Falls back to Guid.Empty when the parameter was never set, which leaves out the
				// employee filter.
				return (Guid)this.GetParameter("employeeid", System.Guid.Empty);
			}
			set
			{
				this.SetParameter("employeeid", value);
			}
		}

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

        public DateTime Weekending
        {
            get
            {
                // Falls back to DateTime.MinValue when unset; the roster exclusion below still
                // runs with that date.
                return (DateTime)this.GetParameter("weekending", System.DateTime.MinValue);
            }
            set
            {
                this.SetParameter("weekending", value);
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
            hs.Caption = "Select Area Record";

            hs.Description = "Select Area Record";
            hs.AllowMultiSelect = false;
            hs.PrimaryTable = "Area";

            // Set the fields
            SQLFilterField sff8 = new SQLFilterField();

            // Visible column at position 0 showing Description from the row aliased as Site, not
            // from the area itself.
            sff8.Id = 0;
            sff8.Description = "Site Name";
            sff8.Visible = true;
            sff8.FieldType = System.Data.DbType.String;
            sff8.DbField = "Description";
            sff8.DbTable = "Site";
            hs.Fields.Add(sff8);

            SQLFilterField sff9 = new SQLFilterField();

            sff9.Id = 1;
            sff9.Description = "Description";
            sff9.MinimumFixedLength = 10;
            sff9.FixedLength = 30;
            sff9.FieldType = System.Data.DbType.String;
            sff9.DbField = "Description";
            sff9.DbTable = "Area";

            sff9.Visible = true;

            hs.Fields.Add(sff9);

            SQLFilterField sff10 = new SQLFilterField();

            sff10.Id = 2;
            // Hidden key column; the name AreaId is how the selected value is read back after the
            // dialog closes.
            sff10.Name = "AreaId";
            sff10.Visible = false;

            sff10.FieldType = System.Data.DbType.String;
            sff10.DbField = "Id";
            sff10.DbTable = "Area";
            sff10.IsDefaultField = true;

            hs.Fields.Add(sff10);

            // Joins Area to a second copy of Area exposed as Site, pairing the Id and SiteId
            // columns, so the Site Name column and the Site.Id filters have a row to read.
            SQLJoinItem sji5 = new SQLJoinItem();
            sji5.Field1 = "Id";
            sji5.Field2 = "SiteId";
            sji5.JoinType = SQLJoinType.Inner;
            sji5.Table1 = "Area";
            sji5.Table2 = "Area";
            sji5.TableAlias = "Site";

            hs.Joins.Add(sji5);

            hs.WhereClause.Add("Area.IsActive=1");
            // Removes the row that is the site itself, along with areas that have no SuperAreaId
            // or whose SuperAreaId is the site. Only areas nested under another area remain.
            hs.WhereClause.Add("Area.Id <> Site.Id AND Area.SuperAreaId IS NOT NULL AND Area.SuperAreaId <> Area.SiteId");
            hs.WhereClause.Add(String.Format("Area.GroupId='{0}'", m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId)));
            hs.WhereClause.Add(String.Format("Area.Id IN (SELECT AreaId FROM UserDepartments('{0}'))", m_user.Id));

            // Added only when a site was given.
            if (SiteId != System.Guid.Empty)
                hs.WhereClause.Add(String.Format("Site.Id = '{0}'", SiteId));

            if (EmployeeId != System.Guid.Empty)
            {
                hs.WhereClause.Add(String.Format("Area.Id IN (SELECT AreaId FROM EmployeeAreaList('{0}'))", EmployeeId));
            }

            // Drops areas that already have a roster in Ready status for the Weekending date,
            // written as yyyy-MM-dd. Ready is compared by its integer value.
            hs.WhereClause.Add("Area.Id NOT IN (SELECT AreaId FROM Roster WHERE WeekendingDate='" + Weekending.ToString("yyyy-MM-dd") + "' AND RosterStatusCodeId=" + ((int)RosterStatus.Ready).ToString() + ")");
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
                    // The value of the hidden AreaId column is cast to Guid and used to load the
                    // full area.
                    Guid id = (Guid)sfr.FieldByName("AreaId").Value;
                    var area = a_mngr.Retrieve(id);
                    return new CommandResult(new Status(Severity.Success), area);
                }
            }

            return CommandResult.NewWarningCommandResult();
        }
    }
}
