/*
 * Builds an employee gross-to-net report by running the RPT_EmployeeGrossToNet stored procedure
 * and summing its rows in event handlers rather than through bound fields. ReportStart builds the
 * EXEC string from the report parameters and sets it as the data source. For each EmpId group,
 * groupHeader1_Format clears the per-employee footer boxes, and detail_Format adds each hidden
 * row's hours and amount into them by category. groupFooter1_Format then works out net pay and
 * adds every per-employee box into a report-footer twin. Text box Value properties act as the
 * running accumulators, so these handlers depend on the section order: group header, details,
 * group footer, then report footer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using ReportModel;
using RENDALOR.Configuration;
using RENDALOR.Security;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Core;
using Workforce.Reports.Core;
using log4net;

namespace Workforce.Reports.EmployeeGrossToNet
{
	/// <summary>
	/// Employee gross-to-net report. Rows come from RPT_EmployeeGrossToNet, are grouped by EmpId,
	/// and are summed into the employee footer and the report footer. The detail section itself is
	/// hidden.
	/// </summary>
	public class EmployeeGrossNetReport : ActiveReport
	{
		#region Initialization and disposal
        /// <summary>
        /// Class-wide logger. In this class it is only used to write the generated EXEC statement
        /// at debug level.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(EmployeeGrossNetReport));
		/// <summary>
		/// Parameter source for the whole run. ReportStart reads the week ending, group, user,
		/// filter, type and summary flag from it, and PageStart reads the explanation. The
		/// constructor sets it after InitializeComponent, and the event handlers only read it once
		/// the report runs.
		/// </summary>
		private ReportModel.Report m_report;
		/// <summary>
		/// Counts detail rows since the last employee group header. Only the first row in a group
		/// is treated differently.
		/// </summary>
		private int detailCount;
		/// <summary>
		/// Initializes a new instance of this class.
		/// </summary>
		public EmployeeGrossNetReport(ReportModel.Report report)
		{
			// Builds the sections and controls and wires every event handler before the parameters
			// are stored.
			InitializeComponent();
			m_report = report;
		}
		#endregion
		#region ActiveReport event handlers
		/// <summary>
		/// Sets up the report, checks parameters and sets a datasource.
		/// </summary>
		private void EmployeeGrossNetReport_ReportStart(object sender, System.EventArgs e)
		{
			BaseDBManager dbManager = new BaseDBManager();
			

			DataDynamics.ActiveReports.DataSources.SqlDBDataSource ds = new DataDynamics.ActiveReports.DataSources.SqlDBDataSource();
			// The connection comes from the global connection string, not from dbManager, so every
			// run of this report uses that one database.
			ds.ConnectionString = BaseDBManager.GlobalConnectionString;
			ds.CommandTimeout = ReportFunctions.DefaultTimeout;

            // The week-ending date is the anchor for all three report types. The stored procedure
            // decides the period from the type argument.
            string wk = ReportFunctions.GetSqlDate(m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending));
            // Both Guids pass through ReportFunctions.GetSqlGuid when the SQL is formatted below,
            // so here they stay as Guid values.
            Guid groupId = this.m_report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);

            // With no employee filter this stays the bare SQL word NULL, not a quoted string. That
            // way the procedure receives a real null.
            string EmpIds = "NULL";
            if (this.m_report.ReportParameters.IsDefined(DefaultParameters.EmployeeFilter))
                EmpIds = StringUtilities.Quote(m_report.ReportParameters.GetObject(DefaultParameters.EmployeeFilter).ToString());
            // Passed as the last procedure argument, after the group.
            Guid userId = this.m_report.ReportParameters.GetValue<Guid>(DefaultParameters.UserId);
            // 0 when undefined. Only 1 and 2 change the title, but any value is passed on to the
            // procedure unchanged.
            int type = this.m_report.ReportParameters.GetValue<Int32>(DefaultParameters.ReportType, 0);
			
			// Any type other than 1 or 2 leaves the designer title unchanged. For example, type 2
			// turns "Employee Gross To Net" into "Employee Gross To Net - Year to Date".
			if (type == 1)
				lblRptTitle.Text = lblRptTitle.Text + " - Month to Date";
			else if (type == 2)
				lblRptTitle.Text = lblRptTitle.Text + " - Year to Date";

            // Summary-only hides the per-employee footer, leaving only the report-footer totals
            // visible.
            if (m_report.ReportParameters.GetValue<bool>(DefaultParameters.SummaryOnly))
            {
                this.groupFooter1.Visible = false;
            }
            else
            {
                this.groupFooter1.Visible = true;
            }
			
			// The argument order must match the procedure's parameter order: type, week ending,
			// employee filter, group, user.
			ds.SQL = string.Format("exec RPT_EmployeeGrossToNet {0},{1},{2},{3},{4}", type, wk, EmpIds,ReportFunctions.GetSqlGuid(groupId),ReportFunctions.GetSqlGuid(userId));
			// Logs the full statement with its parameter values, so a debug log shows exactly what
			// the procedure received.
			log.DebugFormat("Executing Report: {0}", ds.SQL);	
			
			
			
			// Assigned last, once the SQL text is complete. From here the engine pulls rows from
			// this source, so later changes to ds.SQL would come too late.
			this.DataSource = ds;
		}

		/// <summary>
		/// Cancels the report if no data is returned.
		/// </summary>
		private void EmployeeGrossNetReport_NoData(object sender, System.EventArgs e)
		{
			// Fires when the procedure returns no rows. Cancelling stops the run, so neither the
			// headers nor the totals are produced for an empty result.
			this.Cancel();
		}
		/// <summary>
		/// Populates the within constant fields.
		/// </summary>
		private void EmployeeGrossNetReport_PageStart(object sender, System.EventArgs e)
		{
            // Runs on every page so each page header repeats the explanation. An undefined value
            // prints as empty text.
            label1.Text = m_report.ReportParameters.GetObject(DefaultParameters.Explanation, string.Empty).ToString();
		}
		/// <summary>
		/// Rebuilds the footer text from ReportFunctions.StandardFooter on every page. The page
		/// number beside it comes from txtPage, which the designer sets up as a PageCount summary.
		/// </summary>
		private void pageFooter_Format(object sender, EventArgs e)
		{
			lblAsAt.Text = ReportFunctions.StandardFooter();
		
		}
		private void groupHeader1_BeforePrint(object sender, EventArgs e)
		{
			// Restarts the row count at each employee, so the next detail row is seen as that
			// employee's first.
			detailCount = 0;
			
		}

		private void groupHeader2_BeforePrint(object sender, EventArgs e)
		{
			detailCount= 0;
		}
		private void detail_BeforePrint(object sender, EventArgs e)
		{

			// The first row of a group binds fldCategoryId to rddate. Every later row in the group
			// has both the binding and the text cleared.
			detailCount++;
		
			if (detailCount ==1)
			{
				
				this.fldCategoryId.DataField = "rddate";
			
			}
			else
			{
				
				this.fldCategoryId.DataField = string.Empty;
				this.fldCategoryId.Text = string.Empty;
		
			}
		
		}

		#endregion
		#region private methods

		private void pageHeader_Format(object sender, EventArgs e)
		{
			// Each block's three lines label the three footer rows beneath it: hours at top 0,
			// wages at 0.2 and a third item at 0.4. For example, block 2 sits over fcat1H, fcat1W
			// and fcat2W, and block 3 over fcat3H, fcat3W and fcat4W.
			pagehdrblk1.Text = "Employee\r\nCode\r\nLast\r\nFirst";
            pagehdrblk2.Text = "Normal Hours\r\nWages\r\nTax Deduct";
			pagehdrblk3.Text = "Overtime Hours\r\nWages\r\nPenalties";
			pagehdrblk4.Text = "Normal Leave Hours\r\nWages\r\nLeave Load";
			pagehdrblk5.Text = "Sick Leave Hours\r\nWages\r\nOther Wages";
            pagehdrblk6.Text = "Other Leave Hours\r\nWage\r\nUnion Ded.";
            pagehdrblk7.Text = "Work Comp Hours\r\nWages\r\nOther Ded.";
            pagehdrblk8.Text = "Pub Hol Hours\r\nWages\r\nA/Tax Allow";
            pagehdrblk9.Text = "LServ Leave Hours\r\nWages\r\nRedun//Term";
            // Blocks 11 and 12 get their text in the designer ("Deduct/Allow" and "Net"). They sit
            // at left 7.978 and 8.728, over fTotATax and ftotNet.
            pagehdrblk10.Text = "Gross\r\nHours\r\nWages";
           
		}

		
		

        
		/// <summary>
		/// Runs after the last group footer has added its figures, so each grand total is complete
		/// here. Every total, including gross, after-tax and net, is run through
		/// DBUtilities.NullIfDefault before the footer prints.
		/// </summary>
		private void reportFooter1_Format(object sender, EventArgs e)
		{
            // Convert.ToDecimal turns a total that was never set (null) into 0 before it is passed
            // to DBUtilities.NullIfDefault.
            fTcat1h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat1h.Value));
            fTcat1W.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat1W.Value));
            fTcat2W.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat2W.Value));
            fTcat3h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat3h.Value));
            fTcat3W.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat3W.Value));
            fTcat4w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat4w.Value));
            fTcat5w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat5w.Value));
            fTcat6h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat6h.Value));
            fTcat6w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat6w.Value));
            fTcat7h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat7h.Value));
            fTcat7w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat7w.Value));
            fTcat8h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat8h.Value));
            fTcat8w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat8w.Value));
            fTcat9h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat9h.Value));
            fTcat9w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat9w.Value));
            fTcat10h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat10h.Value));
            fTcat10w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat10w.Value));
            fTcat11w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat11w.Value));
            fTcat13h.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat13h.Value));
            fTcat13w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat13w.Value));
            fTcat15w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat15w.Value));
            fTcat16w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat16w.Value));
            fTcat17w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat17w.Value));
            fTcat18w.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fTcat18w.Value));
            ftTotATax.Value =DBUtilities.NullIfDefault( Convert.ToDecimal(ftTotATax.Value));
            fttotgrossh.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fttotgrossh.Value));
            fttotgrossw.Value =DBUtilities.NullIfDefault( Convert.ToDecimal(fttotgrossw.Value));
            fttotNet.Value = DBUtilities.NullIfDefault(Convert.ToDecimal(fttotNet.Value));
        }

		private void detail_Format(object sender, EventArgs e)
		{
			// The match is on the text of the category, so only these exact strings land in a
			// column. A row with any other category adds nothing to the category columns. It still
			// counts toward the gross or after-tax totals further down.
			switch(fldCategoryId.Text)
			{
				case "1":
					// The accumulator starts as null after the group header clears it, and "?? 0"
					// turns that into 0 for the first row. Convert.ToDecimal of a null hours or
					// amount gives 0, so such a row adds nothing. For example, two category 1 rows
					// with 7.6 and 8 hours and amounts 200 and 210 leave fcat1H at 15.6 and fcat1W
					// at 410.
					fcat1H.Value = Convert.ToDecimal(fcat1H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat1W.Value = Convert.ToDecimal(fcat1W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				// Categories 2 and 22 share one wage cell, and neither has an hours cell.
				case "2":
				case "22":
					// Rows in categories 2 and 22 are also forced onto the after-tax branch below.
					// Their amount therefore shows in fcat2W and in fTotATax, but never in gross
					// wages.
					fcat2W.Value = Convert.ToDecimal(fcat2W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				case "3":
					fcat3H.Value = Convert.ToDecimal(fcat3H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat3W.Value = Convert.ToDecimal(fcat3W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				case "4":
					fcat4W.Value = Convert.ToDecimal(fcat4W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				case "5":
					fcat5W.Value = Convert.ToDecimal(fcat5W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				case "6":
					fcat6H.Value = Convert.ToDecimal(fcat6H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat6W.Value = Convert.ToDecimal(fcat6W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				case "7":
					fcat7H.Value = Convert.ToDecimal(fcat7H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat7W.Value = Convert.ToDecimal(fcat7W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				
				case "8":
					fcat8H.Value = Convert.ToDecimal(fcat8H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat8W.Value = Convert.ToDecimal(fcat8W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				case "9":
					fcat9H.Value = Convert.ToDecimal(fcat9H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat9W.Value =Convert.ToDecimal(fcat9W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				case "10":
					fcat10H.Value = Convert.ToDecimal(fcat10H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat10W.Value = Convert.ToDecimal(fcat10W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				case "11":
					fcat11W.Value = Convert.ToDecimal(fcat11W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				// Categories 12 and 13 are summed together into the fcat13 hours and wages.
				case "12":
				case "13":
					fcat13H.Value = Convert.ToDecimal(fcat13H.Value??0) +Convert.ToDecimal(fldHours.Value);
					fcat13W.Value = Convert.ToDecimal(fcat13W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				// Categories 14 and 15 share the fcat15W wage cell.
				case "14":
				case "15":
					fcat15W.Value = Convert.ToDecimal(fcat15W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				case "16":
					// Categories 16 and 17 each have their own wage cell and no hours cell.
					fcat16W.Value = Convert.ToDecimal(fcat16W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				case "17":
					fcat17W.Value = Convert.ToDecimal(fcat17W.Value??0) +Convert.ToDecimal(fldAmount.Value);

					break;
				case "18":
					// Category 18 starts the shared fcat18W cell.
					fcat18W.Value = Convert.ToDecimal(fcat18W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				// Categories 18 to 21 all add into the single fcat18W cell.
				case "19":
					fcat18W.Value = Convert.ToDecimal(fcat18W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				case "20":
					fcat18W.Value = Convert.ToDecimal(fcat18W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				case "21":
					fcat18W.Value = Convert.ToDecimal(fcat18W.Value??0) +Convert.ToDecimal(fldAmount.Value);
					break;
				
			}
            // A row counts as after-tax if its isaftertax flag is set, or if its category is 2 or
            // 22 whatever the flag says. After-tax rows add their amount to fTotATax and add no
            // hours anywhere. All other rows feed gross hours and gross wages. Null flags and null
            // categories convert to false and 0.
            if (Convert.ToBoolean(fldIsAfterTax.Value) || Convert.ToInt32(fldCategoryId.Value) == 2 || Convert.ToInt32(fldCategoryId.Value) == 22)
			{
				
                // The category columns above and this split work independently, so one row can
                // feed both a category cell and either after-tax or gross. For example, a category
                // 5 row flagged after-tax with amount −50 adds −50 to fcat5W and −50 to fTotATax,
                // and adds nothing to gross.
                fTotATax.Value =  Convert.ToDecimal(fTotATax.Value??0)+Convert.ToDecimal(fldAmount.Value??0);

			}
			else
			{
				// A category 1 row that is not after-tax, with 8 hours and 200, adds 8 to gross
				// hours and 200 to gross wages here, on top of fcat1H and fcat1W.
				ftotGrossH.Value = Convert.ToDecimal(ftotGrossH.Value??0) + Convert.ToDecimal(fldHours.Value??0);
				fTotGrossW.Value = Convert.ToDecimal(fTotGrossW.Value??0) + Convert.ToDecimal(fldAmount.Value??0);
			}
		}
		/// <summary>
		/// Runs once per EmpId, after all of that employee's rows have passed through
		/// detail_Format. It relies on groupHeader1_Format having cleared the per-employee boxes
		/// first.
		/// </summary>
		private void groupFooter1_Format(object sender, EventArgs e)
		{
            // Net is gross wages plus the after-tax total, so deductions must arrive as negative
            // amounts to lower it. For example, gross 1,000.00 and after-tax −150.00 give net
            // 850.00. This line must run before fttotNet below adds ftotNet into the grand total.
            ftotNet.Value = Convert.ToDecimal(fTotGrossW.Value??0) +Convert.ToDecimal(fTotATax.Value??0);

			// Adds this employee's sums into the report-footer grand totals. These are never
			// reset, so they cover every employee in the run.
			fTcat1h.Value = Convert.ToDecimal(fTcat1h.Value??0) + Convert.ToDecimal(fcat1H.Value??0);
			fTcat1W.Value = Convert.ToDecimal(fTcat1W.Value??0) + Convert.ToDecimal(fcat1W.Value??0);
			fTcat2W.Value = Convert.ToDecimal(fTcat2W.Value??0) + Convert.ToDecimal(fcat2W.Value??0);
			fTcat3h.Value = Convert.ToDecimal(fTcat3h.Value??0) + Convert.ToDecimal(fcat3H.Value??0);
			fTcat3W.Value = Convert.ToDecimal(fTcat3W.Value??0) + Convert.ToDecimal(fcat3W.Value??0);
			fTcat4w.Value = Convert.ToDecimal(fTcat4w.Value??0) + Convert.ToDecimal(fcat4W.Value??0);
			fTcat5w.Value = Convert.ToDecimal(fTcat5w.Value??0) + Convert.ToDecimal(fcat5W.Value??0);
			fTcat6h.Value = Convert.ToDecimal(fTcat6h.Value??0) + Convert.ToDecimal(fcat6H.Value??0);
			fTcat6w.Value = Convert.ToDecimal(fTcat6w.Value??0) + Convert.ToDecimal(fcat6W.Value??0);
			fTcat7h.Value = Convert.ToDecimal(fTcat7h.Value??0) + Convert.ToDecimal(fcat7H.Value??0);
			fTcat7w.Value = Convert.ToDecimal(fTcat7w.Value??0) + Convert.ToDecimal(fcat7W.Value??0);
			fTcat8h.Value = Convert.ToDecimal(fTcat8h.Value??0) + Convert.ToDecimal(fcat8H.Value??0);
			fTcat8w.Value = Convert.ToDecimal(fTcat8w.Value??0) + Convert.ToDecimal(fcat8W.Value??0);
			fTcat9h.Value = Convert.ToDecimal(fTcat9h.Value??0) + Convert.ToDecimal(fcat9H.Value??0);
			fTcat9w.Value = Convert.ToDecimal(fTcat9w.Value??0) + Convert.ToDecimal(fcat9W.Value??0);
			fTcat10h.Value = Convert.ToDecimal(fTcat10h.Value??0) + Convert.ToDecimal(fcat10H.Value??0);
			fTcat10w.Value = Convert.ToDecimal(fTcat10w.Value??0) + Convert.ToDecimal(fcat10W.Value??0);
			fTcat11w.Value = Convert.ToDecimal(fTcat11w.Value??0) + Convert.ToDecimal(fcat11W.Value??0);
			fTcat13h.Value = Convert.ToDecimal(fTcat13h.Value??0) + Convert.ToDecimal(fcat13H.Value??0);
			fTcat13w.Value = Convert.ToDecimal(fTcat13w.Value??0) + Convert.ToDecimal(fcat13W.Value??0);
			fTcat15w.Value = Convert.ToDecimal(fTcat15w.Value??0) + Convert.ToDecimal(fcat15W.Value??0);
			fTcat16w.Value = Convert.ToDecimal(fTcat16w.Value??0) + Convert.ToDecimal(fcat16W.Value??0);
			fTcat17w.Value = Convert.ToDecimal(fTcat17w.Value??0) + Convert.ToDecimal(fcat17W.Value??0);
			fTcat18w.Value = Convert.ToDecimal(fTcat18w.Value??0) + Convert.ToDecimal(fcat18W.Value??0);
            // Gross and after-tax totals are added from the per-employee values, just like the
            // category columns.
            ftTotATax.Value = Convert.ToDecimal(ftTotATax.Value??0) + Convert.ToDecimal(fTotATax.Value??0);
			fttotgrossh.Value = Convert.ToDecimal(fttotgrossh.Value??0) + Convert.ToDecimal(ftotGrossH.Value??0);
			fttotgrossw.Value = Convert.ToDecimal(fttotgrossw.Value??0) + Convert.ToDecimal(fTotGrossW.Value??0);
            // Because each employee's net is gross plus after-tax, the grand net always equals
            // fttotgrossw plus ftTotATax. For example, two employees netting 850.00 and 900.00
            // give 1,750.00.
            fttotNet.Value = Convert.ToDecimal(fttotNet.Value??0) + Convert.ToDecimal(ftotNet.Value??0);
		}
		private void groupHeader1_Format(object sender, EventArgs e)
		{
			// Clears the per-employee sums at each new EmpId. Without this, each employee's
			// figures would carry over into the next one.
			fcat1H.Value = null;
			fcat1W.Value = null;
			fcat2W.Value = null;
			fcat3H.Value = null;
			fcat3W.Value = null;
			fcat4W.Value = null;
			fcat5W.Value = null;
			fcat6H.Value = null;
			fcat6W.Value = null;
			fcat7H.Value = null;
			fcat7W.Value = null;
			fcat8H.Value = null;
			fcat8W.Value = null;
			fcat9H.Value = null;
			fcat9W.Value = null;
			fcat10H.Value = null;
			fcat10W.Value = null;
			fcat11W.Value = null;
			fcat13H.Value = null;
			fcat13W.Value = null;
			fcat15W.Value = null;
			fcat16W.Value = null;
			fcat17W.Value = null;
			fcat18W.Value = null;
            // ftotNet is left out because groupFooter1_Format overwrites it for each employee
            // rather than adding to it.
            fTotATax.Value = null;
			ftotGrossH.Value = null;
			fTotGrossW.Value = null;
		}
		#endregion
		#region Disposal
	
		/// <summary>
		/// Holds no resources of its own, so disposal goes straight to the ActiveReport base.
		/// </summary>
		protected override void Dispose(bool disposing)
		{

			if( disposing )
			{

			}
			base.Dispose(disposing);
		}
		#endregion
		#region ActiveReports Designer generated code
		private PageHeader pageHeader = null;
		/// <summary>
		/// Hidden in the designer. Its rows are never printed and are only read by the Format
		/// handler, which sums them.
		/// </summary>
		private Detail detail = null;
		private PageFooter pageFooter = null;
		private ReportHeader reportHeader1 = null;
		private ReportFooter reportFooter1 = null;
		/// <summary>
		/// Breaks groups on the EmpId column and has zero height. It draws nothing, but its events
		/// mark the start of each employee.
		/// </summary>
		private GroupHeader groupHeader1 = null;
		/// <summary>
		/// Holds the per-employee results, with the employee code and names bound in its first
		/// column.
		/// </summary>
		private GroupFooter groupFooter1 = null;
		private Label label1 = null;
		private Label lblRptTitle = null;
		private Line line1 = null;
		private Label pagehdrblk2 = null;
		private Label pagehdrblk1 = null;
		private Label pagehdrblk3 = null;
		private Label pagehdrblk4 = null;
		/// <summary>
		/// Bound to categoryid in the designer. Its text is the switch key in detail_Format, and
		/// its value drives the after-tax test.
		/// </summary>
		private TextBox fldCategoryId = null;
		private TextBox fldHours = null;
		private TextBox fldAmount = null;
		private TextBox txtStart = null;
		private TextBox fldIsAfterTax = null;
		private Line line3 = null;
		private Label lblAsAt = null;
		private Label lblPage = null;
		private TextBox txtPage = null;
		private Label pagehdrblk5 = null;
		private Label pagehdrblk6 = null;
		private Label pagehdrblk7 = null;
		private Label pagehdrblk8 = null;
		private Label pagehdrblk9 = null;
		private Label pagehdrblk10 = null;
		private Label pagehdrblk11 = null;
		private Label pagehdrblk12 = null;
		private TextBox textBox1 = null;
		/// <summary>
		/// Per-employee accumulator boxes in groupFooter1. None has a DataField, so their values
		/// come only from detail_Format and are cleared in groupHeader1_Format.
		/// </summary>
		private TextBox fcat1H = null;
		private TextBox fcat3H = null;
		private TextBox fcat7H = null;
		private TextBox fcat6H = null;
		private TextBox fcat13H = null;
		private TextBox fcat9H = null;
		private TextBox fcat8H = null;
		private TextBox fcat10H = null;
		private TextBox ftotGrossH = null;
		private TextBox Field64 = null;
		private TextBox Field71 = null;
		private TextBox textBox2 = null;
		private TextBox textBox14 = null;
		private TextBox fcat1W = null;
		private TextBox fcat2W = null;
		private TextBox fcat3W = null;
		private TextBox fcat4W = null;
		private TextBox fcat7W = null;
		private TextBox fcat11W = null;
		private TextBox fcat6W = null;
		private TextBox fcat5W = null;
		private TextBox fcat13W = null;
		private TextBox fcat15W = null;
		private TextBox fcat9W = null;
		private TextBox fcat16W = null;
		private TextBox fcat8W = null;
		private TextBox fcat17W = null;
		private TextBox fcat10W = null;
		private TextBox fcat18W = null;
		private TextBox fTotGrossW = null;
		private TextBox Field61 = null;
		private TextBox fTotATax = null;
		private TextBox Field66 = null;
        /// <summary>
        /// Per-employee net, written whole in groupFooter1_Format instead of being summed row by
        /// row.
        /// </summary>
        private TextBox ftotNet = null;
        private TextBox Field73 = null;
		private Label label2 = null;
		private Label label3 = null;
		private TextBox textBox37 = null;
		/// <summary>
		/// Report-footer grand totals. None has a DataField and none is cleared between groups, so
		/// each one only grows as groupFooter1_Format adds each employee.
		/// </summary>
		private TextBox fTcat1h = null;
		private TextBox fTcat3h = null;
		private TextBox fTcat7h = null;
		private TextBox fTcat6h = null;
		private TextBox fTcat13h = null;
		private TextBox fTcat9h = null;
		private TextBox fTcat8h = null;
		private TextBox fTcat10h = null;
		private TextBox fttotgrossh = null;
		private TextBox Field100 = null;
		private TextBox Field102 = null;
		private TextBox textBox49 = null;
		private TextBox textBox50 = null;
		private TextBox fTcat1W = null;
		private TextBox fTcat2W = null;
		private TextBox fTcat3W = null;
		private TextBox fTcat4w = null;
		private TextBox fTcat7w = null;
		private TextBox fTcat11w = null;
		private TextBox fTcat6w = null;
		private TextBox fTcat5w = null;
		private TextBox fTcat13w = null;
		private TextBox fTcat15w = null;
		private TextBox fTcat9w = null;
		private TextBox fTcat16w = null;
		private TextBox fTcat8w = null;
		private TextBox fTcat17w = null;
		private TextBox fTcat10w = null;
		private TextBox fTcat18w = null;
		private TextBox fttotgrossw = null;
		private TextBox Field116 = null;
		private TextBox ftTotATax = null;
		private TextBox Field119 = null;
		private TextBox fttotNet = null;
		private TextBox Field121 = null;
		private Line line7 = null;
		private Line line8 = null;
		private Line line9 = null;
		private Line line10 = null;
		private Line line24 = null;
		private Line line25 = null;
		private Line line26 = null;
		private Line line27 = null;
		private Line line28 = null;
		private Line line29 = null;
		private Line line30 = null;
		private Line line31 = null;
		private Line line32 = null;
		private Line line33 = null;
		private Line line34 = null;
		private Line line35 = null;
		private Line line36 = null;
		private Line line2 = null;
		private Line line4 = null;
		private Line line5 = null;
		private Line line6 = null;
		private Shape shape1 = null;
		private Line line11 = null;
		private Line line12 = null;
		private Line line13 = null;
		private Line line14 = null;
		private Line line15 = null;
		private Line line16 = null;
		private Line line17 = null;
		private Line line18 = null;
		private Line line19 = null;
		private Line line20 = null;
		private Line line21 = null;
		private Line line22 = null;
		private Line line23 = null;
		/// <summary>
		/// Builds the section layout: report header, page header, group header, detail, group
		/// footer, page footer and report footer. It also hooks ReportStart, PageStart, NoData and
		/// the section Format and BeforePrint handlers that do the summing.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(EmployeeGrossNetReport));
			this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
			this.label1 = new DataDynamics.ActiveReports.Label();
			this.lblRptTitle = new DataDynamics.ActiveReports.Label();
			this.line1 = new DataDynamics.ActiveReports.Line();
			this.pagehdrblk2 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk1 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk3 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk4 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk5 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk6 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk7 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk8 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk9 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk10 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk11 = new DataDynamics.ActiveReports.Label();
			this.pagehdrblk12 = new DataDynamics.ActiveReports.Label();
			this.label2 = new DataDynamics.ActiveReports.Label();
			this.label3 = new DataDynamics.ActiveReports.Label();
			this.detail = new DataDynamics.ActiveReports.Detail();
			this.fldCategoryId = new DataDynamics.ActiveReports.TextBox();
			this.fldHours = new DataDynamics.ActiveReports.TextBox();
			this.fldAmount = new DataDynamics.ActiveReports.TextBox();
			this.txtStart = new DataDynamics.ActiveReports.TextBox();
			this.fldIsAfterTax = new DataDynamics.ActiveReports.TextBox();
			this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
			this.line3 = new DataDynamics.ActiveReports.Line();
			this.lblAsAt = new DataDynamics.ActiveReports.Label();
			this.lblPage = new DataDynamics.ActiveReports.Label();
			this.txtPage = new DataDynamics.ActiveReports.TextBox();
			this.reportHeader1 = new DataDynamics.ActiveReports.ReportHeader();
			this.reportFooter1 = new DataDynamics.ActiveReports.ReportFooter();
			this.textBox37 = new DataDynamics.ActiveReports.TextBox();
			this.fTcat1h = new DataDynamics.ActiveReports.TextBox();
			this.fTcat3h = new DataDynamics.ActiveReports.TextBox();
			this.fTcat7h = new DataDynamics.ActiveReports.TextBox();
			this.fTcat6h = new DataDynamics.ActiveReports.TextBox();
			this.fTcat13h = new DataDynamics.ActiveReports.TextBox();
			this.fTcat9h = new DataDynamics.ActiveReports.TextBox();
			this.fTcat8h = new DataDynamics.ActiveReports.TextBox();
			this.fTcat10h = new DataDynamics.ActiveReports.TextBox();
			this.fttotgrossh = new DataDynamics.ActiveReports.TextBox();
			this.Field100 = new DataDynamics.ActiveReports.TextBox();
			this.Field102 = new DataDynamics.ActiveReports.TextBox();
			this.textBox49 = new DataDynamics.ActiveReports.TextBox();
			this.textBox50 = new DataDynamics.ActiveReports.TextBox();
			this.fTcat1W = new DataDynamics.ActiveReports.TextBox();
			this.fTcat2W = new DataDynamics.ActiveReports.TextBox();
			this.fTcat3W = new DataDynamics.ActiveReports.TextBox();
			this.fTcat4w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat7w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat11w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat6w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat5w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat13w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat15w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat9w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat16w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat8w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat17w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat10w = new DataDynamics.ActiveReports.TextBox();
			this.fTcat18w = new DataDynamics.ActiveReports.TextBox();
			this.fttotgrossw = new DataDynamics.ActiveReports.TextBox();
			this.Field116 = new DataDynamics.ActiveReports.TextBox();
			this.ftTotATax = new DataDynamics.ActiveReports.TextBox();
			this.Field119 = new DataDynamics.ActiveReports.TextBox();
			this.fttotNet = new DataDynamics.ActiveReports.TextBox();
			this.Field121 = new DataDynamics.ActiveReports.TextBox();
			this.line7 = new DataDynamics.ActiveReports.Line();
			this.line8 = new DataDynamics.ActiveReports.Line();
			this.line9 = new DataDynamics.ActiveReports.Line();
			this.line10 = new DataDynamics.ActiveReports.Line();
			this.line24 = new DataDynamics.ActiveReports.Line();
			this.line25 = new DataDynamics.ActiveReports.Line();
			this.line26 = new DataDynamics.ActiveReports.Line();
			this.line27 = new DataDynamics.ActiveReports.Line();
			this.line28 = new DataDynamics.ActiveReports.Line();
			this.line29 = new DataDynamics.ActiveReports.Line();
			this.line30 = new DataDynamics.ActiveReports.Line();
			this.line31 = new DataDynamics.ActiveReports.Line();
			this.line32 = new DataDynamics.ActiveReports.Line();
			this.line33 = new DataDynamics.ActiveReports.Line();
			this.line34 = new DataDynamics.ActiveReports.Line();
			this.line35 = new DataDynamics.ActiveReports.Line();
			this.line36 = new DataDynamics.ActiveReports.Line();
			this.groupHeader1 = new DataDynamics.ActiveReports.GroupHeader();
			this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
			this.textBox1 = new DataDynamics.ActiveReports.TextBox();
			this.fcat1H = new DataDynamics.ActiveReports.TextBox();
			this.fcat3H = new DataDynamics.ActiveReports.TextBox();
			this.fcat7H = new DataDynamics.ActiveReports.TextBox();
			this.fcat6H = new DataDynamics.ActiveReports.TextBox();
			this.fcat13H = new DataDynamics.ActiveReports.TextBox();
			this.fcat9H = new DataDynamics.ActiveReports.TextBox();
			this.fcat8H = new DataDynamics.ActiveReports.TextBox();
			this.fcat10H = new DataDynamics.ActiveReports.TextBox();
			this.ftotGrossH = new DataDynamics.ActiveReports.TextBox();
			this.Field64 = new DataDynamics.ActiveReports.TextBox();
			this.Field71 = new DataDynamics.ActiveReports.TextBox();
			this.textBox2 = new DataDynamics.ActiveReports.TextBox();
			this.textBox14 = new DataDynamics.ActiveReports.TextBox();
			this.fcat1W = new DataDynamics.ActiveReports.TextBox();
			this.fcat2W = new DataDynamics.ActiveReports.TextBox();
			this.fcat3W = new DataDynamics.ActiveReports.TextBox();
			this.fcat4W = new DataDynamics.ActiveReports.TextBox();
			this.fcat7W = new DataDynamics.ActiveReports.TextBox();
			this.fcat11W = new DataDynamics.ActiveReports.TextBox();
			this.fcat6W = new DataDynamics.ActiveReports.TextBox();
			this.fcat5W = new DataDynamics.ActiveReports.TextBox();
			this.fcat13W = new DataDynamics.ActiveReports.TextBox();
			this.fcat15W = new DataDynamics.ActiveReports.TextBox();
			this.fcat9W = new DataDynamics.ActiveReports.TextBox();
			this.fcat16W = new DataDynamics.ActiveReports.TextBox();
			this.fcat8W = new DataDynamics.ActiveReports.TextBox();
			this.fcat17W = new DataDynamics.ActiveReports.TextBox();
			this.fcat10W = new DataDynamics.ActiveReports.TextBox();
			this.fcat18W = new DataDynamics.ActiveReports.TextBox();
			this.fTotGrossW = new DataDynamics.ActiveReports.TextBox();
			this.Field61 = new DataDynamics.ActiveReports.TextBox();
			this.fTotATax = new DataDynamics.ActiveReports.TextBox();
			this.Field66 = new DataDynamics.ActiveReports.TextBox();
            this.ftotNet = new DataDynamics.ActiveReports.TextBox();
            this.Field73 = new DataDynamics.ActiveReports.TextBox();
			this.line2 = new DataDynamics.ActiveReports.Line();
			this.line4 = new DataDynamics.ActiveReports.Line();
			this.line5 = new DataDynamics.ActiveReports.Line();
			this.line6 = new DataDynamics.ActiveReports.Line();
			this.shape1 = new DataDynamics.ActiveReports.Shape();
			this.line11 = new DataDynamics.ActiveReports.Line();
			this.line12 = new DataDynamics.ActiveReports.Line();
			this.line13 = new DataDynamics.ActiveReports.Line();
			this.line14 = new DataDynamics.ActiveReports.Line();
			this.line15 = new DataDynamics.ActiveReports.Line();
			this.line16 = new DataDynamics.ActiveReports.Line();
			this.line17 = new DataDynamics.ActiveReports.Line();
			this.line18 = new DataDynamics.ActiveReports.Line();
			this.line19 = new DataDynamics.ActiveReports.Line();
			this.line20 = new DataDynamics.ActiveReports.Line();
			this.line21 = new DataDynamics.ActiveReports.Line();
			this.line22 = new DataDynamics.ActiveReports.Line();
			this.line23 = new DataDynamics.ActiveReports.Line();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldCategoryId)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldAmount)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fldIsAfterTax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat1h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat3h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat7h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat6h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat13h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat9h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat8h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat10h)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fttotgrossh)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field100)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field102)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat1W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat2W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat3W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat4w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat7w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat11w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat6w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat5w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat13w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat15w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat9w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat16w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat8w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat17w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat10w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat18w)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fttotgrossw)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field116)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ftTotATax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field119)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fttotNet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field121)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat1H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat3H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat7H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat6H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat13H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat9H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat8H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat10H)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ftotGrossH)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field64)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field71)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat1W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat2W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat3W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat4W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat7W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat11W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat6W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat5W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat13W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat15W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat9W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat16W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat8W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat17W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat10W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat18W)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTotGrossW)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field61)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fTotATax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Field66)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ftotNet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Field73)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// pageHeader
			// 
			this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.label1,
            this.lblRptTitle,
            this.line1,
            this.pagehdrblk2,
            this.pagehdrblk1,
            this.pagehdrblk3,
            this.pagehdrblk4,
            this.pagehdrblk5,
            this.pagehdrblk6,
            this.pagehdrblk7,
            this.pagehdrblk8,
            this.pagehdrblk9,
            this.pagehdrblk10,
            this.pagehdrblk11,
            this.pagehdrblk12,
            this.label2,
            this.label3});
			this.pageHeader.Height = 1.605499F;
			this.pageHeader.Name = "pageHeader";
			this.pageHeader.Format += new System.EventHandler(this.pageHeader_Format);
			// 
			// label1
			// 
			this.label1.Height = 0.448F;
			this.label1.HyperLink = null;
			this.label1.Left = 0.2279527F;
			this.label1.Name = "label1";
			this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
			this.label1.Text = "text";
			this.label1.Top = 0.3555118F;
			this.label1.Width = 5.677F;
			// 
			// lblRptTitle
			// 
			this.lblRptTitle.Height = 0.3125F;
			this.lblRptTitle.HyperLink = null;
			this.lblRptTitle.Left = 0F;
			this.lblRptTitle.Name = "lblRptTitle";
			this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
			this.lblRptTitle.Text = "Employee Gross To Net";
			this.lblRptTitle.Top = 0F;
			this.lblRptTitle.Width = 5.041F;
			// 
			// line1
			// 
			this.line1.Height = 0F;
			this.line1.Left = 0.1909449F;
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.Top = 0.8543307F;
			this.line1.Width = 9.286953F;
			this.line1.X1 = 0.1909449F;
			this.line1.X2 = 9.477898F;
			this.line1.Y1 = 0.8543307F;
			this.line1.Y2 = 0.8543307F;
			// 
			// pagehdrblk2
			// 
			this.pagehdrblk2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk2.Height = 0.7311023F;
			this.pagehdrblk2.HyperLink = null;
			this.pagehdrblk2.Left = 1.228F;
			this.pagehdrblk2.Name = "pagehdrblk2";
			this.pagehdrblk2.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
            this.pagehdrblk2.Text = "";
			this.pagehdrblk2.Top = 0.8551181F;
			this.pagehdrblk2.Width = 0.75F;
			// 
			// pagehdrblk1
			// 
			this.pagehdrblk1.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk1.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk1.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk1.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk1.Height = 0.7311023F;
			this.pagehdrblk1.HyperLink = null;
			this.pagehdrblk1.Left = 0F;
			this.pagehdrblk1.Name = "pagehdrblk1";
			this.pagehdrblk1.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk1.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk1.Text = "";
			this.pagehdrblk1.Top = 0.8551181F;
			this.pagehdrblk1.Width = 1.228F;
			// 
			// pagehdrblk3
			// 
			this.pagehdrblk3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk3.Height = 0.7311023F;
			this.pagehdrblk3.HyperLink = null;
			this.pagehdrblk3.Left = 1.978F;
			this.pagehdrblk3.Name = "pagehdrblk3";
			this.pagehdrblk3.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk3.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk3.Text = "";
			this.pagehdrblk3.Top = 0.8551181F;
			this.pagehdrblk3.Width = 0.75F;
			// 
			// pagehdrblk4
			// 
			this.pagehdrblk4.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk4.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk4.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk4.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk4.Height = 0.7311023F;
			this.pagehdrblk4.HyperLink = null;
			this.pagehdrblk4.Left = 2.728F;
			this.pagehdrblk4.Name = "pagehdrblk4";
			this.pagehdrblk4.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk4.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk4.Text = "";
			this.pagehdrblk4.Top = 0.8551181F;
			this.pagehdrblk4.Width = 0.75F;
			// 
			// pagehdrblk5
			// 
			this.pagehdrblk5.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk5.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk5.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk5.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk5.Height = 0.7311023F;
			this.pagehdrblk5.HyperLink = null;
			this.pagehdrblk5.Left = 3.478F;
			this.pagehdrblk5.Name = "pagehdrblk5";
			this.pagehdrblk5.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk5.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk5.Text = "";
			this.pagehdrblk5.Top = 0.8551181F;
			this.pagehdrblk5.Width = 0.75F;
			// 
			// pagehdrblk6
			// 
			this.pagehdrblk6.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk6.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk6.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk6.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk6.Height = 0.7311023F;
			this.pagehdrblk6.HyperLink = null;
			this.pagehdrblk6.Left = 4.228F;
			this.pagehdrblk6.Name = "pagehdrblk6";
			this.pagehdrblk6.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk6.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk6.Text = "";
			this.pagehdrblk6.Top = 0.8551181F;
			this.pagehdrblk6.Width = 0.75F;
			// 
			// pagehdrblk7
			// 
			this.pagehdrblk7.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk7.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk7.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk7.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk7.Height = 0.7311023F;
			this.pagehdrblk7.HyperLink = null;
			this.pagehdrblk7.Left = 4.978F;
			this.pagehdrblk7.Name = "pagehdrblk7";
			this.pagehdrblk7.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk7.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk7.Text = "";
			this.pagehdrblk7.Top = 0.8551181F;
			this.pagehdrblk7.Width = 0.75F;
			// 
			// pagehdrblk8
			// 
			this.pagehdrblk8.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk8.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk8.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk8.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk8.Height = 0.7311023F;
			this.pagehdrblk8.HyperLink = null;
			this.pagehdrblk8.Left = 5.728F;
			this.pagehdrblk8.Name = "pagehdrblk8";
			this.pagehdrblk8.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk8.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk8.Text = "";
			this.pagehdrblk8.Top = 0.8551181F;
			this.pagehdrblk8.Width = 0.75F;
			// 
			// pagehdrblk9
			// 
			this.pagehdrblk9.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk9.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk9.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk9.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk9.Height = 0.7311023F;
			this.pagehdrblk9.HyperLink = null;
			this.pagehdrblk9.Left = 6.478F;
			this.pagehdrblk9.Name = "pagehdrblk9";
			this.pagehdrblk9.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk9.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk9.Text = "";
			this.pagehdrblk9.Top = 0.8551181F;
			this.pagehdrblk9.Width = 0.75F;
			// 
			// pagehdrblk10
			// 
			this.pagehdrblk10.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk10.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk10.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk10.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk10.Height = 0.7311023F;
			this.pagehdrblk10.HyperLink = null;
			this.pagehdrblk10.Left = 7.228F;
			this.pagehdrblk10.Name = "pagehdrblk10";
			this.pagehdrblk10.Padding = new DataDynamics.ActiveReports.PaddingEx(0, 8, 0, 0);
			this.pagehdrblk10.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 0";
			this.pagehdrblk10.Text = "";
			this.pagehdrblk10.Top = 0.8551181F;
			this.pagehdrblk10.Width = 0.75F;
			// 
			// pagehdrblk11
			// 
			this.pagehdrblk11.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk11.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk11.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk11.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk11.Height = 0.169F;
			this.pagehdrblk11.HyperLink = null;
			this.pagehdrblk11.Left = 7.978F;
			this.pagehdrblk11.Name = "pagehdrblk11";
			this.pagehdrblk11.Style = "font-family: Tahoma; font-size: 7pt; font-weight: bold; text-align: left; white-s" +
    "pace: nowrap; ddo-char-set: 0";
			this.pagehdrblk11.Text = "Deduct/Allow";
			this.pagehdrblk11.Top = 0.8551181F;
			this.pagehdrblk11.Width = 0.75F;
			// 
			// pagehdrblk12
			// 
			this.pagehdrblk12.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk12.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk12.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk12.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.pagehdrblk12.Height = 0.167F;
			this.pagehdrblk12.HyperLink = null;
			this.pagehdrblk12.Left = 8.728001F;
			this.pagehdrblk12.Name = "pagehdrblk12";
			this.pagehdrblk12.Style = "font-family: Tahoma; font-size: 7pt; font-weight: bold; text-align: left; ddo-cha" +
    "r-set: 0";
			this.pagehdrblk12.Text = "Net";
			this.pagehdrblk12.Top = 0.8551181F;
			this.pagehdrblk12.Width = 0.75F;
			// 
			// label2
			// 
			this.label2.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label2.Height = 0.5622045F;
			this.label2.HyperLink = null;
			this.label2.Left = 7.978F;
			this.label2.Name = "label2";
			this.label2.Style = "font-family: Tahoma; font-size: 7.5pt; font-style: italic; font-weight: normal; " +
    "text-align: left; ddo-char-set: 0";
			this.label2.Text = "(tax + non Tax pay items)";
			this.label2.Top = 1.024016F;
			this.label2.Width = 0.7500005F;
			// 
			// label3
			// 
			this.label3.Border.BottomStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Border.LeftStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Border.RightStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Border.TopStyle = DataDynamics.ActiveReports.BorderLineStyle.Solid;
			this.label3.Height = 0.5622045F;
			this.label3.HyperLink = null;
			this.label3.Left = 8.728001F;
			this.label3.Name = "label3";
			this.label3.Style = "font-family: Tahoma; font-size: 7.5pt; font-style: italic; font-weight: normal; " +
    "text-align: left; ddo-char-set: 0";
			this.label3.Text = "(Gross - Deduct / Allow)";
			this.label3.Top = 1.024016F;
			this.label3.Width = 0.75F;
			// 
			// detail
			// 
			this.detail.ColumnSpacing = 0F;
			this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.fldCategoryId,
            this.fldHours,
            this.fldAmount,
            this.txtStart,
            this.fldIsAfterTax});
			this.detail.Height = 0.1895833F;
			this.detail.Name = "detail";
			this.detail.Visible = false;
			this.detail.Format += new System.EventHandler(this.detail_Format);
			this.detail.BeforePrint += new System.EventHandler(this.detail_BeforePrint);
			// 
			// fldCategoryId
			// 
			this.fldCategoryId.DataField = "categoryid";
			this.fldCategoryId.Height = 0.2F;
			this.fldCategoryId.Left = 0F;
			this.fldCategoryId.Name = "fldCategoryId";
			this.fldCategoryId.OutputFormat = resources.GetString("fldCategoryId.OutputFormat");
			this.fldCategoryId.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
			this.fldCategoryId.Text = "category";
			this.fldCategoryId.Top = 0F;
			this.fldCategoryId.Width = 1.228F;
			// 
			// fldHours
			// 
			this.fldHours.DataField = "hours";
			this.fldHours.Height = 0.2F;
			this.fldHours.Left = 1.228F;
			this.fldHours.Name = "fldHours";
			this.fldHours.Style = "font-family: Tahoma; font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.fldHours.Text = null;
			this.fldHours.Top = 0F;
			this.fldHours.Width = 0.7499999F;
			// 
			// fldAmount
			// 
			this.fldAmount.DataField = "amount";
			this.fldAmount.Height = 0.2F;
			this.fldAmount.Left = 1.228F;
			this.fldAmount.Name = "fldAmount";
			this.fldAmount.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fldAmount.Text = "amount";
			this.fldAmount.Top = 0F;
			this.fldAmount.Width = 0.7500001F;
			// 
			// txtStart
			// 
			this.txtStart.DataField = "isdeduction";
			this.txtStart.Height = 0.2F;
			this.txtStart.Left = 1.978F;
			this.txtStart.Name = "txtStart";
			this.txtStart.OutputFormat = resources.GetString("txtStart.OutputFormat");
			this.txtStart.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.txtStart.Text = "isDeduction";
			this.txtStart.Top = 0F;
			this.txtStart.Width = 0.7500001F;
			// 
			// fldIsAfterTax
			// 
			this.fldIsAfterTax.DataField = "isaftertax";
			this.fldIsAfterTax.Height = 0.2F;
			this.fldIsAfterTax.Left = 2.728F;
			this.fldIsAfterTax.Name = "fldIsAfterTax";
			this.fldIsAfterTax.OutputFormat = resources.GetString("fldIsAfterTax.OutputFormat");
			this.fldIsAfterTax.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fldIsAfterTax.Text = "afterTax";
			this.fldIsAfterTax.Top = 0F;
			this.fldIsAfterTax.Width = 0.7500001F;
			// 
			// pageFooter
			// 
			this.pageFooter.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.line3,
            this.lblAsAt,
            this.lblPage,
            this.txtPage});
			this.pageFooter.Height = 0.34375F;
			this.pageFooter.Name = "pageFooter";
			this.pageFooter.Format += new System.EventHandler(this.pageFooter_Format);
			// 
			// line3
			// 
			this.line3.Height = 0F;
			this.line3.Left = 0F;
			this.line3.LineWeight = 1F;
			this.line3.Name = "line3";
			this.line3.Top = 0F;
			this.line3.Width = 9.541732F;
			this.line3.X1 = 0F;
			this.line3.X2 = 9.541732F;
			this.line3.Y1 = 0F;
			this.line3.Y2 = 0F;
			// 
			// lblAsAt
			// 
			this.lblAsAt.Height = 0.1875F;
			this.lblAsAt.HyperLink = null;
			this.lblAsAt.Left = 0F;
			this.lblAsAt.Name = "lblAsAt";
			this.lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblAsAt.Text = "As at";
			this.lblAsAt.Top = 0.053F;
			this.lblAsAt.Width = 8.540551F;
			// 
			// lblPage
			// 
			this.lblPage.Height = 0.1875F;
			this.lblPage.HyperLink = null;
			this.lblPage.Left = 8.540551F;
			this.lblPage.Name = "lblPage";
			this.lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.lblPage.Text = "Page";
			this.lblPage.Top = 0.05314961F;
			this.lblPage.Width = 0.375F;
			// 
			// txtPage
			// 
			this.txtPage.DataField = "total";
			this.txtPage.Height = 0.1875F;
			this.txtPage.Left = 8.915551F;
			this.txtPage.Name = "txtPage";
			this.txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
			this.txtPage.SummaryRunning = DataDynamics.ActiveReports.SummaryRunning.All;
			this.txtPage.SummaryType = DataDynamics.ActiveReports.SummaryType.PageCount;
			this.txtPage.Text = "pageNo";
			this.txtPage.Top = 0.05314961F;
			this.txtPage.Width = 0.5625F;
			// 
			// reportHeader1
			// 
			this.reportHeader1.Height = 0F;
			this.reportHeader1.Name = "reportHeader1";
			// 
			// reportFooter1
			// 
			this.reportFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox37,
            this.fTcat1h,
            this.fTcat3h,
            this.fTcat7h,
            this.fTcat6h,
            this.fTcat13h,
            this.fTcat9h,
            this.fTcat8h,
            this.fTcat10h,
            this.fttotgrossh,
            this.Field100,
            this.Field102,
            this.textBox49,
            this.textBox50,
            this.fTcat1W,
            this.fTcat2W,
            this.fTcat3W,
            this.fTcat4w,
            this.fTcat7w,
            this.fTcat11w,
            this.fTcat6w,
            this.fTcat5w,
            this.fTcat13w,
            this.fTcat15w,
            this.fTcat9w,
            this.fTcat16w,
            this.fTcat8w,
            this.fTcat17w,
            this.fTcat10w,
            this.fTcat18w,
            this.fttotgrossw,
            this.Field116,
            this.ftTotATax,
            this.Field119,
            this.fttotNet,
            this.Field121,
            this.line7,
            this.line8,
            this.line9,
            this.line10,
            this.line24,
            this.line25,
            this.line26,
            this.line27,
            this.line28,
            this.line29,
            this.line30,
            this.line31,
            this.line32,
            this.line33,
            this.line34,
            this.line35,
            this.line36});
			this.reportFooter1.Height = 0.6693952F;
			this.reportFooter1.Name = "reportFooter1";
			this.reportFooter1.Format += new System.EventHandler(this.reportFooter1_Format);
			// 
			// textBox37
			// 
			this.textBox37.Height = 0.2F;
			this.textBox37.Left = 0F;
			this.textBox37.Name = "textBox37";
			this.textBox37.OutputFormat = resources.GetString("textBox37.OutputFormat");
			this.textBox37.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.textBox37.Text = "Total:";
			this.textBox37.Top = 0F;
			this.textBox37.Width = 1.176F;
			// 
			// fTcat1h
			// 
			this.fTcat1h.Height = 0.2F;
			this.fTcat1h.Left = 1.176F;
			this.fTcat1h.Name = "fTcat1h";
			this.fTcat1h.OutputFormat = resources.GetString("fTcat1h.OutputFormat");
			this.fTcat1h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat1h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.fTcat1h.Text = null;
			this.fTcat1h.Top = 0F;
			this.fTcat1h.Width = 0.802F;
			// 
			// fTcat3h
			// 
			this.fTcat3h.Height = 0.2F;
			this.fTcat3h.Left = 1.978F;
			this.fTcat3h.Name = "fTcat3h";
			this.fTcat3h.OutputFormat = resources.GetString("fTcat3h.OutputFormat");
			this.fTcat3h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat3h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat3h.Text = null;
			this.fTcat3h.Top = 0F;
			this.fTcat3h.Width = 0.75F;
			// 
			// fTcat7h
			// 
			this.fTcat7h.Height = 0.2F;
			this.fTcat7h.Left = 2.728F;
			this.fTcat7h.Name = "fTcat7h";
			this.fTcat7h.OutputFormat = resources.GetString("fTcat7h.OutputFormat");
			this.fTcat7h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat7h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat7h.Text = null;
			this.fTcat7h.Top = 0F;
			this.fTcat7h.Width = 0.75F;
			// 
			// fTcat6h
			// 
			this.fTcat6h.Height = 0.2F;
			this.fTcat6h.Left = 3.478F;
			this.fTcat6h.Name = "fTcat6h";
			this.fTcat6h.OutputFormat = resources.GetString("fTcat6h.OutputFormat");
			this.fTcat6h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat6h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat6h.Text = null;
			this.fTcat6h.Top = 0F;
			this.fTcat6h.Width = 0.75F;
			// 
			// fTcat13h
			// 
			this.fTcat13h.Height = 0.2F;
			this.fTcat13h.Left = 4.228F;
			this.fTcat13h.Name = "fTcat13h";
			this.fTcat13h.OutputFormat = resources.GetString("fTcat13h.OutputFormat");
			this.fTcat13h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat13h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat13h.Text = null;
			this.fTcat13h.Top = 0F;
			this.fTcat13h.Width = 0.75F;
			// 
			// fTcat9h
			// 
			this.fTcat9h.Height = 0.2F;
			this.fTcat9h.Left = 4.978F;
			this.fTcat9h.Name = "fTcat9h";
			this.fTcat9h.OutputFormat = resources.GetString("fTcat9h.OutputFormat");
			this.fTcat9h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat9h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat9h.Text = null;
			this.fTcat9h.Top = 0F;
			this.fTcat9h.Width = 0.75F;
			// 
			// fTcat8h
			// 
			this.fTcat8h.Height = 0.2F;
			this.fTcat8h.Left = 5.728F;
			this.fTcat8h.Name = "fTcat8h";
			this.fTcat8h.OutputFormat = resources.GetString("fTcat8h.OutputFormat");
			this.fTcat8h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat8h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat8h.Text = null;
			this.fTcat8h.Top = 0F;
			this.fTcat8h.Width = 0.75F;
			// 
			// fTcat10h
			// 
			this.fTcat10h.Height = 0.2F;
			this.fTcat10h.Left = 6.478F;
			this.fTcat10h.Name = "fTcat10h";
			this.fTcat10h.OutputFormat = resources.GetString("fTcat10h.OutputFormat");
			this.fTcat10h.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat10h.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat10h.Text = null;
			this.fTcat10h.Top = 0F;
			this.fTcat10h.Width = 0.75F;
			// 
			// fttotgrossh
			// 
			this.fttotgrossh.Height = 0.2F;
			this.fttotgrossh.Left = 7.228F;
			this.fttotgrossh.Name = "fttotgrossh";
			this.fttotgrossh.OutputFormat = resources.GetString("fttotgrossh.OutputFormat");
			this.fttotgrossh.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fttotgrossh.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fttotgrossh.Text = null;
			this.fttotgrossh.Top = 0F;
			this.fttotgrossh.Width = 0.75F;
			// 
			// Field100
			// 
			this.Field100.Height = 0.2F;
			this.Field100.Left = 7.978F;
			this.Field100.Name = "Field100";
			this.Field100.OutputFormat = resources.GetString("Field100.OutputFormat");
			this.Field100.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field100.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.Field100.Text = null;
			this.Field100.Top = 0F;
			this.Field100.Width = 0.75F;
			// 
			// Field102
			// 
			this.Field102.Height = 0.2F;
			this.Field102.Left = 8.728001F;
			this.Field102.Name = "Field102";
			this.Field102.OutputFormat = resources.GetString("Field102.OutputFormat");
			this.Field102.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field102.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.Field102.Text = null;
			this.Field102.Top = 0F;
			this.Field102.Width = 0.75F;
			// 
			// textBox49
			// 
			this.textBox49.Height = 0.2F;
			this.textBox49.Left = 0F;
			this.textBox49.Name = "textBox49";
			this.textBox49.OutputFormat = resources.GetString("textBox49.OutputFormat");
			this.textBox49.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.textBox49.Text = "Total:";
			this.textBox49.Top = 0.2F;
			this.textBox49.Width = 1.176F;
			// 
			// textBox50
			// 
			this.textBox50.Height = 0.2F;
			this.textBox50.Left = 0F;
			this.textBox50.Name = "textBox50";
			this.textBox50.OutputFormat = resources.GetString("textBox50.OutputFormat");
			this.textBox50.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
			this.textBox50.Text = "Total:";
			this.textBox50.Top = 0.4F;
			this.textBox50.Width = 1.176F;
			// 
			// fTcat1W
			// 
			this.fTcat1W.Height = 0.2F;
			this.fTcat1W.Left = 1.176F;
			this.fTcat1W.Name = "fTcat1W";
			this.fTcat1W.OutputFormat = resources.GetString("fTcat1W.OutputFormat");
			this.fTcat1W.Padding = new DataDynamics.ActiveReports.PaddingEx(3, 0, 0, 0);
			this.fTcat1W.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 1";
			this.fTcat1W.Text = null;
			this.fTcat1W.Top = 0.2F;
			this.fTcat1W.Width = 0.802F;
			// 
			// fTcat2W
			// 
			this.fTcat2W.Height = 0.2F;
			this.fTcat2W.Left = 1.176F;
			this.fTcat2W.Name = "fTcat2W";
			this.fTcat2W.OutputFormat = resources.GetString("fTcat2W.OutputFormat");
			this.fTcat2W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat2W.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 1";
			this.fTcat2W.Text = null;
			this.fTcat2W.Top = 0.4F;
			this.fTcat2W.Width = 0.802F;
			// 
			// fTcat3W
			// 
			this.fTcat3W.Height = 0.2F;
			this.fTcat3W.Left = 1.978F;
			this.fTcat3W.Name = "fTcat3W";
			this.fTcat3W.OutputFormat = resources.GetString("fTcat3W.OutputFormat");
			this.fTcat3W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat3W.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat3W.Text = null;
			this.fTcat3W.Top = 0.2F;
			this.fTcat3W.Width = 0.75F;
			// 
			// fTcat4w
			// 
			this.fTcat4w.Height = 0.2F;
			this.fTcat4w.Left = 1.978F;
			this.fTcat4w.Name = "fTcat4w";
			this.fTcat4w.OutputFormat = resources.GetString("fTcat4w.OutputFormat");
			this.fTcat4w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat4w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat4w.Text = null;
			this.fTcat4w.Top = 0.4F;
			this.fTcat4w.Width = 0.75F;
			// 
			// fTcat7w
			// 
			this.fTcat7w.Height = 0.2F;
			this.fTcat7w.Left = 2.728F;
			this.fTcat7w.Name = "fTcat7w";
			this.fTcat7w.OutputFormat = resources.GetString("fTcat7w.OutputFormat");
			this.fTcat7w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat7w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat7w.Text = null;
			this.fTcat7w.Top = 0.2F;
			this.fTcat7w.Width = 0.75F;
			// 
			// fTcat11w
			// 
			this.fTcat11w.Height = 0.2F;
			this.fTcat11w.Left = 2.728F;
			this.fTcat11w.Name = "fTcat11w";
			this.fTcat11w.OutputFormat = resources.GetString("fTcat11w.OutputFormat");
			this.fTcat11w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat11w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fTcat11w.Text = null;
			this.fTcat11w.Top = 0.4F;
			this.fTcat11w.Width = 0.75F;
			// 
			// fTcat6w
			// 
			this.fTcat6w.Height = 0.2F;
			this.fTcat6w.Left = 3.478F;
			this.fTcat6w.Name = "fTcat6w";
			this.fTcat6w.OutputFormat = resources.GetString("fTcat6w.OutputFormat");
			this.fTcat6w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat6w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat6w.Text = null;
			this.fTcat6w.Top = 0.2F;
			this.fTcat6w.Width = 0.75F;
			// 
			// fTcat5w
			// 
			this.fTcat5w.Height = 0.2F;
			this.fTcat5w.Left = 3.478F;
			this.fTcat5w.Name = "fTcat5w";
			this.fTcat5w.OutputFormat = resources.GetString("fTcat5w.OutputFormat");
			this.fTcat5w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat5w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat5w.Text = null;
			this.fTcat5w.Top = 0.3999999F;
			this.fTcat5w.Width = 0.75F;
			// 
			// fTcat13w
			// 
			this.fTcat13w.Height = 0.2F;
			this.fTcat13w.Left = 4.228F;
			this.fTcat13w.Name = "fTcat13w";
			this.fTcat13w.OutputFormat = resources.GetString("fTcat13w.OutputFormat");
			this.fTcat13w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat13w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat13w.Text = null;
			this.fTcat13w.Top = 0.2F;
			this.fTcat13w.Width = 0.75F;
			// 
			// fTcat15w
			// 
			this.fTcat15w.Height = 0.2F;
			this.fTcat15w.Left = 4.228F;
			this.fTcat15w.Name = "fTcat15w";
			this.fTcat15w.OutputFormat = resources.GetString("fTcat15w.OutputFormat");
			this.fTcat15w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat15w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat15w.Text = null;
			this.fTcat15w.Top = 0.3999999F;
			this.fTcat15w.Width = 0.75F;
			// 
			// fTcat9w
			// 
			this.fTcat9w.Height = 0.2F;
			this.fTcat9w.Left = 4.978F;
			this.fTcat9w.Name = "fTcat9w";
			this.fTcat9w.OutputFormat = resources.GetString("fTcat9w.OutputFormat");
			this.fTcat9w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat9w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat9w.Text = null;
			this.fTcat9w.Top = 0.2F;
			this.fTcat9w.Width = 0.75F;
			// 
			// fTcat16w
			// 
			this.fTcat16w.Height = 0.2F;
			this.fTcat16w.Left = 4.978F;
			this.fTcat16w.Name = "fTcat16w";
			this.fTcat16w.OutputFormat = resources.GetString("fTcat16w.OutputFormat");
			this.fTcat16w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat16w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fTcat16w.Text = null;
			this.fTcat16w.Top = 0.3999999F;
			this.fTcat16w.Width = 0.75F;
			// 
			// fTcat8w
			// 
			this.fTcat8w.Height = 0.2F;
			this.fTcat8w.Left = 5.728F;
			this.fTcat8w.Name = "fTcat8w";
			this.fTcat8w.OutputFormat = resources.GetString("fTcat8w.OutputFormat");
			this.fTcat8w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat8w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-c" +
    "har-set: 1";
			this.fTcat8w.Text = null;
			this.fTcat8w.Top = 0.2F;
			this.fTcat8w.Width = 0.75F;
			// 
			// fTcat17w
			// 
			this.fTcat17w.Height = 0.2F;
			this.fTcat17w.Left = 5.728F;
			this.fTcat17w.Name = "fTcat17w";
			this.fTcat17w.OutputFormat = resources.GetString("fTcat17w.OutputFormat");
			this.fTcat17w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat17w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fTcat17w.Text = null;
			this.fTcat17w.Top = 0.3999999F;
			this.fTcat17w.Width = 0.75F;
			// 
			// fTcat10w
			// 
			this.fTcat10w.Height = 0.2F;
			this.fTcat10w.Left = 6.478F;
			this.fTcat10w.Name = "fTcat10w";
			this.fTcat10w.OutputFormat = resources.GetString("fTcat10w.OutputFormat");
			this.fTcat10w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat10w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fTcat10w.Text = null;
			this.fTcat10w.Top = 0.2F;
			this.fTcat10w.Width = 0.75F;
			// 
			// fTcat18w
			// 
			this.fTcat18w.Height = 0.2F;
			this.fTcat18w.Left = 6.478F;
			this.fTcat18w.Name = "fTcat18w";
			this.fTcat18w.OutputFormat = resources.GetString("fTcat18w.OutputFormat");
			this.fTcat18w.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTcat18w.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fTcat18w.Text = null;
			this.fTcat18w.Top = 0.3999999F;
			this.fTcat18w.Width = 0.75F;
			// 
			// fttotgrossw
			// 
			this.fttotgrossw.Height = 0.2F;
			this.fttotgrossw.Left = 7.228F;
			this.fttotgrossw.Name = "fttotgrossw";
			this.fttotgrossw.OutputFormat = resources.GetString("fttotgrossw.OutputFormat");
			this.fttotgrossw.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fttotgrossw.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fttotgrossw.Text = null;
			this.fttotgrossw.Top = 0.2F;
			this.fttotgrossw.Width = 0.75F;
			// 
			// Field116
			// 
			this.Field116.Height = 0.2F;
			this.Field116.Left = 7.228F;
			this.Field116.Name = "Field116";
			this.Field116.OutputFormat = resources.GetString("Field116.OutputFormat");
			this.Field116.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field116.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.Field116.Text = null;
			this.Field116.Top = 0.3999999F;
			this.Field116.Width = 0.75F;
			// 
			// ftTotATax
			// 
			this.ftTotATax.Height = 0.2F;
			this.ftTotATax.Left = 7.978F;
			this.ftTotATax.Name = "ftTotATax";
			this.ftTotATax.OutputFormat = resources.GetString("ftTotATax.OutputFormat");
			this.ftTotATax.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.ftTotATax.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.ftTotATax.Text = null;
			this.ftTotATax.Top = 0.2F;
			this.ftTotATax.Width = 0.75F;
			// 
			// Field119
			// 
			this.Field119.Height = 0.2F;
			this.Field119.Left = 7.978F;
			this.Field119.Name = "Field119";
			this.Field119.OutputFormat = resources.GetString("Field119.OutputFormat");
			this.Field119.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field119.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.Field119.Text = null;
			this.Field119.Top = 0.3999999F;
			this.Field119.Width = 0.75F;
			// 
			// fttotNet
			// 
			this.fttotNet.Height = 0.2F;
			this.fttotNet.Left = 8.728001F;
			this.fttotNet.Name = "fttotNet";
			this.fttotNet.OutputFormat = resources.GetString("fttotNet.OutputFormat");
			this.fttotNet.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fttotNet.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.fttotNet.Text = null;
			this.fttotNet.Top = 0.2F;
			this.fttotNet.Width = 0.75F;
			// 
			// Field121
			// 
			this.Field121.Height = 0.2F;
			this.Field121.Left = 8.728001F;
			this.Field121.Name = "Field121";
			this.Field121.OutputFormat = resources.GetString("Field121.OutputFormat");
			this.Field121.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field121.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; text-align: left; ddo-" +
    "char-set: 1";
			this.Field121.Text = null;
			this.Field121.Top = 0.3999999F;
			this.Field121.Width = 0.75F;
			// 
			// line7
			// 
			this.line7.Height = 0F;
			this.line7.Left = 0F;
			this.line7.LineWeight = 1F;
			this.line7.Name = "line7";
			this.line7.Top = 0F;
			this.line7.Width = 9.477919F;
			this.line7.X1 = 9.477919F;
			this.line7.X2 = 0F;
			this.line7.Y1 = 0F;
			this.line7.Y2 = 0F;
			// 
			// line8
			// 
			this.line8.Height = 0F;
			this.line8.Left = 3.433228E-05F;
			this.line8.LineWeight = 1F;
			this.line8.Name = "line8";
			this.line8.Top = 0.5866142F;
			this.line8.Width = 9.477919F;
			this.line8.X1 = 9.477953F;
			this.line8.X2 = 3.433228E-05F;
			this.line8.Y1 = 0.5866142F;
			this.line8.Y2 = 0.5866142F;
			// 
			// line9
			// 
			this.line9.Height = 0F;
			this.line9.Left = 3.623962E-05F;
			this.line9.LineWeight = 1F;
			this.line9.Name = "line9";
			this.line9.Top = 0.4011811F;
			this.line9.Width = 9.477917F;
			this.line9.X1 = 9.477953F;
			this.line9.X2 = 3.623962E-05F;
			this.line9.Y1 = 0.4011811F;
			this.line9.Y2 = 0.4011811F;
			// 
			// line10
			// 
			this.line10.Height = 0F;
			this.line10.Left = 3.623962E-05F;
			this.line10.LineWeight = 1F;
			this.line10.Name = "line10";
			this.line10.Top = 0.1964567F;
			this.line10.Width = 9.477917F;
			this.line10.X1 = 9.477953F;
			this.line10.X2 = 3.623962E-05F;
			this.line10.Y1 = 0.1964567F;
			this.line10.Y2 = 0.1964567F;
			// 
			// line24
			// 
			this.line24.Height = 0.5937008F;
			this.line24.Left = 0F;
			this.line24.LineWeight = 1F;
			this.line24.Name = "line24";
			this.line24.Top = 0F;
			this.line24.Width = 0F;
			this.line24.X1 = 0F;
			this.line24.X2 = 0F;
			this.line24.Y1 = 0F;
			this.line24.Y2 = 0.5937008F;
			// 
			// line25
			// 
			this.line25.Height = 0.5937008F;
			this.line25.Left = 1.175984F;
			this.line25.LineWeight = 1F;
			this.line25.Name = "line25";
			this.line25.Top = 0F;
			this.line25.Width = 0F;
			this.line25.X1 = 1.175984F;
			this.line25.X2 = 1.175984F;
			this.line25.Y1 = 0F;
			this.line25.Y2 = 0.5937008F;
			// 
			// line26
			// 
			this.line26.Height = 0.5937008F;
			this.line26.Left = 1.977953F;
			this.line26.LineWeight = 1F;
			this.line26.Name = "line26";
			this.line26.Top = 0.006299198F;
			this.line26.Width = 0F;
			this.line26.X1 = 1.977953F;
			this.line26.X2 = 1.977953F;
			this.line26.Y1 = 0.006299198F;
			this.line26.Y2 = 0.6F;
			// 
			// line27
			// 
			this.line27.Height = 0.5937008F;
			this.line27.Left = 2.727953F;
			this.line27.LineWeight = 1F;
			this.line27.Name = "line27";
			this.line27.Top = 0F;
			this.line27.Width = 0F;
			this.line27.X1 = 2.727953F;
			this.line27.X2 = 2.727953F;
			this.line27.Y1 = 0F;
			this.line27.Y2 = 0.5937008F;
			// 
			// line28
			// 
			this.line28.Height = 0.5937008F;
			this.line28.Left = 3.477953F;
			this.line28.LineWeight = 1F;
			this.line28.Name = "line28";
			this.line28.Top = 0.006299198F;
			this.line28.Width = 0F;
			this.line28.X1 = 3.477953F;
			this.line28.X2 = 3.477953F;
			this.line28.Y1 = 0.006299198F;
			this.line28.Y2 = 0.6F;
			// 
			// line29
			// 
			this.line29.Height = 0.5937008F;
			this.line29.Left = 4.227953F;
			this.line29.LineWeight = 1F;
			this.line29.Name = "line29";
			this.line29.Top = 0F;
			this.line29.Width = 0F;
			this.line29.X1 = 4.227953F;
			this.line29.X2 = 4.227953F;
			this.line29.Y1 = 0F;
			this.line29.Y2 = 0.5937008F;
			// 
			// line30
			// 
			this.line30.Height = 0.5937007F;
			this.line30.Left = 4.977953F;
			this.line30.LineWeight = 1F;
			this.line30.Name = "line30";
			this.line30.Top = 0F;
			this.line30.Width = 0F;
			this.line30.X1 = 4.977953F;
			this.line30.X2 = 4.977953F;
			this.line30.Y1 = 0F;
			this.line30.Y2 = 0.5937007F;
			// 
			// line31
			// 
			this.line31.Height = 0.5937008F;
			this.line31.Left = 5.727953F;
			this.line31.LineWeight = 1F;
			this.line31.Name = "line31";
			this.line31.Top = 0F;
			this.line31.Width = 0F;
			this.line31.X1 = 5.727953F;
			this.line31.X2 = 5.727953F;
			this.line31.Y1 = 0F;
			this.line31.Y2 = 0.5937008F;
			// 
			// line32
			// 
			this.line32.Height = 0.5937007F;
			this.line32.Left = 6.477953F;
			this.line32.LineWeight = 1F;
			this.line32.Name = "line32";
			this.line32.Top = 0.006299198F;
			this.line32.Width = 0F;
			this.line32.X1 = 6.477953F;
			this.line32.X2 = 6.477953F;
			this.line32.Y1 = 0.006299198F;
			this.line32.Y2 = 0.5999999F;
			// 
			// line33
			// 
			this.line33.Height = 0.5937008F;
			this.line33.Left = 7.227953F;
			this.line33.LineWeight = 1F;
			this.line33.Name = "line33";
			this.line33.Top = 0F;
			this.line33.Width = 0F;
			this.line33.X1 = 7.227953F;
			this.line33.X2 = 7.227953F;
			this.line33.Y1 = 0F;
			this.line33.Y2 = 0.5937008F;
			// 
			// line34
			// 
			this.line34.Height = 0.5937008F;
			this.line34.Left = 7.977953F;
			this.line34.LineWeight = 1F;
			this.line34.Name = "line34";
			this.line34.Top = 0.006299198F;
			this.line34.Width = 0F;
			this.line34.X1 = 7.977953F;
			this.line34.X2 = 7.977953F;
			this.line34.Y1 = 0.006299198F;
			this.line34.Y2 = 0.6F;
			// 
			// line35
			// 
			this.line35.Height = 0.5937008F;
			this.line35.Left = 8.727953F;
			this.line35.LineWeight = 1F;
			this.line35.Name = "line35";
			this.line35.Top = 0F;
			this.line35.Width = 0F;
			this.line35.X1 = 8.727953F;
			this.line35.X2 = 8.727953F;
			this.line35.Y1 = 0F;
			this.line35.Y2 = 0.5937008F;
			// 
			// line36
			// 
			this.line36.Height = 0.5937008F;
			this.line36.Left = 9.479134F;
			this.line36.LineWeight = 1F;
			this.line36.Name = "line36";
			this.line36.Top = 0F;
			this.line36.Width = 0F;
			this.line36.X1 = 9.479134F;
			this.line36.X2 = 9.479134F;
			this.line36.Y1 = 0F;
			this.line36.Y2 = 0.5937008F;
			// 
			// groupHeader1
			// 
			this.groupHeader1.DataField = "EmpId";
			this.groupHeader1.GroupKeepTogether = DataDynamics.ActiveReports.GroupKeepTogether.FirstDetail;
			this.groupHeader1.Height = 0F;
			this.groupHeader1.KeepTogether = true;
			this.groupHeader1.Name = "groupHeader1";
			this.groupHeader1.Format += new System.EventHandler(this.groupHeader1_Format);
			this.groupHeader1.BeforePrint += new System.EventHandler(this.groupHeader1_BeforePrint);
			// 
			// groupFooter1
			// 
			this.groupFooter1.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.textBox1,
            this.fcat1H,
            this.fcat3H,
            this.fcat7H,
            this.fcat6H,
            this.fcat13H,
            this.fcat9H,
            this.fcat8H,
            this.fcat10H,
            this.ftotGrossH,
            this.Field64,
            this.Field71,
            this.textBox2,
            this.textBox14,
            this.fcat1W,
            this.fcat2W,
            this.fcat3W,
            this.fcat4W,
            this.fcat7W,
            this.fcat11W,
            this.fcat6W,
            this.fcat5W,
            this.fcat13W,
            this.fcat15W,
            this.fcat9W,
            this.fcat16W,
            this.fcat8W,
            this.fcat17W,
            this.fcat10W,
            this.fcat18W,
            this.fTotGrossW,
            this.Field61,
            this.fTotATax,
            this.Field66,
            this.ftotNet,
            this.Field73,
            this.line2,
            this.line4,
            this.line5,
            this.line6,
            this.shape1,
            this.line11,
            this.line12,
            this.line13,
            this.line14,
            this.line15,
            this.line16,
            this.line17,
            this.line18,
            this.line19,
            this.line20,
            this.line21,
            this.line22,
            this.line23});
			this.groupFooter1.Height = 0.7187501F;
			this.groupFooter1.Name = "groupFooter1";
			this.groupFooter1.Format += new System.EventHandler(this.groupFooter1_Format);
			// 
			// textBox1
			// 
			this.textBox1.DataField = "EmployeeCode";
			this.textBox1.Height = 0.2F;
			this.textBox1.Left = 0F;
			this.textBox1.Name = "textBox1";
			this.textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
			this.textBox1.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
			this.textBox1.Text = null;
			this.textBox1.Top = 0F;
			this.textBox1.Width = 1.176F;
			// 
			// fcat1H
			// 
			this.fcat1H.Height = 0.2F;
			this.fcat1H.Left = 1.176F;
			this.fcat1H.Name = "fcat1H";
			this.fcat1H.OutputFormat = resources.GetString("fcat1H.OutputFormat");
			this.fcat1H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat1H.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fcat1H.Text = null;
			this.fcat1H.Top = 0F;
			this.fcat1H.Width = 0.802F;
			// 
			// fcat3H
			// 
			this.fcat3H.Height = 0.2F;
			this.fcat3H.Left = 1.978F;
			this.fcat3H.Name = "fcat3H";
			this.fcat3H.OutputFormat = resources.GetString("fcat3H.OutputFormat");
			this.fcat3H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat3H.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat3H.Text = null;
			this.fcat3H.Top = 0F;
			this.fcat3H.Width = 0.7500001F;
			// 
			// fcat7H
			// 
			this.fcat7H.Height = 0.2F;
			this.fcat7H.Left = 2.728F;
			this.fcat7H.Name = "fcat7H";
			this.fcat7H.OutputFormat = resources.GetString("fcat7H.OutputFormat");
			this.fcat7H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat7H.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat7H.Text = null;
			this.fcat7H.Top = 0F;
			this.fcat7H.Width = 0.75F;
			// 
			// fcat6H
			// 
			this.fcat6H.Height = 0.2F;
			this.fcat6H.Left = 3.478F;
			this.fcat6H.Name = "fcat6H";
			this.fcat6H.OutputFormat = resources.GetString("fcat6H.OutputFormat");
			this.fcat6H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat6H.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat6H.Text = null;
			this.fcat6H.Top = 0F;
			this.fcat6H.Width = 0.75F;
			// 
			// fcat13H
			// 
			this.fcat13H.Height = 0.2F;
			this.fcat13H.Left = 4.228F;
			this.fcat13H.Name = "fcat13H";
			this.fcat13H.OutputFormat = resources.GetString("fcat13H.OutputFormat");
			this.fcat13H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat13H.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat13H.Text = null;
			this.fcat13H.Top = 0F;
			this.fcat13H.Width = 0.75F;
			// 
			// fcat9H
			// 
			this.fcat9H.Height = 0.2F;
			this.fcat9H.Left = 4.978F;
			this.fcat9H.Name = "fcat9H";
			this.fcat9H.OutputFormat = resources.GetString("fcat9H.OutputFormat");
			this.fcat9H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat9H.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat9H.Text = null;
			this.fcat9H.Top = 0F;
			this.fcat9H.Width = 0.75F;
			// 
			// fcat8H
			// 
			this.fcat8H.Height = 0.2F;
			this.fcat8H.Left = 5.728F;
			this.fcat8H.Name = "fcat8H";
			this.fcat8H.OutputFormat = resources.GetString("fcat8H.OutputFormat");
			this.fcat8H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat8H.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat8H.Text = null;
			this.fcat8H.Top = 0F;
			this.fcat8H.Width = 0.75F;
			// 
			// fcat10H
			// 
			this.fcat10H.Height = 0.2F;
			this.fcat10H.Left = 6.478F;
			this.fcat10H.Name = "fcat10H";
			this.fcat10H.OutputFormat = resources.GetString("fcat10H.OutputFormat");
			this.fcat10H.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat10H.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat10H.Text = null;
			this.fcat10H.Top = 0F;
			this.fcat10H.Width = 0.75F;
			// 
			// ftotGrossH
			// 
			this.ftotGrossH.Height = 0.2F;
			this.ftotGrossH.Left = 7.228F;
			this.ftotGrossH.Name = "ftotGrossH";
			this.ftotGrossH.OutputFormat = resources.GetString("ftotGrossH.OutputFormat");
			this.ftotGrossH.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.ftotGrossH.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.ftotGrossH.Text = null;
			this.ftotGrossH.Top = 0F;
			this.ftotGrossH.Width = 0.75F;
			// 
			// Field64
			// 
			this.Field64.Height = 0.2F;
			this.Field64.Left = 7.978F;
			this.Field64.Name = "Field64";
			this.Field64.OutputFormat = resources.GetString("Field64.OutputFormat");
			this.Field64.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field64.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.Field64.Text = null;
			this.Field64.Top = 0F;
			this.Field64.Width = 0.75F;
			// 
			// Field71
			// 
			this.Field71.Height = 0.2F;
			this.Field71.Left = 8.728001F;
			this.Field71.Name = "Field71";
			this.Field71.OutputFormat = resources.GetString("Field71.OutputFormat");
			this.Field71.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field71.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.Field71.Text = null;
			this.Field71.Top = 0F;
			this.Field71.Width = 0.75F;
			// 
			// textBox2
			// 
			this.textBox2.DataField = "lastname";
			this.textBox2.Height = 0.2F;
			this.textBox2.Left = 0F;
			this.textBox2.Name = "textBox2";
			this.textBox2.OutputFormat = resources.GetString("textBox2.OutputFormat");
			this.textBox2.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
			this.textBox2.Text = null;
			this.textBox2.Top = 0.2F;
			this.textBox2.Width = 1.176F;
			// 
			// textBox14
			// 
			this.textBox14.DataField = "firstname";
			this.textBox14.Height = 0.2F;
			this.textBox14.Left = 0F;
			this.textBox14.Name = "textBox14";
			this.textBox14.OutputFormat = resources.GetString("textBox14.OutputFormat");
			this.textBox14.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: normal; ddo-char-set: 0";
			this.textBox14.Text = null;
			this.textBox14.Top = 0.4F;
			this.textBox14.Width = 1.176F;
			// 
			// fcat1W
			// 
			this.fcat1W.Height = 0.2F;
			this.fcat1W.Left = 1.176F;
			this.fcat1W.Name = "fcat1W";
			this.fcat1W.OutputFormat = resources.GetString("fcat1W.OutputFormat");
			this.fcat1W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat1W.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fcat1W.Text = null;
			this.fcat1W.Top = 0.2F;
			this.fcat1W.Width = 0.802F;
			// 
			// fcat2W
			// 
			this.fcat2W.Height = 0.2F;
			this.fcat2W.Left = 1.176F;
			this.fcat2W.Name = "fcat2W";
			this.fcat2W.OutputFormat = resources.GetString("fcat2W.OutputFormat");
			this.fcat2W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat2W.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
			this.fcat2W.Text = null;
			this.fcat2W.Top = 0.4F;
			this.fcat2W.Width = 0.802F;
			// 
			// fcat3W
			// 
			this.fcat3W.Height = 0.2F;
			this.fcat3W.Left = 1.978F;
			this.fcat3W.Name = "fcat3W";
			this.fcat3W.OutputFormat = resources.GetString("fcat3W.OutputFormat");
			this.fcat3W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat3W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat3W.Text = null;
			this.fcat3W.Top = 0.2F;
			this.fcat3W.Width = 0.75F;
			// 
			// fcat4W
			// 
			this.fcat4W.Height = 0.2F;
			this.fcat4W.Left = 1.978F;
			this.fcat4W.Name = "fcat4W";
			this.fcat4W.OutputFormat = resources.GetString("fcat4W.OutputFormat");
			this.fcat4W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat4W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat4W.Text = null;
			this.fcat4W.Top = 0.4F;
			this.fcat4W.Width = 0.75F;
			// 
			// fcat7W
			// 
			this.fcat7W.Height = 0.2F;
			this.fcat7W.Left = 2.728F;
			this.fcat7W.Name = "fcat7W";
			this.fcat7W.OutputFormat = resources.GetString("fcat7W.OutputFormat");
			this.fcat7W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat7W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat7W.Text = null;
			this.fcat7W.Top = 0.2F;
			this.fcat7W.Width = 0.75F;
			// 
			// fcat11W
			// 
			this.fcat11W.Height = 0.2F;
			this.fcat11W.Left = 2.728F;
			this.fcat11W.Name = "fcat11W";
			this.fcat11W.OutputFormat = resources.GetString("fcat11W.OutputFormat");
			this.fcat11W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat11W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat11W.Text = null;
			this.fcat11W.Top = 0.4F;
			this.fcat11W.Width = 0.75F;
			// 
			// fcat6W
			// 
			this.fcat6W.Height = 0.2F;
			this.fcat6W.Left = 3.478F;
			this.fcat6W.Name = "fcat6W";
			this.fcat6W.OutputFormat = resources.GetString("fcat6W.OutputFormat");
			this.fcat6W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat6W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat6W.Text = null;
			this.fcat6W.Top = 0.2F;
			this.fcat6W.Width = 0.75F;
			// 
			// fcat5W
			// 
			this.fcat5W.Height = 0.2F;
			this.fcat5W.Left = 3.478F;
			this.fcat5W.Name = "fcat5W";
			this.fcat5W.OutputFormat = resources.GetString("fcat5W.OutputFormat");
			this.fcat5W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat5W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat5W.Text = null;
			this.fcat5W.Top = 0.4F;
			this.fcat5W.Width = 0.75F;
			// 
			// fcat13W
			// 
			this.fcat13W.Height = 0.2F;
			this.fcat13W.Left = 4.228F;
			this.fcat13W.Name = "fcat13W";
			this.fcat13W.OutputFormat = resources.GetString("fcat13W.OutputFormat");
			this.fcat13W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat13W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat13W.Text = null;
			this.fcat13W.Top = 0.2F;
			this.fcat13W.Width = 0.75F;
			// 
			// fcat15W
			// 
			this.fcat15W.Height = 0.2F;
			this.fcat15W.Left = 4.228F;
			this.fcat15W.Name = "fcat15W";
			this.fcat15W.OutputFormat = resources.GetString("fcat15W.OutputFormat");
			this.fcat15W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat15W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat15W.Text = null;
			this.fcat15W.Top = 0.4F;
			this.fcat15W.Width = 0.75F;
			// 
			// fcat9W
			// 
			this.fcat9W.Height = 0.2F;
			this.fcat9W.Left = 4.978F;
			this.fcat9W.Name = "fcat9W";
			this.fcat9W.OutputFormat = resources.GetString("fcat9W.OutputFormat");
			this.fcat9W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat9W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat9W.Text = null;
			this.fcat9W.Top = 0.2F;
			this.fcat9W.Width = 0.75F;
			// 
			// fcat16W
			// 
			this.fcat16W.Height = 0.2F;
			this.fcat16W.Left = 4.978F;
			this.fcat16W.Name = "fcat16W";
			this.fcat16W.OutputFormat = resources.GetString("fcat16W.OutputFormat");
			this.fcat16W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat16W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat16W.Text = null;
			this.fcat16W.Top = 0.4F;
			this.fcat16W.Width = 0.75F;
			// 
			// fcat8W
			// 
			this.fcat8W.Height = 0.2F;
			this.fcat8W.Left = 5.728F;
			this.fcat8W.Name = "fcat8W";
			this.fcat8W.OutputFormat = resources.GetString("fcat8W.OutputFormat");
			this.fcat8W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat8W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat8W.Text = null;
			this.fcat8W.Top = 0.2F;
			this.fcat8W.Width = 0.75F;
			// 
			// fcat17W
			// 
			this.fcat17W.Height = 0.2F;
			this.fcat17W.Left = 5.728F;
			this.fcat17W.Name = "fcat17W";
			this.fcat17W.OutputFormat = resources.GetString("fcat17W.OutputFormat");
			this.fcat17W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat17W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat17W.Text = null;
			this.fcat17W.Top = 0.4F;
			this.fcat17W.Width = 0.75F;
			// 
			// fcat10W
			// 
			this.fcat10W.Height = 0.2F;
			this.fcat10W.Left = 6.478F;
			this.fcat10W.Name = "fcat10W";
			this.fcat10W.OutputFormat = resources.GetString("fcat10W.OutputFormat");
			this.fcat10W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat10W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat10W.Text = null;
			this.fcat10W.Top = 0.2F;
			this.fcat10W.Width = 0.75F;
			// 
			// fcat18W
			// 
			this.fcat18W.Height = 0.2F;
			this.fcat18W.Left = 6.478F;
			this.fcat18W.Name = "fcat18W";
			this.fcat18W.OutputFormat = resources.GetString("fcat18W.OutputFormat");
			this.fcat18W.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fcat18W.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fcat18W.Text = null;
			this.fcat18W.Top = 0.4F;
			this.fcat18W.Width = 0.75F;
			// 
			// fTotGrossW
			// 
			this.fTotGrossW.Height = 0.2F;
			this.fTotGrossW.Left = 7.228F;
			this.fTotGrossW.Name = "fTotGrossW";
			this.fTotGrossW.OutputFormat = resources.GetString("fTotGrossW.OutputFormat");
			this.fTotGrossW.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTotGrossW.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fTotGrossW.Text = null;
			this.fTotGrossW.Top = 0.2F;
			this.fTotGrossW.Width = 0.75F;
			// 
			// Field61
			// 
			this.Field61.Height = 0.2F;
			this.Field61.Left = 7.228F;
			this.Field61.Name = "Field61";
			this.Field61.OutputFormat = resources.GetString("Field61.OutputFormat");
			this.Field61.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field61.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.Field61.Text = null;
			this.Field61.Top = 0.4F;
			this.Field61.Width = 0.75F;
			// 
			// fTotATax
			// 
			this.fTotATax.Height = 0.2F;
			this.fTotATax.Left = 7.978F;
			this.fTotATax.Name = "fTotATax";
			this.fTotATax.OutputFormat = resources.GetString("fTotATax.OutputFormat");
			this.fTotATax.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.fTotATax.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.fTotATax.Text = null;
			this.fTotATax.Top = 0.2F;
			this.fTotATax.Width = 0.75F;
			// 
			// Field66
			// 
			this.Field66.Height = 0.2F;
			this.Field66.Left = 7.978F;
			this.Field66.Name = "Field66";
			this.Field66.OutputFormat = resources.GetString("Field66.OutputFormat");
			this.Field66.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field66.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.Field66.Text = null;
			this.Field66.Top = 0.4F;
			this.Field66.Width = 0.75F;
			// 
			// ftotNet
			// 
			this.ftotNet.Height = 0.2F;
			this.ftotNet.Left = 8.728001F;
			this.ftotNet.Name = "ftotNet";
			this.ftotNet.OutputFormat = resources.GetString("ftotNet.OutputFormat");
			this.ftotNet.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.ftotNet.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.ftotNet.Text = null;
			this.ftotNet.Top = 0.2F;
			this.ftotNet.Width = 0.75F;
			// 
			// Field73
			// 
			this.Field73.Height = 0.2F;
			this.Field73.Left = 8.728001F;
			this.Field73.Name = "Field73";
			this.Field73.OutputFormat = resources.GetString("Field73.OutputFormat");
			this.Field73.Padding = new DataDynamics.ActiveReports.PaddingEx(2, 0, 0, 0);
			this.Field73.Style = "font-family: Tahoma; font-size: 8.25pt; text-align: left; ddo-char-set: 0";
			this.Field73.Text = null;
			this.Field73.Top = 0.4F;
			this.Field73.Width = 0.75F;
			// 
			// line2
			// 
			this.line2.Height = 0.0007873923F;
			this.line2.Left = 3.266335E-05F;
			this.line2.LineWeight = 1F;
			this.line2.Name = "line2";
			this.line2.Top = 0.1968504F;
			this.line2.Width = 9.477921F;
			this.line2.X1 = 9.477953F;
			this.line2.X2 = 3.266335E-05F;
			this.line2.Y1 = 0.1976378F;
			this.line2.Y2 = 0.1968504F;
			// 
			// line4
			// 
			this.line4.Height = 0F;
			this.line4.Left = 0F;
			this.line4.LineWeight = 1F;
			this.line4.Name = "line4";
			this.line4.Top = 0.4F;
			this.line4.Width = 9.477953F;
			this.line4.X1 = 9.477953F;
			this.line4.X2 = 0F;
			this.line4.Y1 = 0.4F;
			this.line4.Y2 = 0.4F;
			// 
			// line5
			// 
			this.line5.Height = 0F;
			this.line5.Left = 3.433228E-05F;
			this.line5.LineWeight = 1F;
			this.line5.Name = "line5";
			this.line5.Top = 0.5937008F;
			this.line5.Width = 9.477919F;
			this.line5.X1 = 9.477953F;
			this.line5.X2 = 3.433228E-05F;
			this.line5.Y1 = 0.5937008F;
			this.line5.Y2 = 0.5937008F;
			// 
			// line6
			// 
			this.line6.Height = 0F;
			this.line6.Left = 0F;
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.Top = 0F;
			this.line6.Width = 9.477919F;
			this.line6.X1 = 9.477919F;
			this.line6.X2 = 0F;
			this.line6.Y1 = 0F;
			this.line6.Y2 = 0F;
			// 
			// shape1
			// 
			this.shape1.BackColor = System.Drawing.Color.Gainsboro;
			this.shape1.Height = 0.1161253F;
			this.shape1.Left = 0F;
			this.shape1.LineColor = System.Drawing.Color.Transparent;
			this.shape1.Name = "shape1";
			this.shape1.RoundingRadius = 9.999999F;
			this.shape1.Top = 0.603937F;
			this.shape1.Width = 9.479167F;
			// 
			// line11
			// 
			this.line11.Height = 0.5937008F;
			this.line11.Left = 1.175984F;
			this.line11.LineWeight = 1F;
			this.line11.Name = "line11";
			this.line11.Top = 0F;
			this.line11.Width = 0F;
			this.line11.X1 = 1.175984F;
			this.line11.X2 = 1.175984F;
			this.line11.Y1 = 0F;
			this.line11.Y2 = 0.5937008F;
			// 
			// line12
			// 
			this.line12.Height = 0.5937008F;
			this.line12.Left = 1.977953F;
			this.line12.LineWeight = 1F;
			this.line12.Name = "line12";
			this.line12.Top = 0F;
			this.line12.Width = 0F;
			this.line12.X1 = 1.977953F;
			this.line12.X2 = 1.977953F;
			this.line12.Y1 = 0F;
			this.line12.Y2 = 0.5937008F;
			// 
			// line13
			// 
			this.line13.Height = 0.5937008F;
			this.line13.Left = 2.727953F;
			this.line13.LineWeight = 1F;
			this.line13.Name = "line13";
			this.line13.Top = 0F;
			this.line13.Width = 0F;
			this.line13.X1 = 2.727953F;
			this.line13.X2 = 2.727953F;
			this.line13.Y1 = 0F;
			this.line13.Y2 = 0.5937008F;
			// 
			// line14
			// 
			this.line14.Height = 0.5937008F;
			this.line14.Left = 3.477953F;
			this.line14.LineWeight = 1F;
			this.line14.Name = "line14";
			this.line14.Top = 0F;
			this.line14.Width = 0F;
			this.line14.X1 = 3.477953F;
			this.line14.X2 = 3.477953F;
			this.line14.Y1 = 0F;
			this.line14.Y2 = 0.5937008F;
			// 
			// line15
			// 
			this.line15.Height = 0.5937008F;
			this.line15.Left = 4.227953F;
			this.line15.LineWeight = 1F;
			this.line15.Name = "line15";
			this.line15.Top = 0F;
			this.line15.Width = 0F;
			this.line15.X1 = 4.227953F;
			this.line15.X2 = 4.227953F;
			this.line15.Y1 = 0F;
			this.line15.Y2 = 0.5937008F;
			// 
			// line16
			// 
			this.line16.Height = 0.5937008F;
			this.line16.Left = 4.977953F;
			this.line16.LineWeight = 1F;
			this.line16.Name = "line16";
			this.line16.Top = 0F;
			this.line16.Width = 0F;
			this.line16.X1 = 4.977953F;
			this.line16.X2 = 4.977953F;
			this.line16.Y1 = 0F;
			this.line16.Y2 = 0.5937008F;
			// 
			// line17
			// 
			this.line17.Height = 0.5937008F;
			this.line17.Left = 5.727953F;
			this.line17.LineWeight = 1F;
			this.line17.Name = "line17";
			this.line17.Top = 0F;
			this.line17.Width = 0F;
			this.line17.X1 = 5.727953F;
			this.line17.X2 = 5.727953F;
			this.line17.Y1 = 0F;
			this.line17.Y2 = 0.5937008F;
			// 
			// line18
			// 
			this.line18.Height = 0.5937008F;
			this.line18.Left = 6.477953F;
			this.line18.LineWeight = 1F;
			this.line18.Name = "line18";
			this.line18.Top = 0F;
			this.line18.Width = 0F;
			this.line18.X1 = 6.477953F;
			this.line18.X2 = 6.477953F;
			this.line18.Y1 = 0F;
			this.line18.Y2 = 0.5937008F;
			// 
			// line19
			// 
			this.line19.Height = 0.5937008F;
			this.line19.Left = 7.227953F;
			this.line19.LineWeight = 1F;
			this.line19.Name = "line19";
			this.line19.Top = 0F;
			this.line19.Width = 0F;
			this.line19.X1 = 7.227953F;
			this.line19.X2 = 7.227953F;
			this.line19.Y1 = 0F;
			this.line19.Y2 = 0.5937008F;
			// 
			// line20
			// 
			this.line20.Height = 0.5937008F;
			this.line20.Left = 7.977953F;
			this.line20.LineWeight = 1F;
			this.line20.Name = "line20";
			this.line20.Top = 0F;
			this.line20.Width = 0F;
			this.line20.X1 = 7.977953F;
			this.line20.X2 = 7.977953F;
			this.line20.Y1 = 0F;
			this.line20.Y2 = 0.5937008F;
			// 
			// line21
			// 
			this.line21.Height = 0.5937008F;
			this.line21.Left = 8.727953F;
			this.line21.LineWeight = 1F;
			this.line21.Name = "line21";
			this.line21.Top = 0F;
			this.line21.Width = 0F;
			this.line21.X1 = 8.727953F;
			this.line21.X2 = 8.727953F;
			this.line21.Y1 = 0F;
			this.line21.Y2 = 0.5937008F;
			// 
			// line22
			// 
			this.line22.Height = 0.5937008F;
			this.line22.Left = 9.479134F;
			this.line22.LineWeight = 1F;
			this.line22.Name = "line22";
			this.line22.Top = 0.01023622F;
			this.line22.Width = 0F;
			this.line22.X1 = 9.479134F;
			this.line22.X2 = 9.479134F;
			this.line22.Y1 = 0.01023622F;
			this.line22.Y2 = 0.603937F;
			// 
			// line23
			// 
			this.line23.Height = 0.593701F;
			this.line23.Left = 0F;
			this.line23.LineWeight = 1F;
			this.line23.Name = "line23";
			this.line23.Top = 0.0007874016F;
			this.line23.Width = 0F;
			this.line23.X1 = 0F;
			this.line23.X2 = 0F;
			this.line23.Y1 = 0.0007874016F;
			this.line23.Y2 = 0.5944884F;
			// 
			// EmployeeGrossNetReport
			// 
			this.MasterReport = false;
			this.PageSettings.Margins.Bottom = 0.6535433F;
			this.PageSettings.Margins.Left = 0.5F;
			this.PageSettings.Margins.Right = 0.5F;
			this.PageSettings.Margins.Top = 0.6543307F;
			this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Landscape;
			this.PageSettings.PaperHeight = 11F;
			this.PageSettings.PaperWidth = 8.5F;
			this.PrintWidth = 9.604168F;
			this.Sections.Add(this.reportHeader1);
			this.Sections.Add(this.pageHeader);
			this.Sections.Add(this.groupHeader1);
			this.Sections.Add(this.detail);
			this.Sections.Add(this.groupFooter1);
			this.Sections.Add(this.pageFooter);
			this.Sections.Add(this.reportFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-si" +
                        "ze: 10pt; color: Black; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.ReportStart += new System.EventHandler(this.EmployeeGrossNetReport_ReportStart);
			this.PageStart += new System.EventHandler(this.EmployeeGrossNetReport_PageStart);
			this.NoData += new System.EventHandler(this.EmployeeGrossNetReport_NoData);
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pagehdrblk12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldCategoryId)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldHours)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldAmount)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtStart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fldIsAfterTax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblAsAt)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox37)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat1h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat3h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat7h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat6h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat13h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat9h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat8h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat10h)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fttotgrossh)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field100)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field102)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox49)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox50)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat1W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat2W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat3W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat4w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat7w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat11w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat6w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat5w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat13w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat15w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat9w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat16w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat8w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat17w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat10w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTcat18w)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fttotgrossw)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field116)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ftTotATax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field119)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fttotNet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field121)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat1H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat3H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat7H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat6H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat13H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat9H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat8H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat10H)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ftotGrossH)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field64)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field71)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat1W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat2W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat3W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat4W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat7W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat11W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat6W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat5W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat13W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat15W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat9W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat16W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat8W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat17W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat10W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fcat18W)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTotGrossW)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field61)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fTotATax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Field66)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ftotNet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Field73)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
		#endregion
	}
}
