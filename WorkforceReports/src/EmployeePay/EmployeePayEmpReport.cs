/*
 * Builds and fills a weekly employee pay report whose rows come from a stored procedure run
 * through a SQL data source. ReportStart reads the report parameters, sets the status banner and
 * picks a procedure and its arguments. Each detail row then adds its pay amount to per-employee
 * totals and to totals for one of three payroll types. The employee footer prints those
 * per-employee totals, resets them and adds the employee's hours and headcount to its type. The
 * grand footer prints the totals by type and points the notes subreport at its own query.
 */
using System;
using System.ComponentModel;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;

using log4net;

using ReportModel;

using Workforce.LorlaTor.Core;

using Workforce.Reports.Core;

namespace Workforce.Reports.EmployeePay
{
	public class EmployeePayEmpReport : ActiveReport
	{
		#region Private Variables
		/// <summary>
		/// Used only to write the generated SQL command to the debug log.
		/// </summary>
		private static readonly ILog log = LogManager.GetLogger( typeof( EmployeePayEmpReport ) );

		/// <summary>
		/// Holds the parameters that every event handler reads, from the weekending date to the
		/// filters and display flags.
		/// </summary>
		private ReportModel.Report m_report;
		/// <summary>
		/// Set from the weekly status record; only ReportStart reads it, to choose which status
		/// picture to show.
		/// </summary>
		private WeeklyStatusCode status = default(WeeklyStatusCode);
		private DateTime m_weekending = DateTime.MinValue;

		/// <summary>
		/// Running totals for the current employee, filled by detail_Format and cleared in
		/// groupFooter2_Format after they are printed.
		/// </summary>
		private decimal cEmpGross  = 0;
		private decimal cEmpATax   = 0;

		/// <summary>
		/// Totals for payroll types are split by suffix: 0 is NORMAL, 1 is CONTRACTOR and 2 is SWC,
		/// as the switch statements show; they build up over the whole run and are never reset.
		/// </summary>
		private decimal cGross0  = 0;
		private decimal cTax0    = 0;
		private decimal vEmpHours0 = 0;
		private decimal vEmp0    = 0;

		private decimal cGross1  = 0;
		private decimal cTax1    = 0;
		private decimal vEmpHours1 = 0;
		private decimal vEmp1    = 0;

		private decimal cGross2  = 0;
		private decimal cTax2    = 0;
		private decimal vEmpHours2 = 0;
		private decimal vEmp2    = 0;


		#endregion

		#region Designer Generated Items
		private PageHeader pageHeader;
		private Detail detail;
		private PageFooter pageFooter;
		private Label label1;
		private Label lblRptTitle;
		private Line line1;
		private GroupHeader groupHeader1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private GroupFooter groupFooter3;
		private GroupHeader grpAll;
		private GroupFooter groupFooter1;
		private Line line2;
		private GroupHeader grpEmployee;
		private TextBox fldName;
		/// <summary>
		/// Hidden field bound to SortField1 in the employee header; its value picks the payroll
		/// type label and the bucket that the employee's hours are counted in.
		/// </summary>
		private TextBox fldHdrSort;
		private Label lblPayrollType;
		private GroupFooter groupFooter2;
		private TextBox textBox1;
		private TextBox fldArea;
		private TextBox fldWageRate;
		private TextBox fldHours;
		private TextBox fldDrate;
		private TextBox fldDAmount;
		/// <summary>
		/// These hidden fields are bound to data columns and exist only so that detail_Format can
		/// read the row's work type, flags, item code and sort key.
		/// </summary>
		private TextBox fldworktype;
		private TextBox fldIsSuperGuarantee;
		private TextBox fldATax;
		private TextBox fldsort;
		private TextBox flditemcode;
		private TextBox fldpayitemtypeid;
		private Line line3;
		private Label lblAsAt;
		private Label lblPage;
		private TextBox txtPage;
		private Label label8;
		private Label label9;
		private Label label10;
		private TextBox fldEmpHours;
		private TextBox fldEmpUnrostered;
		private TextBox fldEmpTotal;
		private TextBox fldEmpGross;
		private TextBox fldEmpATax;
		private Label label11;
		private Label label12;
		private Shape shape1;
		private Label label13;
		private Label label14;
		private Label label15;
		private Label label16;
		private Label label17;
		private Label label18;
		private Label label19;
		private Label label20;
		private Label label21;
		private Label label22;
		private Label fldGross1;
		private Label fldGross2;
		private Label fldGross3;
		private Label fldGross4;
		private Label fldATax1;
		private Label fldATax2;
		private Label fldATax3;
		private Label fldATax4;
		private Label fldHours1;
		private Label fldHours2;
		private Label fldHours3;
		private Label fldHours4;
		private Label fldEmp1;
		private Label fldEmp2;
		private Label fldEmp3;
		private Label fldEmp4;
		private Label label39;
		private Label label40;
		private Label label41;
		private Label label42;
		private Shape shape2;
		private Label label43;
		private SubReport subReport1;
		private Label label23;
		private TextBox fldATax0;
		private TextBox fldHours0;
		private TextBox fldEmp0;
		private TextBox fldGross0;
		private TextBox textBox2;
		private TextBox textBox3;
		private Picture picStatusFinalised;
		private Picture picStatusUnfinalised;
		#endregion

		/// <summary>
		/// InitializeComponent must run first because it creates the controls that the event
		/// handlers use; the report object is kept so the handlers can read its parameters.
		/// </summary>
		public EmployeePayEmpReport( Report report )
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			m_report = report;
		}

		private void EmployeePayEmpReport_PageStart(object sender, System.EventArgs e)
		{
			// Falls back to an empty string when no Explanation parameter is defined.
			label1.Text = m_report.ReportParameters.GetObject(DefaultParameters.Explanation, string.Empty).ToString();
		}


		private void EmployeePayEmpReport_ReportStart(object sender, System.EventArgs e)
		{
			// The data source has to be built and assigned to DataSource here, in ReportStart,
			// before any rows are read.
			SqlDBDataSource ds = new SqlDBDataSource();
			ds.ConnectionString = RENDALOR.Database.Core.BaseDBManager.GlobalConnectionString;
			ds.CommandTimeout	= ReportFunctions.DefaultTimeout;

			// A new subreport instance is made for each run; groupFooter1_Format later sets the
			// SQL of its data source.
			subReport1.Report   = new EmployeePayEmpSub();

			this.m_weekending = m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending);
			string sqldate = ReportFunctions.GetSqlDate(this.m_weekending);
			
