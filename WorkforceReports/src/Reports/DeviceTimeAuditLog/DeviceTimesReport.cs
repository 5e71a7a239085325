/*
 * Builds the device times audit report. At report start it reads the group, site, date range,
 * optional employee and sort order from the model's parameters. It then runs the
 * RPT_DeviceTimesAudit procedure and binds the filled DataTable as the data source. The detail
 * text boxes bind to the ActionDateTime, EmployeeName, Area and ActionType columns, so the
 * procedure's result must use those names. At each page start the header label shows the
 * Explanation parameter, with an empty string as the default. InitializeComponent wires both
 * handlers, and the constructor stores the model they read.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using RENDALOR.Database.Core;
using log4net;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.Reports.Core;
using ReportModel;
namespace Workforce.Reports.Reports.DeviceTimeAuditLog
{
    /// <summary>
    /// Summary description for DeviceTimes
    /// </summary>
    public class DeviceTimesReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(DeviceTimesReport));

        private ReportModel.Report mReport;

        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private Label lblRptTitle;
        private Label label1;
        private Label lblDateTime;
        private Label lblEmployee;
        private Label lblArea;
        private Label lblActionType;
        private TextBox txtDateTime;
        private TextBox txtEmployee;
        private TextBox txtArea;
        private TextBox txtAction;

        public DeviceTimesReport(ReportModel.Report model)
        {
            InitializeComponent();

            mReport = model;
        }

        private void DeviceTimesReport_PageStart(object sender, EventArgs e)
        {
            this.label1.Text = mReport.ReportParameters.GetObject(DefaultParameters.Explanation, string.Empty).ToString();
        }

        private void DeviceTimesReport_ReportStart(object sender, EventArgs e)
        {
            var gid = mReport.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);
            var aid = mReport.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId);

            DateTime beginDate = DateTime.MinValue;
            DateTime endDate = DateTime.MinValue;

            beginDate = mReport.ReportParameters.GetValue<DateTime>(DefaultParameters.RangeBegin);
            endDate = mReport.ReportParameters.GetValue<DateTime>(DefaultParameters.RangeEnd);

            // DBNull.Value is sent when no employee filter is defined, so @Employee reaches the
            // procedure as SQL NULL instead of being left out.
            object employee = DBNull.Value;
            if (mReport.ReportParameters.IsDefined(DefaultParameters.EmployeeFilter))
            {
                employee = this.mReport.ReportParameters.GetObject(DefaultParameters.EmployeeFilter).ToString();
            }

            // The sort field defaults to "TIME" and is upper-cased, so "name" is sent as "NAME".
            var sortBy = this.mReport.ReportParameters.GetObject(DefaultParameters.SortByField, "TIME").ToString().ToUpper();
            var bdm = new BaseDBManager();

            // The ReportFunctions helpers format the guids and dates into the command text, while
            // the employee and sort order go in as the named parameters added below.
            var sql = string.Format("exec RPT_DeviceTimesAudit {0},{1},{2},{3},@Employee,@SortBy",
                                   ReportFunctions.GetSqlGuid(gid), ReportFunctions.GetSqlGuid(aid),
                                   ReportFunctions.GetSqlDate(beginDate), ReportFunctions.GetSqlDate(endDate));
            log.DebugFormat("Executing Report: {0}", sql);

            var table = new DataTable();
            // The command and connection are disposed once Fill has copied every row into the
            // in-memory table, so the report reads its data after the connection has closed.
            using (var connection = new SqlConnection(BaseDBManager.GlobalConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                command.CommandTimeout = ReportFunctions.DefaultTimeout;
                command.Parameters.AddWithValue("@Employee", employee);
                command.Parameters.AddWithValue("@SortBy", sortBy);
                using (var adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }
            this.DataSource = table;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            base.Dispose(disposing);
        }

        #region ActiveReport Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DeviceTimesReport));
            this.pageHeader = new DataDynamics.ActiveReports.PageHeader();
            this.lblRptTitle = new DataDynamics.ActiveReports.Label();
            this.label1 = new DataDynamics.ActiveReports.Label();
            this.lblDateTime = new DataDynamics.ActiveReports.Label();
            this.lblEmployee = new DataDynamics.ActiveReports.Label();
            this.lblArea = new DataDynamics.ActiveReports.Label();
            this.lblActionType = new DataDynamics.ActiveReports.Label();
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtDateTime = new DataDynamics.ActiveReports.TextBox();
            this.txtEmployee = new DataDynamics.ActiveReports.TextBox();
            this.txtArea = new DataDynamics.ActiveReports.TextBox();
            this.txtAction = new DataDynamics.ActiveReports.TextBox();
            this.pageFooter = new DataDynamics.ActiveReports.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActionType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // pageHeader
            // 
            this.pageHeader.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.lblRptTitle,
            this.label1,
            this.lblDateTime,
            this.lblEmployee,
            this.lblArea,
            this.lblActionType});
            this.pageHeader.Height = 1.291667F;
            this.pageHeader.Name = "pageHeader";
            // 
            // lblRptTitle
            // 
            this.lblRptTitle.Height = 0.3125F;
            this.lblRptTitle.HyperLink = null;
            this.lblRptTitle.Left = 0F;
            this.lblRptTitle.Name = "lblRptTitle";
            this.lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
            this.lblRptTitle.Text = "Device Times Audit";
            this.lblRptTitle.Top = 0F;
            this.lblRptTitle.Width = 4.979F;
            // 
            // label1
            // 
            this.label1.Height = 0.5625F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.167F;
            this.label1.Name = "label1";
            this.label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            this.label1.Text = "text";
            this.label1.Top = 0.396F;
            this.label1.Width = 6F;
            // 
            // lblDateTime
            // 
            this.lblDateTime.Height = 0.2F;
            this.lblDateTime.HyperLink = null;
            this.lblDateTime.Left = 0F;
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblDateTime.Text = "Date / Time";
            this.lblDateTime.Top = 1.031F;
            this.lblDateTime.Width = 1.594F;
            // 
            // lblEmployee
            // 
            this.lblEmployee.Height = 0.2F;
            this.lblEmployee.HyperLink = null;
            this.lblEmployee.Left = 1.594F;
            this.lblEmployee.Name = "lblEmployee";
            this.lblEmployee.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblEmployee.Text = "Employee";
            this.lblEmployee.Top = 1.031F;
            this.lblEmployee.Width = 1.479F;
            // 
            // lblArea
            // 
            this.lblArea.Height = 0.2F;
            this.lblArea.HyperLink = null;
            this.lblArea.Left = 3.073F;
            this.lblArea.Name = "lblArea";
            this.lblArea.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblArea.Text = "Area";
            this.lblArea.Top = 1.031F;
            this.lblArea.Width = 2.032F;
            // 
            // lblActionType
            // 
            this.lblActionType.Height = 0.2F;
            this.lblActionType.HyperLink = null;
            this.lblActionType.Left = 5.105F;
            this.lblActionType.Name = "lblActionType";
            this.lblActionType.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            this.lblActionType.Text = "Type";
            this.lblActionType.Top = 1.031F;
            this.lblActionType.Width = 1.062F;
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtDateTime,
            this.txtEmployee,
            this.txtArea,
            this.txtAction});
            this.detail.Height = 0.294F;
            this.detail.Name = "detail";
            // 
            // txtDateTime
            // 
            this.txtDateTime.DataField = "ActionDateTime";
            this.txtDateTime.Height = 0.2F;
            this.txtDateTime.Left = 0F;
            this.txtDateTime.Name = "txtDateTime";
            this.txtDateTime.OutputFormat = resources.GetString("txtDateTime.OutputFormat");
            this.txtDateTime.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.txtDateTime.Text = "01/01/2017";
            this.txtDateTime.Top = 0.094F;
            this.txtDateTime.Width = 1.594F;
            // 
            // txtEmployee
            // 
            this.txtEmployee.DataField = "EmployeeName";
            this.txtEmployee.Height = 0.2F;
            this.txtEmployee.Left = 1.594F;
            this.txtEmployee.Name = "txtEmployee";
            this.txtEmployee.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.txtEmployee.Text = "Doe, Alex";
            this.txtEmployee.Top = 0.09200001F;
            this.txtEmployee.Width = 1.479F;
            // 
            // txtArea
            // 
            this.txtArea.DataField = "Area";
            this.txtArea.Height = 0.2F;
            this.txtArea.Left = 3.073F;
            this.txtArea.Name = "txtArea";
            this.txtArea.OutputFormat = resources.GetString("txtArea.OutputFormat");
            this.txtArea.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.txtArea.Text = "Example Site Bottleshop";
            this.txtArea.Top = 0.094F;
            this.txtArea.Width = 2.032F;
            // 
            // txtAction
            // 
            this.txtAction.DataField = "ActionType";
            this.txtAction.Height = 0.2F;
            this.txtAction.Left = 5.105F;
            this.txtAction.Name = "txtAction";
            this.txtAction.OutputFormat = resources.GetString("txtAction.OutputFormat");
            this.txtAction.Style = "font-family: Tahoma; font-size: 8.25pt; ddo-char-set: 0";
            this.txtAction.Top = 0.09200001F;
            this.txtAction.Width = 1.062F;
            // 
            // pageFooter
            // 
            this.pageFooter.Height = 0.25F;
            this.pageFooter.Name = "pageFooter";
            // 
            // DeviceTimesReport
            // 
            this.MasterReport = false;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 6F;
            this.Sections.Add(this.pageHeader);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.pageFooter);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; f" +
                        "ont-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.ReportStart += new System.EventHandler(this.DeviceTimesReport_ReportStart);
            this.PageStart += new System.EventHandler(this.DeviceTimesReport_PageStart);
            ((System.ComponentModel.ISupportInitialize)(this.lblRptTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblActionType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDateTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEmployee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtArea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion

    }
}
