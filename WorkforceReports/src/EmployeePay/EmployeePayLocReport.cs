/*
 * Builds a pay report grouped by location from rows returned by a stored procedure. When the
 * report starts, the handler reads the Report's parameters and picks the summarised or the
 * master-list procedure. It also chooses a grouping-mode string, shows the finalised or
 * unfinalised banner based on the week's status, and fills a DataTable that becomes the
 * DataSource. Page and footer handlers fill in the explanation and footer text. The detail handler
 * then works row by row, using m_status, which ReportStart sets beforehand.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using log4net;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using Workforce.Reports.Core;
using ReportModel;
using Workforce.LorlaTor.Core;
using RENDALOR.Database.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;

namespace Workforce.Reports.EmployeePay
{
	public partial class EmployeePayLocReport : ActiveReport
	{
		private static readonly ILog log = LogManager.GetLogger(typeof(EmployeePayLocReport));        
        /// <summary>
        /// Supplies every parameter the handlers read; it must be set before the engine raises
        /// ReportStart or PageStart.
        /// </summary>
        private Report           m_report;
        private DateTime         m_weekending;
        /// <summary>
        /// Set only when a weekly status record exists, otherwise it keeps its default value;
        /// detail_Format reads it for every row.
        /// </summary>
        private WeeklyStatusCode m_status;
        
        #region Constructor

        public EmployeePayLocReport(Report report)
		{
            m_report = report;
			InitializeComponent();
		}

        #endregion
    
        #region Event Handlers

		//================================================================================
		//		Report Start      
		//================================================================================
		private void EmployeePayLocReport_ReportStart(object sender, System.EventArgs eArgs)
		{
			string sql;
            
            // The same weekending value is formatted as SQL date text and also used for the weekly
            // status lookup below.
            m_weekending = m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending);
            string endDate      = ReportFunctions.GetSqlDate(m_weekending);
            Guid   groupId      = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);
            
            // "0" is passed whenever the employee filter is not defined; the same applies to the
            // area and department ids below.
            string empId = "0";
		    if (m_report.ReportParameters.IsDefined(DefaultParameters.EmployeeFilter))
				empId    = m_report.ReportParameters.GetObject(DefaultParameters.EmployeeFilter).ToString();
                   
            // The mode is AREA unless a department filter is defined, which switches it to
            // DEPARTMENT while the area id is still sent. A non-empty sort field appends
            // _EMPLOYEECODE, so a department filter plus a sort field yields
            // DEPARTMENT_EMPLOYEECODE.
            string isArea = "AREA";
            string areaId = "0";
            if (m_report.ReportParameters.IsDefined(DefaultParameters.AreaFilter))
                areaId    = m_report.ReportParameters.GetObject(DefaultParameters.AreaFilter).ToString();

            string depId = "0";
            if (m_report.ReportParameters.IsDefined(DefaultParameters.DepartmentFilter))
            {
                isArea = "DEPARTMENT";
                depId  = m_report.ReportParameters.GetObject(DefaultParameters.DepartmentFilter).ToString();
            }

            string groupByDay = ReportFunctions.GetSqlBool(m_report.ReportParameters.GetValue<bool>(DefaultParameters.GroupByDay));
            Guid   userId     = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.UserId);
            // String.Empty is given as the fallback so ToString always has a value to work on when
            // no sort field is set.
            string sortField  = m_report.ReportParameters.GetObject(DefaultParameters.SortByField, String.Empty).ToString();

            if (!String.IsNullOrEmpty(sortField))
                isArea   += "_EMPLOYEECODE";

            IWeeklyStatusManager wsMgr = IoC.Resolve<IWeeklyStatusManager>();
            WeeklyStatus weeklyStatus = wsMgr.Retrieve(m_weekending, groupId);
            // With no status record, both pictures stay hidden, as the designer leaves them.
            if (weeklyStatus != null)
            {
                m_status = weeklyStatus.WeeklyStatusCode;

                if ((m_status == WeeklyStatusCode.Finalised) ||
                    (m_status == WeeklyStatusCode.FinalisedAndProcessed))
                {
                    picStatusFinalised.Visible   = true;
                    picStatusUnfinalised.Visible = false;
                }
                else
                {
                    picStatusFinalised.Visible   = false;
                    picStatusUnfinalised.Visible = true;
                }
            }

            int payrollCycleId = m_report.ReportParameters.GetValue<int>(DefaultParameters.PayrollCycleId,0);
            
            
            // Both branches pass the same nine arguments in the same order; only the procedure
            // name differs. The three filter ids go in as named placeholders, and the rest is
            // formatted directly into the command text.
            if (m_report.ReportParameters.GetValue<bool>(DefaultParameters.SummaryOnly))
            {
                sql = string.Format("exec RPT_ActualHoursSummarised {0},{1},{2},{3},{4},{5},{6},{7},{8}"
                                              , "@empId"
                                              , "@depId"
                                              , "@areaId"
                                              , endDate
                                              , ReportFunctions.GetSqlGuid(userId)
                                              , groupByDay
                                              , isArea
                                              , groupId.ToString().Quote()
                                              , payrollCycleId);
            }
            else
            {
                sql = string.Format("exec RPT_ActualHoursMasterList {0},{1},{2},{3},{4},{5},{6},{7},{8}"
                                              , "@empId"
                                              , "@depId"
                                              , "@areaId"
                                              , endDate
                                              , ReportFunctions.GetSqlGuid(userId)
                                              , groupByDay
                                              , isArea            //  AREA or AREA_EMPLOYEECODE || DEPARTMENT || DEPARTMENT_EMPLOYEECODE
                                              , groupId.ToString().Quote()
                                              , payrollCycleId);
            }

			                  
            //
            // Make the grouping decsion here - we can get by with one sql for both   
            //
            log.Debug(sql);
            // The department group sections are hidden, so only the location grouping and its
            // subtotal appear, even though Department stays in the rows.
            grpDepartmentHeader.Visible = false;
            grpDepartmentFooter.Visible = false;
			
            log.DebugFormat("Executing Report: {0}", sql);
            DataTable table = new DataTable();
            using (SqlConnection connection = new SqlConnection(BaseDBManager.GlobalConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = ReportFunctions.DefaultTimeout;
                // These values bind to the placeholders written into sql above, so each name must
                // match exactly.
                command.Parameters.AddWithValue("@empId", empId);
                command.Parameters.AddWithValue("@depId", depId);
                command.Parameters.AddWithValue("@areaId", areaId);
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
			// Handing the filled table to the engine starts grouping on areadescription; a table
			// with no rows leads the engine to raise NoData.
			DataSource               = table;
		}

        //================================================================================
		//		Page Start      
		//================================================================================
		private void EmployeePayLocReport_PageStart(object sender, System.EventArgs eArgs)
		{
			label1.Text =  m_report.ReportParameters.GetObject(DefaultParameters.Explanation, String.Empty).ToString();
		}

        
        private void pageFooter_Format(object sender, System.EventArgs eArgs)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }
        
		//================================================================================
		//		No Data      
		//================================================================================
        private void EmployeePayLocReport_NoData(object sender, EventArgs e)
        {
            // Stops the run instead of rendering a report that contains only headers.
            Cancel();
        }

		//================================================================================
		//		Detail Format      
		//================================================================================
        private void detail_Format(object sender, EventArgs e)
        {
            // Convert.ToBoolean turns a null value into false, so such rows still show rate and
            // amount. Both branches set visibility because the same controls are reused for every
            // row.
            if (Convert.ToBoolean(fldIsSuperGuarantee.Value))
            {
                flddrate.Visible   = false;
                flddamount.Visible = false;
            }
            else
            {
                flddrate.Visible   = true;
                flddamount.Visible = true;
            }

            // fldtamount sits in the location footer; it is made visible here once the week is
            // Finalised or FinalisedAndProcessed.
            if ((m_status == WeeklyStatusCode.Finalised) ||
                (m_status == WeeklyStatusCode.FinalisedAndProcessed))
            {
                fldtamount.Visible = true;
            }
        }

        #endregion


		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
    }
}