			Guid groupId = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);
			
			// Filters that are not set become the SQL literals '0' or NULL. Setting any filter
			// hides the grand totals footer, so the balance sheet only appears on unfiltered runs.
			string empfilter = "'0'";
			if(m_report.ReportParameters.IsDefined(DefaultParameters.EmployeeFilter))
			{
				this.groupFooter1.Visible = false;
				empfilter = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.EmployeeFilter).ToString());
			}

			string areafilter = "NULL";
			if(m_report.ReportParameters.IsDefined(DefaultParameters.AreaFilter))
			{
				this.groupFooter1.Visible = false;
				areafilter = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.AreaFilter).ToString());

			}
			string deptfilter = "NULL";
			if (m_report.ReportParameters.IsDefined(DefaultParameters.DepartmentFilter))
			{
				this.groupFooter1.Visible = false;
				deptfilter = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.DepartmentFilter).ToString());
			}
			// GroupByDay is turned into a SQL boolean literal and passed on as a procedure
			// argument.
			string ByDayFilter = ReportFunctions.GetSqlBool(m_report.ReportParameters.GetValue<bool>(DefaultParameters.GroupByDay));

			Guid userid = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.UserId);
			// Any non-empty SortByField value gives "EMPLOYEE_EMPLOYEECODE"; an empty one leaves
			// "EMPLOYEE".
			string sortBy = "EMPLOYEE";
			string selectedSort = m_report.ReportParameters.GetObject(DefaultParameters.SortByField).ToString();
			if(!String.IsNullOrEmpty(selectedSort))
				sortBy += "_EMPLOYEECODE";
			// If no payroll cycle is given, 0 is passed.
			int payrollCycleId = m_report.ReportParameters.GetValue<int>(DefaultParameters.PayrollCycleId, 0);

			Workforce.LorlaTor.Services.Interfaces.IWeeklyStatusManager sumMan = Workforce.LorlaTor.Services.IoC.Resolve<Workforce.LorlaTor.Services.Interfaces.IWeeklyStatusManager>();
			// Looks up the weekly status for this weekending and group. If nothing is returned,
			// both status pictures stay hidden, as they are set in the designer.
			WeeklyStatus ws = sumMan.Retrieve( m_weekending, groupId );
			if (ws != null)
			{
				this.status = ws.WeeklyStatusCode;
				// Only the two finalised codes show the finalised picture; every other status code
				// shows the unfinalised one.
				if(this.status == WeeklyStatusCode.STAT_WEEK_DATEENDING_WARNINGS_FINALISED || this.status == WeeklyStatusCode.STAT_WEEK_DATEENDING_NOWARNINGS_FINALISED)
				{
					this.picStatusFinalised.Visible = true;
					this.picStatusUnfinalised.Visible = false;
				}
				else
				{
					this.picStatusFinalised.Visible = false;
					this.picStatusUnfinalised.Visible = true;
				}
			}

			// SummaryOnly picks the summarised procedure and otherwise the master list; both take
			// the same nine arguments in the same order.
			if(m_report.ReportParameters.GetValue<bool>(DefaultParameters.SummaryOnly))
				ds.SQL = string.Format( "exec RPT_ActualHoursSummarised {0},{1},{2},{3},{4},{5},{6},{7},{8}",
					empfilter,
					deptfilter,
					areafilter,
					sqldate,
					ReportFunctions.GetSqlGuid(userid),
					ByDayFilter,
					sortBy,
					StringUtilities.Quote(groupId.ToString()),
					payrollCycleId  );
			else
				ds.SQL = string.Format( "exec RPT_ActualHoursMasterList {0},{1},{2},{3},{4},{5},{6},{7},{8}",
					empfilter,
					deptfilter,
					areafilter,
					sqldate,
					ReportFunctions.GetSqlGuid(userid),
					ByDayFilter,
					sortBy,
					StringUtilities.Quote(groupId.ToString()),
					payrollCycleId );

			log.DebugFormat( "Executing Report: {0}", ds.SQL );

			ds.CommandTimeout	= ReportFunctions.DefaultTimeout;
			DataSource			= ds;
		}

		private void pageFooter_Format(object sender, System.EventArgs e)
		{
			lblAsAt.Text = ReportFunctions.StandardFooter();
		}

		private void EmployeePayEmpReport_NoData(object sender, System.EventArgs e)
		{
			// Stops the report when the query returns no rows, so no empty document is produced.
			Cancel();
		}

		private void groupFooter2_Format(object sender, System.EventArgs e)
		{
			// The casts need these fields to hold boxed decimals; DBNull counts as 0. For example,
			// hoursinweek 38 with unallocated DBNull gives "38.000".
			decimal tothours	= fldEmpHours.Value		== DBNull.Value ? 0 : (decimal) fldEmpHours.Value;
			tothours			+= fldEmpUnrostered.Value== DBNull.Value ? 0 : (decimal) fldEmpUnrostered.Value;
			fldEmpTotal.Text	= tothours.ToString("0.000");		

			// Shows the totals built by detail_Format for this employee, then clears them so the
			// next employee starts from 0. This relies on the footer being formatted after all of
			// that employee's detail rows.
			fldEmpGross.Value	= cEmpGross;
			fldEmpATax.Value	= cEmpATax;

			cEmpGross			= 0;
			cEmpATax			= 0;

			// Adds the employee's total hours, and one to the headcount, to the payroll type from
			// the header's sort field; values that match no case are not counted.
			switch(System.Convert.ToInt32(fldHdrSort.Text))
			{
				case (int)EmployeePayrollType.NORMAL:
					vEmpHours0 += tothours;
					vEmp0++;
					break;
				case (int)EmployeePayrollType.CONTRACTOR:
					vEmpHours1 += tothours;
					vEmp1++;
					break;
				case (int)EmployeePayrollType.SWC:
					vEmpHours2 += tothours;
					vEmp2++;
					break;
			}
		}

		private void detail_Format(object sender, System.EventArgs e)
		{
			
			bool isInformation;
			// These conversions expect real values in the worktypeid, IsSuperGuarantee, ApplyTax
			// and payitemamount columns.
			WorkTypeCode worktypeid		= (WorkTypeCode) System.Convert.ToInt32(this.fldworktype.Value);
			bool IsSuperGuarantee		= System.Convert.ToBoolean(this.fldIsSuperGuarantee.Value);
			bool ApplyTax				= System.Convert.ToBoolean(this.fldATax.Value);
			string itemcode				= this.flditemcode.Value.ToString();
			decimal payamount			= System.Convert.ToDecimal(this.fldDAmount.Value);


			// && binds tighter than ||, so rate and amount are hidden for super guarantee rows and
			// for shift rows that have no item code.
			if (string.IsNullOrEmpty(itemcode) && worktypeid == WorkTypeCode.SHIFT || IsSuperGuarantee)
			{
				fldDrate.Visible			= false;
				fldDAmount.Visible			= false;
			}
			else
			{
				fldDrate.Visible			= true;
				fldDAmount.Visible			= true;
			}


			this.fldEmpGross.Visible	= true;
			this.fldEmpATax.Visible		= true;

			// TAXADJ rows and super guarantee rows are left out of the employee totals. For
			// example, 100 with ApplyTax true adds to cEmpGross, and 20 with ApplyTax false adds
			// to cEmpATax.
			if(!itemcode.Equals("TAXADJ",StringComparison.InvariantCultureIgnoreCase) && !IsSuperGuarantee)
			{
				if(ApplyTax)
				{
					cEmpGross += payamount;
				}
				else
				{
					cEmpATax += payamount;
				}

			}

			// Marks the same rows that were left out above, so the totals by type skip them too.
			if(itemcode.Equals("TAXADJ",StringComparison.InvariantCultureIgnoreCase) ? true : IsSuperGuarantee)
				isInformation	= true;
			else
				isInformation	= false;


			// Uses the detail row's own SortField1 to split the amount by payroll type, with the
			// same gross and non-tax rule as the employee totals.
			switch(System.Convert.ToInt32(this.fldsort.Text))
			{
				case (int)EmployeePayrollType.NORMAL:
					if(!isInformation)
					{
						if(ApplyTax)
							cGross0 += payamount;
						else
							cTax0	+= payamount;
					}				
					break;
				case (int)EmployeePayrollType.CONTRACTOR:
					if(!isInformation)
					{
						if(ApplyTax)
							cGross1 += payamount;
						else
							cTax1	+= payamount;
					}
					break;
				case (int)EmployeePayrollType.SWC:
					if(!isInformation)
					{
						if(ApplyTax)
							cGross2 += payamount;
						else
							cTax2	+= payamount;
					}
					break;
			}
		}

		/// <summary>
		/// Formatted once, after all employee groups, so the totals by type are complete; "c" uses
		/// the current culture's currency format.
		/// </summary>
		private void groupFooter1_Format(object sender, System.EventArgs e)
		{
			fldGross0.Text		= cGross0.ToString("c");		
			fldATax0.Text		= cTax0.ToString("c");
			fldGross1.Text			= cGross1.ToString("c");		
			fldATax1.Text			= cTax1.ToString("c");
			fldGross2.Text			= cGross2.ToString("c");		
			fldATax2.Text			= cTax2.ToString("c");
			fldGross3.Text			= cGross2.ToString("c");		
			fldATax3.Text			= cTax2.ToString("c");

			fldHours0.Text			= vEmpHours0.ToString("0.000");		
			fldHours1.Text			= vEmpHours1.ToString("0.000");		
			fldHours2.Text			= vEmpHours2.ToString("0.000");	

			fldEmp0.Text			= vEmp0.ToString();		
			fldEmp1.Text			= vEmp1.ToString();		
			fldEmp2.Text			= vEmp2.ToString();	
			
			// The Normal row of the balance sheet repeats the NORMAL totals already written to the
			// audit row, so both rows show the same figures.
			fldGross3.Text		= fldGross0.Text;		
			fldATax3.Text			= fldATax0.Text;
			fldHours3.Text			= fldHours0.Text;		
			fldEmp3.Text			= fldEmp0.Text;	

			// The total row adds the three types together, for example 1000 + 200 + 50 gives 1,250
			// gross.
			fldGross4.Text		    = (cGross0 + cGross1 + cGross2).ToString("c");		
			fldATax4.Text			= (cTax0 + cTax1 + cTax2 ).ToString("c");
			fldHours4.Text			= (vEmpHours0 + vEmpHours1 + vEmpHours2).ToString("0.000");		
			fldEmp4.Text			= (vEmp0 + vEmp1 + vEmp2).ToString();





			// attach sub report with parameters

			string sqldate = ReportFunctions.GetSqlDate(m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending));
			
			Guid groupId = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);	

			// The cast needs the subreport to have already set up its own SqlDBDataSource; only
			// its SQL text is replaced here, using the same weekending and group.
			SqlDBDataSource ds = (SqlDBDataSource)subReport1.Report.DataSource;
			ds.SQL =  string.Format( "exec RPT_WeeklyNotes {0},{1},{2}", 0, sqldate, StringUtilities.Quote(groupId.ToString()));

		}


		private void groupHeader1_Format(object sender, System.EventArgs e)
		{
		
		}

		private void groupFooter3_Format(object sender, System.EventArgs e)
		{
			
		}
	
		private void grpEmployee_Format(object sender, System.EventArgs e)
		{
			// Any value that matches no case leaves lblPayrollType showing whatever text it had
			// from the previous employee or from the designer.
			switch(System.Convert.ToInt32(fldHdrSort.Value))
			{
				case (int)EmployeePayrollType.NORMAL:
					lblPayrollType.Text = "(Normal - Specifics sent to payroll for pay)";
					break;
				case (int)EmployeePayrollType.CONTRACTOR:
					lblPayrollType.Text = "(Contractor - External Pay processing)";
					break;
				case (int)EmployeePayrollType.SWC:
					lblPayrollType.Text = "(Special Working Conditions - Manually paid through payroll)";
					break;
			}


		}

		#region ActiveReports Designer generated code
		/// <summary>
		/// Adds nothing to disposal beyond what the base report does.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// The sections nest in order: groupHeader1 goes with groupFooter3, grpAll (which has no
		/// DataField, so it spans every row) goes with groupFooter1, and grpEmployee, grouped on
		/// eid, goes with groupFooter2.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeePayEmpReport));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.picStatusUnfinalised = new DataDynamics.ActiveReports.Picture();
			this.picStatusFinalised = new DataDynamics.ActiveReports.Picture();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.lblRptTitle = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.fldpayitemtypeid = new DataDynamics.ActiveReports.TextBox();
			this.flditemcode = new DataDynamics.ActiveReports.TextBox();
			this.fldsort = new DataDynamics.ActiveReports.TextBox();
			this.fldATax = new DataDynamics.ActiveReports.TextBox();
			this.fldIsSuperGuarantee = new DataDynamics.ActiveReports.TextBox();
			this.fldworktype = new DataDynamics.ActiveReports.TextBox();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.fldArea = new DataDynamics.ActiveReports.TextBox();
			this.fldWageRate = new DataDynamics.ActiveReports.TextBox();
			this.fldHours = new DataDynamics.ActiveReports.TextBox();
			this.fldDrate = new DataDynamics.ActiveReports.TextBox();
			this.fldDAmount = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.lblAsAt = new DataDynamics.ActiveReports.Label();
			this.lblPage = new DataDynamics.ActiveReports.Label();
			this.txtPage = new DataDynamics.ActiveReports.TextBox();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.label4 = new DataDynamics.ActiveReports.Label();
			this.label5 = new DataDynamics.ActiveReports.Label();
			this.label6 = new DataDynamics.ActiveReports.Label();
			this.label7 = new DataDynamics.ActiveReports.Label();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.groupFooter3 = new DataDynamics.ActiveReports.GroupFooter();
			this.grpAll = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.shape1 = new DataDynamics.ActiveReports.Shape();
			this.label13 = new DataDynamics.ActiveReports.Label();
			this.label14 = new DataDynamics.ActiveReports.Label();
			this.label15 = new DataDynamics.ActiveReports.Label();
			this.label16 = new DataDynamics.ActiveReports.Label();
			this.label17 = new DataDynamics.ActiveReports.Label();
			this.label18 = new DataDynamics.ActiveReports.Label();
			this.label19 = new DataDynamics.ActiveReports.Label();
			this.label20 = new DataDynamics.ActiveReports.Label();
			this.label21 = new DataDynamics.ActiveReports.Label();
			this.label22 = new DataDynamics.ActiveReports.Label();
			this.fldGross1 = new DataDynamics.ActiveReports.Label();
			this.fldGross2 = new DataDynamics.ActiveReports.Label();
			this.fldGross3 = new DataDynamics.ActiveReports.Label();
			this.fldGross4 = new DataDynamics.ActiveReports.Label();
			this.fldATax1 = new DataDynamics.ActiveReports.Label();
			this.fldATax2 = new DataDynamics.ActiveReports.Label();
			this.fldATax3 = new DataDynamics.ActiveReports.Label();
			this.fldATax4 = new DataDynamics.ActiveReports.Label();
			this.fldHours1 = new DataDynamics.ActiveReports.Label();
			this.fldHours2 = new DataDynamics.ActiveReports.Label();
			this.fldHours3 = new DataDynamics.ActiveReports.Label();
			this.fldHours4 = new DataDynamics.ActiveReports.Label();
			this.fldEmp1 = new DataDynamics.ActiveReports.Label();
			this.fldEmp2 = new DataDynamics.ActiveReports.Label();
			this.fldEmp3 = new DataDynamics.ActiveReports.Label();
			this.fldEmp4 = new DataDynamics.ActiveReports.Label();
			this.label39 = new DataDynamics.ActiveReports.Label();
			this.label40 = new DataDynamics.ActiveReports.Label();
			this.label41 = new DataDynamics.ActiveReports.Label();
			this.label42 = new DataDynamics.ActiveReports.Label();
			this.shape2 = new DataDynamics.ActiveReports.Shape();
			this.label43 = new DataDynamics.ActiveReports.Label();
			this.subReport1 = new DataDynamics.ActiveReports.SubReport();
			this.label23 = new DataDynamics.ActiveReports.Label();
			this.fldATax0 = new DataDynamics.ActiveReports.TextBox();
			this.fldHours0 = new DataDynamics.ActiveReports.TextBox();
			this.fldEmp0 = new DataDynamics.ActiveReports.TextBox();
			this.fldGross0 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox3 = new DataDynamics.ActiveReports.TextBox();
			this.grpEmployee = new DataDynamics.ActiveReports.GroupHeader();
			this.fldName = new DataDynamics.ActiveReports.TextBox();
			this.fldHdrSort = new DataDynamics.ActiveReports.TextBox();
			this.lblPayrollType = new DataDynamics.ActiveReports.Label();
			this.groupFooter2 = new DataDynamics.ActiveReports.GroupFooter();
			this.label8 = new DataDynamics.ActiveReports.Label();
			this.label9 = new DataDynamics.ActiveReports.Label();
			this.label10 = new DataDynamics.ActiveReports.Label();
			this.fldEmpHours = new DataDynamics.ActiveReports.TextBox();
			this.fldEmpUnrostered = new DataDynamics.ActiveReports.TextBox();
			this.fldEmpTotal = new DataDynamics.ActiveReports.TextBox();
			this.fldEmpGross = new DataDynamics.ActiveReports.TextBox();
			this.fldEmpATax = new DataDynamics.ActiveReports.TextBox();
			this.label11 = new DataDynamics.ActiveReports.Label();
			this.label12 = new DataDynamics.ActiveReports.Label();
			((System.ComponentModel.ISupportInitialize)(this.picStatusUnfinalised)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStatusFinalised)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldpayitemtypeid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.flditemcode)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldsort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldIsSuperGuarantee)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldworktype)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldArea)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldWageRate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldDrate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldDAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label39)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label40)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label41)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHdrSort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPayrollType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpUnrostered)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpTotal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpGross)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpATax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							  this.picStatusUnfinalised,
																							  this.picStatusFinalised,
																							  this.label1,
																							  this.lblRptTitle,
																							  this.line1});
			this.pageHeader.Height = 1.010417F;
			this.pageHeader.Name = "pageHeader";
			// 
			// picStatusUnfinalised
			// 
			this.picStatusUnfinalised.Height = 0.4374999F;
			this.picStatusUnfinalised.HyperLink = null;
			this.picStatusUnfinalised.ImageData = ((System.IO.Stream)(resources.GetObject("picStatusUnfinalised.ImageData")));
			this.picStatusUnfinalised.Left = 0.6775591F;
			this.picStatusUnfinalised.Name = "picStatusUnfinalised";
			this.picStatusUnfinalised.Top = 0.3862205F;
			this.picStatusUnfinalised.Visible = false;
			this.picStatusUnfinalised.Width = 6.669685F;
			// 
			// picStatusFinalised
			// 
			this.picStatusFinalised.Height = 0.4375F;
			this.picStatusFinalised.ImageData = ((System.IO.Stream)(resources.GetObject("picStatusFinalised.ImageData")));
			this.picStatusFinalised.Left = 0.6775781F;
			this.picStatusFinalised.Name = "picStatusFinalised";
			this.picStatusFinalised.Top = 0.3862205F;
			this.picStatusFinalised.Visible = false;
			this.picStatusFinalised.Width = 6.669685F;
			// 
			// label1
			// 
			this.label1.Height = 0.4488189F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.2279527F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label1.Text = "text";
			this.label1.Top = 0.3862205F;
			this.label1.Width = 5.677F;
			// 
			// lblRptTitle
			// 
			this.lblRptTitle.Height = 0.3125F;
			this.lblRptTitle.HyperLink = null;
			this.lblRptTitle.Left = 0.115F;
			this.lblRptTitle.Name = "lblRptTitle";
			this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
			this.lblRptTitle.Text = "Employee Pay";
			this.lblRptTitle.Top = 0F;
			this.lblRptTitle.Width = 5.041F;
			// 
			// line1
			// 
			this.line1.Height = 0.006299198F;
			this.line1.Left = 0.2279527F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.9523622F;
			this.line1.Width = 7.05315F;
			this.line1.X1 = 0.2279527F;
			this.line1.X2 = 7.281102F;
			this.line1.Y1 = 0.9523622F;
			this.line1.Y2 = 0.9586614F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																						 this.fldpayitemtypeid,
																						 this.flditemcode,
																						 this.fldsort,
																						 this.fldATax,
																						 this.fldIsSuperGuarantee,
																						 this.fldworktype,
																						 this.textBox1,
																						 this.fldArea,
																						 this.fldWageRate,
																						 this.fldHours,
																						 this.fldDrate,
																						 this.fldDAmount});
			this.detail.Height = 0.1980833F;
			this.detail.Name = "detail";
			this.detail.Format += new System.EventHandler(this.detail_Format);
			// 
			// fldpayitemtypeid
			// 
			this.fldpayitemtypeid.DataField = "payitemtypeid";
			this.fldpayitemtypeid.Height = 0.1979167F;
			this.fldpayitemtypeid.Left = 3.717323F;
			this.fldpayitemtypeid.Name = "fldpayitemtypeid";
			this.fldpayitemtypeid.Text = "textBox2";
			this.fldpayitemtypeid.Top = 0.2606299F;
			this.fldpayitemtypeid.Visible = false;
			this.fldpayitemtypeid.Width = 0.3332503F;
			// 
			// flditemcode
			// 
			this.flditemcode.DataField = "itemcode";
			this.flditemcode.Height = 0.1979167F;
			this.flditemcode.Left = 3.289764F;
			this.flditemcode.Name = "flditemcode";
			this.flditemcode.Text = "textBox2";
			this.flditemcode.Top = 0.2606299F;
			this.flditemcode.Visible = false;
			this.flditemcode.Width = 0.3332503F;
			// 
			// fldsort
			// 
			this.fldsort.DataField = "SortField1";
			this.fldsort.Height = 0.1979167F;
			this.fldsort.Left = 2.956693F;
			this.fldsort.Name = "fldsort";
			this.fldsort.Text = "textBox2";
			this.fldsort.Top = 0.2606299F;
			this.fldsort.Visible = false;
			this.fldsort.Width = 0.3332503F;
			// 
			// fldATax
			// 
			this.fldATax.DataField = "ApplyTax";
			this.fldATax.Height = 0.1979167F;
			this.fldATax.Left = 2.623622F;
			this.fldATax.Name = "fldATax";
			this.fldATax.Text = "textBox2";
			this.fldATax.Top = 0.2606299F;
			this.fldATax.Visible = false;
			this.fldATax.Width = 0.3332503F;
			// 
			// fldIsSuperGuarantee
			// 
			this.fldIsSuperGuarantee.DataField = "IsSuperGuarantee";
			this.fldIsSuperGuarantee.Height = 0.1979167F;
			this.fldIsSuperGuarantee.Left = 2.198031F;
			this.fldIsSuperGuarantee.Name = "fldIsSuperGuarantee";
			this.fldIsSuperGuarantee.Text = "textBox2";
			this.fldIsSuperGuarantee.Top = 0.2606299F;
			this.fldIsSuperGuarantee.Visible = false;
			this.fldIsSuperGuarantee.Width = 0.3332503F;
			// 
			// fldworktype
			// 
			this.fldworktype.DataField = "worktypeid";
			this.fldworktype.Height = 0.1979167F;
			this.fldworktype.Left = 1.864961F;
			this.fldworktype.Name = "fldworktype";
			this.fldworktype.Text = "textBox2";
			this.fldworktype.Top = 0.2606299F;
			this.fldworktype.Visible = false;
			this.fldworktype.Width = 0.3332503F;
			// 
			// textBox1
			// 
			this.textBox1.DataField = "SortDate";
			this.textBox1.Height = 0.1979167F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.textBox1.Text = "textBox1";
			this.textBox1.Top = 0F;
			this.textBox1.Width = 1.655118F;
			// 
			// fldArea
			// 
			this.fldArea.DataField = "areadescription";
			this.fldArea.Height = 0.1979167F;
			this.fldArea.Left = 1.655F;
			this.fldArea.Name = "fldArea";
			this.fldArea.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fldArea.Text = "textBox1";
			this.fldArea.Top = 0F;
			this.fldArea.Width = 1.302087F;
			// 
			// fldWageRate
			// 
			this.fldWageRate.DataField = "description";
			this.fldWageRate.Height = 0.1979167F;
			this.fldWageRate.Left = 2.957F;
			this.fldWageRate.Name = "fldWageRate";
			this.fldWageRate.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fldWageRate.Text = "textBox1";
			this.fldWageRate.Top = 0F;
			this.fldWageRate.Width = 2.322921F;
			// 
			// fldHours
			// 
			this.fldHours.DataField = "payitemunits";
			this.fldHours.Height = 0.1979167F;
			this.fldHours.Left = 5.279921F;
			this.fldHours.Name = "fldHours";
			this.fldHours.OutputFormat = resources.GetString("fldHours.OutputFormat");
			this.fldHours.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fldHours.Text = "textBox1";
			this.fldHours.Top = 0F;
			this.fldHours.Width = 0.6670003F;
			// 
			// fldDrate
			// 
			this.fldDrate.DataField = "payitemrate";
			this.fldDrate.Height = 0.1979167F;
			this.fldDrate.Left = 5.947244F;
			this.fldDrate.Name = "fldDrate";
			this.fldDrate.OutputFormat = resources.GetString("fldDrate.OutputFormat");
			this.fldDrate.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fldDrate.Text = "textBox1";
			this.fldDrate.Top = 0F;
			this.fldDrate.Width = 0.6679378F;
			// 
			// fldDAmount
			// 
			this.fldDAmount.DataField = "payitemamount";
			this.fldDAmount.Height = 0.1979167F;
			this.fldDAmount.Left = 6.615355F;
			this.fldDAmount.Name = "fldDAmount";
			this.fldDAmount.OutputFormat = resources.GetString("fldDAmount.OutputFormat");
			this.fldDAmount.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: right; ddo-char-set: 0";
			this.fldDAmount.Text = "textBox1";
			this.fldDAmount.Top = 0F;
			this.fldDAmount.Width = 0.6657476F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							 this.line3,
																							 this.lblAsAt,
																							 this.lblPage,
																							 this.txtPage});
			this.pageFooter.Height = 0.25F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// line3
			// 
			this.line3.Height = 0.001000077F;
			this.line3.Left = 0F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 6.958F;
			this.line3.X1 = 0F;
			this.line3.X2 = 6.958F;
			this.line3.Y1 = 0F;
			this.line3.Y2 = 0.001000077F;
			// 
			// lblAsAt
			// 
			this.lblAsAt.Height = 0.1875F;
			this.lblAsAt.HyperLink = null;
			this.lblAsAt.Left = 0.1149607F;
			this.lblAsAt.Name = "lblAsAt";
			this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAsAt.Text = "As at";
			this.lblAsAt.Top = 0.053F;
			this.lblAsAt.Width = 5.960039F;
			// 
			// lblPage
			// 
			this.lblPage.Height = 0.1875F;
			this.lblPage.HyperLink = null;
			this.lblPage.Left = 6.212F;
			this.lblPage.Name = "lblPage";
			this.lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblPage.Text = "Page";
			this.lblPage.Top = 0.053F;
			this.lblPage.Width = 0.375F;
			// 
			// txtPage
			// 
			this.txtPage.DataField = "total";
			this.txtPage.Height = 0.1875F;
			this.txtPage.Left = 6.587F;
			this.txtPage.Name = "txtPage";
			this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			this.txtPage.Text = "pageNo";
			this.txtPage.Top = 0.053F;
			this.txtPage.Width = 0.5625F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																								this.label2,
																								this.label3,
																								this.label4,
																								this.label5,
																								this.label6,
																								this.label7,
																								this.line2});
			this.groupHeader1.Height = 0.2541667F;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			// 
			// label2
			// 
			this.label2.Height = 0.2F;
			this.label2.HyperLink = null;
			this.label2.Left = 0F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label2.Text = "Name";
			this.label2.Top = 0F;
			this.label2.Width = 1.655F;
			// 
			// label3
			// 
			this.label3.Height = 0.2F;
			this.label3.HyperLink = null;
			this.label3.Left = 1.655F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label3.Text = "Area";
			this.label3.Top = 0F;
			this.label3.Width = 1.302F;
			// 
			// label4
			// 
			this.label4.Height = 0.2F;
			this.label4.HyperLink = null;
			this.label4.Left = 2.957F;
			this.label4.Name = "label4";
			this.label4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label4.Text = "Description";
			this.label4.Top = 0F;
			this.label4.Width = 2.323F;
			// 
			// label5
			// 
			this.label5.Height = 0.2F;
			this.label5.HyperLink = null;
			this.label5.Left = 5.280001F;
			this.label5.Name = "label5";
			this.label5.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label5.Text = "Hours";
			this.label5.Top = 0F;
			this.label5.Width = 0.6669998F;
			// 
			// label6
			// 
			this.label6.Height = 0.2F;
			this.label6.HyperLink = null;
			this.label6.Left = 5.947001F;
			this.label6.Name = "label6";
			this.label6.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label6.Text = "Rate";
			this.label6.Top = 0F;
			this.label6.Width = 0.6669998F;
			// 
			// label7
			// 
			this.label7.Height = 0.2F;
			this.label7.HyperLink = null;
			this.label7.Left = 6.614F;
			this.label7.Name = "label7";
			this.label7.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label7.Text = "Amount";
			this.label7.Top = 0F;
			this.label7.Width = 0.6669998F;
			// 
			// line2
			// 
			this.line2.Height = 0F;
			this.line2.Left = 0F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.25F;
			this.line2.Width = 7.208F;
			this.line2.X1 = 0F;
			this.line2.X2 = 7.208F;
			this.line2.Y1 = 0.25F;
			this.line2.Y2 = 0.25F;
			// 
			// groupFooter3
			// 
			this.groupFooter3.Height = 0F;
			this.groupFooter3.Name = "groupFooter3";
			this.groupFooter3.Format += new System.EventHandler(this.groupFooter3_Format);
			// 
			// grpAll
			// 
			this.grpAll.Height = 0F;
			this.grpAll.Name = "grpAll";
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							   this.shape1,
																							   this.label13,
																							   this.label14,
																							   this.label15,
																							   this.label16,
																							   this.label17,
																							   this.label18,
																							   this.label19,
																							   this.label20,
																							   this.label21,
																							   this.label22,
																							   this.fldGross1,
																							   this.fldGross2,
																							   this.fldGross3,
																							   this.fldGross4,
																							   this.fldATax1,
																							   this.fldATax2,
																							   this.fldATax3,
																							   this.fldATax4,
																							   this.fldHours1,
																							   this.fldHours2,
																							   this.fldHours3,
																							   this.fldHours4,
																							   this.fldEmp1,
																							   this.fldEmp2,
																							   this.fldEmp3,
																							   this.fldEmp4,
																							   this.label39,
																							   this.label40,
																							   this.label41,
																							   this.label42,
																							   this.shape2,
																							   this.label43,
																							   this.subReport1,
																							   this.label23,
																							   this.fldATax0,
																							   this.fldHours0,
																							   this.fldEmp0,
																							   this.fldGross0,
																							   this.textBox2,
																							   this.textBox3});
			this.groupFooter1.Height = 4.576F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.NewPage = DataDynamics.ActiveReports.NewPage.Before;
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// shape1
			// 
			this.shape1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape1.Height = 1.27F;
			this.shape1.Left = 0.8240001F;
			this.shape1.Name = "shape1";
			this.shape1.RoundingRadius = 9.999999F;
			this.shape1.Top = 0.376F;
			this.shape1.Width = 6.325F;
			// 
			// label13
			// 
			this.label13.Height = 0.2F;
			this.label13.HyperLink = null;
			this.label13.Left = 0F;
			this.label13.Name = "label13";
			this.label13.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label13.Text = "Rostering Balance Sheet:";
			this.label13.Top = 0.105F;
			this.label13.Width = 1.562F;
			// 
			// label14
			// 
			this.label14.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label14.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label14.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label14.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label14.Height = 0.2F;
			this.label14.HyperLink = null;
			this.label14.Left = 0.904F;
			this.label14.Name = "label14";
			this.label14.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: center; ddo-char-set: 0";
			this.label14.Text = "Employee Payroll Type";
			this.label14.Top = 0.534F;
			this.label14.Width = 1.562F;
			// 
			// label15
			// 
			this.label15.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label15.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label15.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label15.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label15.Height = 0.2F;
			this.label15.HyperLink = null;
			this.label15.Left = 0.904F;
			this.label15.Name = "label15";
			this.label15.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
			this.label15.Text = "Contractors";
			this.label15.Top = 0.7340001F;
			this.label15.Width = 1.562F;
			// 
			// label16
			// 
			this.label16.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label16.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label16.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label16.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label16.Height = 0.2F;
			this.label16.HyperLink = null;
			this.label16.Left = 0.904F;
			this.label16.Name = "label16";
			this.label16.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
			this.label16.Text = "Special Working Conditions";
			this.label16.Top = 0.9340001F;
			this.label16.Width = 1.562F;
			// 
			// label17
			// 
			this.label17.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label17.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label17.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label17.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label17.Height = 0.2F;
			this.label17.HyperLink = null;
			this.label17.Left = 0.904F;
			this.label17.Name = "label17";
			this.label17.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
			this.label17.Text = "Normal";
			this.label17.Top = 1.134F;
			this.label17.Width = 1.562F;
			// 
			// label18
			// 
			this.label18.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label18.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label18.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label18.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label18.Height = 0.2F;
			this.label18.HyperLink = null;
			this.label18.Left = 0.904F;
			this.label18.Name = "label18";
			this.label18.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-decoration: under" +
				"line; ddo-char-set: 0";
			this.label18.Text = "Total";
			this.label18.Top = 1.334F;
			this.label18.Width = 1.562F;
			// 
			// label19
			// 
			this.label19.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label19.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label19.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label19.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label19.Height = 0.2F;
			this.label19.HyperLink = null;
			this.label19.Left = 2.466F;
			this.label19.Name = "label19";
			this.label19.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: center; ddo-char-set: 0";
			this.label19.Text = "Gross";
			this.label19.Top = 0.534F;
			this.label19.Width = 0.9150002F;
			// 
			// label20
			// 
			this.label20.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label20.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label20.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label20.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label20.Height = 0.2F;
			this.label20.HyperLink = null;
			this.label20.Left = 3.381F;
			this.label20.Name = "label20";
			this.label20.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: center; ddo-char-set: 0";
			this.label20.Text = "Non Tax Allow and Deduct";
			this.label20.Top = 0.534F;
			this.label20.Width = 1.696F;
			// 
			// label21
			// 
			this.label21.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label21.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label21.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label21.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label21.Height = 0.2F;
			this.label21.HyperLink = null;
			this.label21.Left = 5.077001F;
			this.label21.Name = "label21";
			this.label21.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: center; ddo-char-set: 0";
			this.label21.Text = "Hours";
			this.label21.Top = 0.534F;
			this.label21.Width = 0.998F;
			// 
			// label22
			// 
			this.label22.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label22.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label22.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label22.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label22.Height = 0.2F;
			this.label22.HyperLink = null;
			this.label22.Left = 6.075001F;
			this.label22.Name = "label22";
			this.label22.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: center; ddo-char-set: 0";
			this.label22.Text = "Employees";
			this.label22.Top = 0.534F;
			this.label22.Width = 0.998F;
			// 
			// fldGross1
			// 
			this.fldGross1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross1.DataField = "payitemamount";
			this.fldGross1.Height = 0.2F;
			this.fldGross1.HyperLink = null;
			this.fldGross1.Left = 2.466F;
			this.fldGross1.Name = "fldGross1";
			this.fldGross1.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldGross1.Text = null;
			this.fldGross1.Top = 0.7340001F;
			this.fldGross1.Width = 0.915F;
			// 
			// fldGross2
			// 
			this.fldGross2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross2.DataField = "payitemamount";
			this.fldGross2.Height = 0.2F;
			this.fldGross2.HyperLink = null;
			this.fldGross2.Left = 2.466F;
			this.fldGross2.Name = "fldGross2";
			this.fldGross2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldGross2.Text = null;
			this.fldGross2.Top = 0.9340001F;
			this.fldGross2.Width = 0.915F;
			// 
			// fldGross3
			// 
			this.fldGross3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross3.DataField = "payitemamount";
			this.fldGross3.Height = 0.2F;
			this.fldGross3.HyperLink = null;
			this.fldGross3.Left = 2.466F;
			this.fldGross3.Name = "fldGross3";
			this.fldGross3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldGross3.Text = null;
			this.fldGross3.Top = 1.134F;
			this.fldGross3.Width = 0.915F;
			// 
			// fldGross4
			// 
			this.fldGross4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross4.DataField = "payitemamount";
			this.fldGross4.Height = 0.2F;
			this.fldGross4.HyperLink = null;
			this.fldGross4.Left = 2.466F;
			this.fldGross4.Name = "fldGross4";
			this.fldGross4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; text" +
				"-decoration: underline; ddo-char-set: 0";
			this.fldGross4.Text = null;
			this.fldGross4.Top = 1.334F;
			this.fldGross4.Width = 0.915F;
			// 
			// fldATax1
			// 
			this.fldATax1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax1.DataField = "payitemamount";
			this.fldATax1.Height = 0.2F;
			this.fldATax1.HyperLink = null;
			this.fldATax1.Left = 3.381F;
			this.fldATax1.Name = "fldATax1";
			this.fldATax1.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldATax1.Text = null;
			this.fldATax1.Top = 0.7340001F;
			this.fldATax1.Width = 1.696F;
			// 
			// fldATax2
			// 
			this.fldATax2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax2.DataField = "payitemamount";
			this.fldATax2.Height = 0.2F;
			this.fldATax2.HyperLink = null;
			this.fldATax2.Left = 3.381F;
			this.fldATax2.Name = "fldATax2";
			this.fldATax2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldATax2.Text = null;
			this.fldATax2.Top = 0.9340001F;
			this.fldATax2.Width = 1.696F;
			// 
			// fldATax3
			// 
			this.fldATax3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax3.DataField = "payitemamount";
			this.fldATax3.Height = 0.2F;
			this.fldATax3.HyperLink = null;
			this.fldATax3.Left = 3.381F;
			this.fldATax3.Name = "fldATax3";
			this.fldATax3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldATax3.Text = null;
			this.fldATax3.Top = 1.134F;
			this.fldATax3.Width = 1.696F;
			// 
			// fldATax4
			// 
			this.fldATax4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax4.DataField = "payitemamount";
			this.fldATax4.Height = 0.2F;
			this.fldATax4.HyperLink = null;
			this.fldATax4.Left = 3.381F;
			this.fldATax4.Name = "fldATax4";
			this.fldATax4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
				"t-decoration: underline; ddo-char-set: 0";
			this.fldATax4.Text = null;
			this.fldATax4.Top = 1.334F;
			this.fldATax4.Width = 1.696F;
			// 
			// fldHours1
			// 
			this.fldHours1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours1.DataField = "payitemamount";
			this.fldHours1.Height = 0.2F;
			this.fldHours1.HyperLink = null;
			this.fldHours1.Left = 5.077001F;
			this.fldHours1.Name = "fldHours1";
			this.fldHours1.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldHours1.Text = null;
			this.fldHours1.Top = 0.7340001F;
			this.fldHours1.Width = 0.998F;
			// 
			// fldHours2
			// 
			this.fldHours2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours2.DataField = "payitemamount";
			this.fldHours2.Height = 0.2F;
			this.fldHours2.HyperLink = null;
			this.fldHours2.Left = 5.077001F;
			this.fldHours2.Name = "fldHours2";
			this.fldHours2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldHours2.Text = null;
			this.fldHours2.Top = 0.9340001F;
			this.fldHours2.Width = 0.998F;
			// 
			// fldHours3
			// 
			this.fldHours3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours3.DataField = "payitemamount";
			this.fldHours3.Height = 0.2F;
			this.fldHours3.HyperLink = null;
			this.fldHours3.Left = 5.077001F;
			this.fldHours3.Name = "fldHours3";
			this.fldHours3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldHours3.Text = null;
			this.fldHours3.Top = 1.134F;
			this.fldHours3.Width = 0.998F;
			// 
			// fldHours4
			// 
			this.fldHours4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours4.DataField = "payitemamount";
			this.fldHours4.Height = 0.2F;
			this.fldHours4.HyperLink = null;
			this.fldHours4.Left = 5.077001F;
			this.fldHours4.Name = "fldHours4";
			this.fldHours4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
				"t-decoration: underline; ddo-char-set: 0";
			this.fldHours4.Text = null;
			this.fldHours4.Top = 1.334F;
			this.fldHours4.Width = 0.998F;
			// 
			// fldEmp1
			// 
			this.fldEmp1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp1.DataField = "payitemamount";
			this.fldEmp1.Height = 0.2F;
			this.fldEmp1.HyperLink = null;
			this.fldEmp1.Left = 6.075001F;
			this.fldEmp1.Name = "fldEmp1";
			this.fldEmp1.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldEmp1.Text = null;
			this.fldEmp1.Top = 0.7340001F;
			this.fldEmp1.Width = 0.998F;
			// 
			// fldEmp2
			// 
			this.fldEmp2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp2.DataField = "payitemamount";
			this.fldEmp2.Height = 0.2F;
			this.fldEmp2.HyperLink = null;
			this.fldEmp2.Left = 6.075001F;
			this.fldEmp2.Name = "fldEmp2";
			this.fldEmp2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldEmp2.Text = null;
			this.fldEmp2.Top = 0.9340001F;
			this.fldEmp2.Width = 0.998F;
			// 
			// fldEmp3
			// 
			this.fldEmp3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp3.DataField = "payitemamount";
			this.fldEmp3.Height = 0.2F;
			this.fldEmp3.HyperLink = null;
			this.fldEmp3.Left = 6.075001F;
			this.fldEmp3.Name = "fldEmp3";
			this.fldEmp3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; text-align: right; ddo-char-set: 0";
			this.fldEmp3.Text = null;
			this.fldEmp3.Top = 1.134F;
			this.fldEmp3.Width = 0.998F;
			// 
			// fldEmp4
			// 
			this.fldEmp4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp4.DataField = "payitemamount";
			this.fldEmp4.Height = 0.2F;
			this.fldEmp4.HyperLink = null;
			this.fldEmp4.Left = 6.075001F;
			this.fldEmp4.Name = "fldEmp4";
			this.fldEmp4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; tex" +
				"t-decoration: underline; ddo-char-set: 0";
			this.fldEmp4.Text = null;
			this.fldEmp4.Top = 1.334F;
			this.fldEmp4.Width = 0.998F;
			// 
			// label39
			// 
			this.label39.Height = 0.1999999F;
			this.label39.HyperLink = null;
			this.label39.Left = 0F;
			this.label39.Name = "label39";
			this.label39.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label39.Text = "Payroll Audit Sheet:";
			this.label39.Top = 1.991F;
			this.label39.Width = 1.562F;
			// 
			// label40
			// 
			this.label40.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label40.Height = 0.2F;
			this.label40.HyperLink = null;
			this.label40.Left = 0.15F;
			this.label40.Name = "label40";
			this.label40.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 8.25pt; font-weight" +
				": bold; text-align: right; ddo-char-set: 0";
			this.label40.Text = "Sent to Payroll from Workforce";
			this.label40.Top = 2.369F;
			this.label40.Width = 2.316001F;
			// 
			// label41
			// 
			this.label41.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label41.Height = 0.2F;
			this.label41.HyperLink = null;
			this.label41.Left = 0.15F;
			this.label41.Name = "label41";
			this.label41.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 8.25pt; font-weight" +
				": bold; text-align: right; ddo-char-set: 0";
			this.label41.Text = "+ Leave Loading Calculated in Payroll";
			this.label41.Top = 2.569F;
			this.label41.Width = 2.316001F;
			// 
			// label42
			// 
			this.label42.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label42.Height = 0.2F;
			this.label42.HyperLink = null;
			this.label42.Left = 0.15F;
			this.label42.Name = "label42";
			this.label42.Style = "background-color: LightGrey; font-family: Tahoma; font-size: 8.25pt; font-weight" +
				": bold; text-align: right; ddo-char-set: 0";
			this.label42.Text = "Total";
			this.label42.Top = 2.769F;
			this.label42.Width = 2.316001F;
			// 
			// shape2
			// 
			this.shape2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.shape2.Height = 1.385F;
			this.shape2.Left = 0.06F;
			this.shape2.Name = "shape2";
			this.shape2.RoundingRadius = 9.999999F;
			this.shape2.Top = 2.191F;
			this.shape2.Width = 7.09F;
			// 
			// label43
			// 
			this.label43.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label43.Height = 0.3979999F;
			this.label43.HyperLink = null;
			this.label43.Left = 1.54F;
			this.label43.Name = "label43";
			this.label43.Style = "background-color: LightGrey; font-size: 9pt; font-style: italic; font-weight: bol" +
				"d; text-align: center; ddo-char-set: 0";
			this.label43.Text = "NOTE: Balance TOTAL with payroll (Gross + Before Tax)\r\nBEFORE MAKING ANY changes" +
				" to payroll!\r\n";
			this.label43.Top = 3.115F;
			this.label43.Width = 4.281F;
			// 
			// subReport1
			// 
			this.subReport1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.subReport1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.subReport1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.subReport1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.subReport1.CloseBorder = false;
			this.subReport1.Height = 0.2810001F;
			this.subReport1.Left = 0.115F;
			this.subReport1.Name = "subReport1";
			this.subReport1.Report = null;
			this.subReport1.ReportName = "subReport1";
			this.subReport1.Top = 4.107F;
			this.subReport1.Width = 6.5F;
			// 
			// label23
			// 
			this.label23.Height = 0.1999999F;
			this.label23.HyperLink = null;
			this.label23.Left = 0.05900002F;
			this.label23.Name = "label23";
			this.label23.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.label23.Text = "Payroll Notes:";
			this.label23.Top = 3.857F;
			this.label23.Width = 1.562F;
			// 
			// fldATax0
			// 
			this.fldATax0.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax0.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax0.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax0.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldATax0.Height = 0.2F;
			this.fldATax0.Left = 3.381F;
			this.fldATax0.Name = "fldATax0";
			this.fldATax0.OutputFormat = resources.GetString("fldATax0.OutputFormat");
			this.fldATax0.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			this.fldATax0.Text = null;
			this.fldATax0.Top = 2.369F;
			this.fldATax0.Width = 1.696F;
			// 
			// fldHours0
			// 
			this.fldHours0.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours0.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours0.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours0.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldHours0.Height = 0.2F;
			this.fldHours0.Left = 5.077F;
			this.fldHours0.Name = "fldHours0";
			this.fldHours0.OutputFormat = resources.GetString("fldHours0.OutputFormat");
			this.fldHours0.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			this.fldHours0.Text = null;
			this.fldHours0.Top = 2.369F;
			this.fldHours0.Width = 0.998F;
			// 
			// fldEmp0
			// 
			this.fldEmp0.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp0.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp0.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp0.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldEmp0.Height = 0.2F;
			this.fldEmp0.Left = 6.075F;
			this.fldEmp0.Name = "fldEmp0";
			this.fldEmp0.OutputFormat = resources.GetString("fldEmp0.OutputFormat");
			this.fldEmp0.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			this.fldEmp0.Text = null;
			this.fldEmp0.Top = 2.369F;
			this.fldEmp0.Width = 0.998F;
			// 
			// fldGross0
			// 
			this.fldGross0.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross0.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross0.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross0.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.fldGross0.Height = 0.2F;
			this.fldGross0.Left = 2.466F;
			this.fldGross0.Name = "fldGross0";
			this.fldGross0.OutputFormat = resources.GetString("fldGross0.OutputFormat");
			this.fldGross0.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; ddo-char-set: 0";
			this.fldGross0.Text = null;
			this.fldGross0.Top = 2.369F;
			this.fldGross0.Width = 0.9219998F;
			// 
			// textBox2
			// 
			this.textBox2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox2.Height = 0.2F;
			this.textBox2.Left = 2.466F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.textBox2.Text = null;
			this.textBox2.Top = 2.569F;
			this.textBox2.Width = 0.9220001F;
			// 
			// textBox3
			// 
			this.textBox3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.textBox3.Height = 0.2F;
			this.textBox3.Left = 2.466F;
			this.textBox3.Name = "textBox3";
			this.textBox3.OutputFormat = resources.GetString("textBox3.OutputFormat");
			this.textBox3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.textBox3.Text = null;
			this.textBox3.Top = 2.769F;
			this.textBox3.Width = 0.9220001F;
			// 
			// grpEmployee
			// 
			this.grpEmployee.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							   this.fldName,
																							   this.fldHdrSort,
																							   this.lblPayrollType});
			this.grpEmployee.DataField = "eid";
			this.grpEmployee.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.All;
			this.grpEmployee.Height = 0.302231F;
			this.grpEmployee.KeepTogether = true;
			this.grpEmployee.Name = "grpEmployee";
			this.grpEmployee.Format += new System.EventHandler(this.grpEmployee_Format);
			// 
			// fldName
			// 
			this.fldName.DataField = "fullname";
			this.fldName.Height = 0.1979167F;
			this.fldName.Left = 0F;
			this.fldName.Name = "fldName";
			this.fldName.Style = "font-family: Tahoma; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
			this.fldName.Text = "textBox1";
			this.fldName.Top = 0.063F;
			this.fldName.Width = 2.957F;
			// 
			// fldHdrSort
			// 
			this.fldHdrSort.DataField = "SortField1";
			this.fldHdrSort.Height = 0.1979167F;
			this.fldHdrSort.Left = 0.1149607F;
			this.fldHdrSort.Name = "fldHdrSort";
			this.fldHdrSort.Text = "textBox1";
			this.fldHdrSort.Top = 0.4688976F;
			this.fldHdrSort.Visible = false;
			this.fldHdrSort.Width = 0.2080002F;
			// 
			// lblPayrollType
			// 
			this.lblPayrollType.Height = 0.1979167F;
			this.lblPayrollType.HyperLink = null;
			this.lblPayrollType.Left = 3.217F;
			this.lblPayrollType.Name = "lblPayrollType";
			this.lblPayrollType.Style = "font-family: Tahoma; font-size: 8.25pt; font-style: italic; ddo-char-set: 0";
			this.lblPayrollType.Text = "Normal (Send To Payroll)";
			this.lblPayrollType.Top = 0.063F;
			this.lblPayrollType.Width = 4.079062F;
			// 
			// groupFooter2
			// 
			this.groupFooter2.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
																							   this.label8,
																							   this.label9,
																							   this.label10,
																							   this.fldEmpHours,
																							   this.fldEmpUnrostered,
																							   this.fldEmpTotal,
																							   this.fldEmpGross,
																							   this.fldEmpATax,
																							   this.label11,
																							   this.label12});
			this.groupFooter2.Height = 0.685F;
			this.groupFooter2.Name = "groupFooter2";
			this.groupFooter2.Format += new System.EventHandler(this.groupFooter2_Format);
			// 
			// label8
			// 
			this.label8.Height = 0.2F;
			this.label8.HyperLink = null;
			this.label8.Left = 3.311811F;
			this.label8.Name = "label8";
			this.label8.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; te" +
				"xt-decoration: underline; ddo-char-set: 0";
			this.label8.Text = "Hours Worked / Taken:";
			this.label8.Top = 0.05469291F;
			this.label8.Width = 1.689F;
			// 
			// label9
			// 
			this.label9.Height = 0.2F;
			this.label9.HyperLink = null;
			this.label9.Left = 3.311811F;
			this.label9.Name = "label9";
			this.label9.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; te" +
				"xt-decoration: underline; ddo-char-set: 0";
			this.label9.Text = "Unrostered hours paid:";
			this.label9.Top = 0.2576929F;
			this.label9.Width = 1.689F;
			// 
			// label10
			// 
			this.label10.Height = 0.2F;
			this.label10.HyperLink = null;
			this.label10.Left = 3.311811F;
			this.label10.Name = "label10";
			this.label10.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; te" +
				"xt-decoration: underline; ddo-char-set: 0";
			this.label10.Text = "Total Hours:";
			this.label10.Top = 0.456693F;
			this.label10.Width = 1.689F;
			// 
			// fldEmpHours
			// 
			this.fldEmpHours.DataField = "hoursinweek";
			this.fldEmpHours.Height = 0.2F;
			this.fldEmpHours.Left = 5.244094F;
			this.fldEmpHours.Name = "fldEmpHours";
			this.fldEmpHours.OutputFormat = resources.GetString("fldEmpHours.OutputFormat");
			this.fldEmpHours.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-decoration: unde" +
				"rline; ddo-char-set: 0";
			this.fldEmpHours.Text = "textBox2";
			this.fldEmpHours.Top = 0.05469291F;
			this.fldEmpHours.Width = 0.6608348F;
			// 
			// fldEmpUnrostered
			// 
			this.fldEmpUnrostered.DataField = "unallocated";
			this.fldEmpUnrostered.Height = 0.2F;
			this.fldEmpUnrostered.Left = 5.244094F;
			this.fldEmpUnrostered.Name = "fldEmpUnrostered";
			this.fldEmpUnrostered.OutputFormat = resources.GetString("fldEmpUnrostered.OutputFormat");
			this.fldEmpUnrostered.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-decoration: unde" +
				"rline; ddo-char-set: 0";
			this.fldEmpUnrostered.Text = "textBox2";
			this.fldEmpUnrostered.Top = 0.2576929F;
			this.fldEmpUnrostered.Width = 0.6608348F;
			// 
			// fldEmpTotal
			// 
			this.fldEmpTotal.Height = 0.2F;
			this.fldEmpTotal.Left = 5.244094F;
			this.fldEmpTotal.Name = "fldEmpTotal";
			this.fldEmpTotal.OutputFormat = resources.GetString("fldEmpTotal.OutputFormat");
			this.fldEmpTotal.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-decoration: unde" +
				"rline; ddo-char-set: 0";
			this.fldEmpTotal.Text = "textBox2";
			this.fldEmpTotal.Top = 0.456693F;
			this.fldEmpTotal.Width = 0.6608348F;
			// 
			// fldEmpGross
			// 
			this.fldEmpGross.Height = 0.2F;
			this.fldEmpGross.Left = 6.416929F;
			this.fldEmpGross.Name = "fldEmpGross";
			this.fldEmpGross.OutputFormat = resources.GetString("fldEmpGross.OutputFormat");
			this.fldEmpGross.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; te" +
				"xt-decoration: underline; ddo-char-set: 0";
			this.fldEmpGross.Text = "textBox2";
			this.fldEmpGross.Top = 0.05469291F;
			this.fldEmpGross.Width = 0.8789845F;
			// 
			// fldEmpATax
			// 
			this.fldEmpATax.Height = 0.2F;
			this.fldEmpATax.Left = 6.416929F;
			this.fldEmpATax.Name = "fldEmpATax";
			this.fldEmpATax.OutputFormat = resources.GetString("fldEmpATax.OutputFormat");
			this.fldEmpATax.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; te" +
				"xt-decoration: underline; ddo-char-set: 0";
			this.fldEmpATax.Text = "textBox2";
			this.fldEmpATax.Top = 0.2576929F;
			this.fldEmpATax.Width = 0.8789845F;
			// 
			// label11
			// 
			this.label11.Height = 0.2F;
			this.label11.HyperLink = null;
			this.label11.Left = 5.905118F;
			this.label11.Name = "label11";
			this.label11.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; te" +
				"xt-decoration: underline; ddo-char-set: 0";
			this.label11.Text = "Gross:";
			this.label11.Top = 0.05469291F;
			this.label11.Width = 0.5119996F;
			// 
			// label12
			// 
			this.label12.Height = 0.2F;
			this.label12.HyperLink = null;
			this.label12.Left = 5.905118F;
			this.label12.Name = "label12";
			this.label12.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: right; te" +
				"xt-decoration: underline; ddo-char-set: 0";
			this.label12.Text = "A/Tax:";
			this.label12.Top = 0.2576929F;
			this.label12.Width = 0.5120001F;
			// 
			// EmployeePayEmpReport
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Bottom = 0.5F;
			this.PageSettings.Margins.Left = 0.1968504F;
			this.PageSettings.Margins.Right = 0.1968504F;
			this.PageSettings.Margins.Top = 0.5F;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 7.420675F;
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.grpAll);
			this.Sections.Add(this.grpEmployee);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter2);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.groupFooter3);
			this.Sections.Add(this.pageFooter);
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-" +
						"size: 10pt; color: Black", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.EmployeePayEmpReport_ReportStart);
			this.PageStart += new System.EventHandler(this.EmployeePayEmpReport_PageStart);
			this.NoData += new System.EventHandler(this.EmployeePayEmpReport_NoData);
			((System.ComponentModel.ISupportInitialize)(this.picStatusUnfinalised)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStatusFinalised)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldpayitemtypeid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.flditemcode)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldsort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldIsSuperGuarantee)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldworktype)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldArea)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldWageRate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldDrate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldDAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label39)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label40)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label41)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label42)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label43)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldATax0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmp0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldGross0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHdrSort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPayrollType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpUnrostered)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpTotal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpGross)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldEmpATax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
