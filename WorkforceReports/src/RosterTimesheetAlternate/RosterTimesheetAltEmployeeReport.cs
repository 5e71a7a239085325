/*
 * Builds a landscape timesheet with one section per employee. ReportStart reads the dates, user
 * and group ids and the employee, department and area filters, runs RPT_ActualsTimeSheet over its
 * own connection, and binds the table unsorted. The layout groups on FullName. Each group header
 * shows the employee, the week ending and two rows of column headings. Detail rows print the
 * scheduled shift beside empty boxes for the actual times and the initials. The group footer adds
 * five blank grid rows and then a page break. detail_Format replaces the end time of flagged rows,
 * PageStart writes the explanation, and an empty result cancels the report.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using log4net;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using DataDynamics.ActiveReports.Document;
using RENDALOR.Database.Core;
using Workforce.Reports.Core;
using Workforce.Reports.Core.Exceptions;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Controls;
using ReportModel;

namespace Workforce.Reports.RosterTimesheetAlternate
{
    /// <summary>
    /// Rows are bound in the order the procedure returns them, so the FullName grouping keeps each
    /// employee together only if that order already does.
    /// </summary>
    public class RosterTimesheetAltEmployeeReport : ActiveReport
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(RosterTimesheetAltEmployeeReport));
        /// <summary>
        /// Set from the Weekending parameter in ReportStart and formatted into the command text
        /// along with the other dates.
        /// </summary>
        private DateTime m_weekending;
        private Report m_report;

        private PageHeader pageHeader;
        private Detail detail;
        private PageFooter pageFooter;
        private GroupHeader groupHeader1;
        private GroupFooter groupFooter1;
        private Label lblRptTitle;
        /// <summary>
        /// Although its name is label1, this label holds the page header explanation, which
        /// PageStart rewrites on every page.
        /// </summary>
        private Label label1;
        private Line line1;
        private Label label2;
        private TextBox txtGroup1Header;
        private Label label3;
        /// <summary>
        /// Shows the weekendingDate column in the group header, next to "For Week Ending:".
        /// </summary>
        private TextBox textBox1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label label10;
        private Label label11;
        private Label label12;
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
        private TextBox txtArea;
        private TextBox txtRDDate;
        private TextBox txtDuty;
        private TextBox txtStartTime;
        /// <summary>
        /// Kept as a field so detail_Format can replace its bound EndTime with "Till Req.".
        /// </summary>
        private TextBox txtEndTime;
        private TextBox txtSchedBreakMins;
        /// <summary>
        /// textBox8 to textBox17 have no DataField, so they print as empty bordered boxes under
        /// Yes/No, the six actual start, finish and break columns, Total, and the two initials
        /// columns.
        /// </summary>
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        private TextBox textBox16;
        private TextBox textBox17;
        private Line line3;
        private Label lblAsAt;
        private Label lblPage;
        /// <summary>
        /// Placed after the "Page" label, and configured in InitializeComponent as a PageCount
        /// summary that runs over the whole report.
        /// </summary>
        private TextBox txtPage;
        private Label label23;
        private Label label24;
        /// <summary>
        /// label24 to label103 are the 80 blank cells of the group footer grid: five rows of the
        /// sixteen columns used by the header and detail.
        /// </summary>
        private Label label25;
        private Label label26;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label label34;
        private Label label35;
        private Label label36;
        private Label label37;
        private Label label38;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label label42;
        private Label label43;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private Label label53;
        private Label label54;
        private Label label55;
        private Label label56;
        private Label label57;
        private Label label58;
        private Label label59;
        private Label label60;
        private Label label61;
        private Label label62;
        private Label label63;
        private Label label64;
        private Label label65;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private Label label70;
        private Label label71;
        private Label label72;
        private Label label73;
        private Label label74;
        private Label label75;
        private Label label76;
        private Label label77;
        private Label label78;
        private Label label79;
        private Label label80;
        private Label label81;
        private Label label82;
        private Label label83;
        private Label label84;
        private Label label85;
        private Label label86;
        private Label label87;
        private Label label88;
        private Label label89;
        private Label label90;
        private Label label91;
        private Label label92;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private Label label97;
        private Label label98;
        private Label label99;
        private Label label100;
        private Label label101;
        private Label label102;
        private Label label103;

        /// <summary>
        /// report supplies every parameter read in ReportStart, so it must be non-null before the
        /// report runs.
        /// </summary>
        public RosterTimesheetAltEmployeeReport(Report report)
        {
            InitializeComponent();
            m_report = report;
        }

        /// <summary>
        /// Setting DataSource here, before any section is formatted, is what gives the group and
        /// detail sections their rows.
        /// </summary>
        private void RosterTimesheetAltEmployeeReport_ReportStart(object sender, EventArgs e)
        {
            m_weekending = m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.Weekending);
            DateTime begin = m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.RangeBegin);
            DateTime end = m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.RangeEnd);
            DateTime onDate = m_report.ReportParameters.GetValue<DateTime>(DefaultParameters.OnDate);
            Guid groupId = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.GroupId);
            Guid siteId = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.SiteId);
            Guid userId = m_report.ReportParameters.GetValue<Guid>(DefaultParameters.UserId);
            // Unlike departments and areas, staff is never null. When no employee filter is
            // defined it is sent as "0".
            String staff = "0";
            // IsDefined is checked before GetObject, so an undefined filter keeps the "0" default
            // instead of being read.
            if (m_report.ReportParameters.IsDefined(DefaultParameters.EmployeeFilter))
                staff = m_report.ReportParameters.GetObject(DefaultParameters.EmployeeFilter).ToString();
            // Left null when the filter is undefined. The null is turned into DBNull when the
            // parameter is bound.
            String areas = null;
            if (m_report.ReportParameters.IsDefined(DefaultParameters.AreaFilter))
                areas = m_report.ReportParameters.GetObject(DefaultParameters.AreaFilter).ToString();
            String departments = null;
            if (m_report.ReportParameters.IsDefined(DefaultParameters.DepartmentFilter))
                departments = m_report.ReportParameters.GetObject(DefaultParameters.DepartmentFilter).ToString();
            // sortby falls back to an empty string, never null, so it always binds a value.
            String sortby = m_report.ReportParameters.GetObject(DefaultParameters.SortByField, String.Empty).ToString();

            BaseDBManager db = new BaseDBManager();

            // The values must stay in the procedure's positional order. Dates and GUIDs are
            // formatted into the command text. The employee, department, area and sort filters are
            // bound as parameters instead.
            String sql = String.Format("exec RPT_ActualsTimeSheet @staff,@departments,@areas,{0},{1},{2},{3},@sortby,{4},{5}",
                ReportFunctions.GetSqlDate(m_weekending), ReportFunctions.GetSqlDate(onDate), ReportFunctions.GetSqlDate(begin),
                ReportFunctions.GetSqlDate(end), ReportFunctions.GetSqlGuid(userId), ReportFunctions.GetSqlGuid(groupId));

            // Created outside the using blocks, so the filled rows stay available after the
            // connection and command are disposed.
            DataTable table = new DataTable();
            // Both using blocks dispose the command and connection when the block ends, including
            // when Fill throws.
            using (SqlConnection connection = new SqlConnection(BaseDBManager.GlobalConnectionString))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                // Replaces SqlCommand's default timeout with the shared report timeout, since the
                // procedure can run long over a wide date range.
                command.CommandTimeout = ReportFunctions.DefaultTimeout;
                // staff is always a non-null string here, either the filter's text or "0", so it
                // needs no DBNull fallback.
                command.Parameters.AddWithValue("@staff", staff);
                // The cast to object is needed because string and DBNull have no common type for
                // ??. A parameter whose Value is plain null is treated as not supplied, so an
                // undefined filter is sent as DBNull.
                command.Parameters.AddWithValue("@departments", (object)departments ?? DBNull.Value);
                command.Parameters.AddWithValue("@areas", (object)areas ?? DBNull.Value);
                // sortby is never null because of its String.Empty fallback, so it binds directly.
                command.Parameters.AddWithValue("@sortby", sortby);

                // Only the placeholder names of the bound filters appear in this log line, not
                // their values.
                log.DebugFormat("Executing Report: {0}", command.CommandText);

                // Fill opens and closes the connection itself, so no explicit Open is needed.
                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    adapter.Fill(table);
            }

            // The result must contain every column the layout binds to: AreaName,
            // RosterDetailDate, Duty, StartTime, EndTime, SchedBreakMinutes, FullName, fullname,
            // weekendingDate and TillRequired.
            this.DataSource = table;

        }

        /// <summary>
        /// Cancelling on an empty result stops the report instead of rendering pages with no rows.
        /// </summary>
        private void RosterTimesheetAltEmployeeReport_NoData(object sender, EventArgs e)
        {
            // Fix for the no data popping up rubbish
            Cancel();
        }

        private void RosterTimesheetAltEmployeeReport_PageStart(object sender, EventArgs e)
        {
            // This runs on every page so each page header repeats the explanation. An empty string
            // is used when the parameter is absent.
            label1.Text = m_report.ReportParameters.GetObject(Workforce.Reports.Core.DefaultParameters.Explanation, String.Empty).ToString();
        }

        /// <summary>
        /// Runs each time the footer is formatted, replacing the design-time "As at" text with the
        /// shared footer text.
        /// </summary>
        private void pageFooter_Format(object sender, EventArgs e)
        {
            lblAsAt.Text = ReportFunctions.StandardFooter();
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // TillRequired must be present in every row. Convert.ToBoolean throws on a DBNull
            // value.
            bool b = Convert.ToBoolean(this.Fields["TillRequired"].Value); // is end time till required ?
            if (b) {
                // Only flagged rows replace the formatted end time. Other rows show the bound
                // EndTime.
                txtEndTime.Text = "Till Req.";
            }
        }

        /// <summary>
        /// Drawing all four sides on cells that share edges is what makes the adjacent cells look
        /// like one continuous ruled grid.
        /// </summary>
        private static void SetSolidBorder(ARControl control)
        {
            control.Border.BottomStyle = BorderLineStyle.Solid;
            control.Border.LeftStyle = BorderLineStyle.Solid;
            control.Border.RightStyle = BorderLineStyle.Solid;
            control.Border.TopStyle = BorderLineStyle.Solid;
        }

        /// <summary>
        /// All positions and sizes are in inches, measured from the top left of the containing
        /// section.
        /// </summary>
        private static void SetBounds(ARControl control, string name, float left, float top, float width, float height)
        {
            control.Name = name;
            control.Left = left;
            control.Top = top;
            control.Width = width;
            control.Height = height;
        }

        /// <summary>
        /// For example, label7 "Start" sits at top 1.18 with height 0.375 and ends at 1.555,
        /// exactly groupHeader1's height. label20 "Scheduled Hours" spans 2.791 to 4.53, covering
        /// Start, Finish and Break(mins), and its 0.982 + 0.198 ends at 1.18, directly above them.
        /// </summary>
        private static void SetHeaderCell(Label label, string name, string text, float left, float top, float width, float height)
        {
            SetSolidBorder(label);
            label.HyperLink = null;
            label.Style = "font-size: 8pt; font-weight: bold; text-align: center; ddo-char-set: 1";
            label.Text = text;
            SetBounds(label, name, left, top, width, height);
        }

        /// <summary>
        /// The fixed 0.2 height matches the 0.2 row pitch in groupFooter1. Rows at tops 0 to 0.8
        /// give five blank rows, ending at 1.0 inside the footer's 1.SyncService height.
        /// </summary>
        private static void SetGridCell(Label label, string name, float left, float top, float width)
        {
            // The empty style and text leave only the border, so each cell prints as a blank box
            // to write in.
            SetSolidBorder(label);
            label.HyperLink = null;
            label.Style = "";
            label.Text = "";
            SetBounds(label, name, left, top, width, 0.2f);
        }

        /// <summary>
        /// Top 0 and height 0.2 keep each box inside the 0.204 detail band.
        /// </summary>
        private static void SetDetailBox(TextBox textBox, string name, float left, float width)
        {
            SetSolidBorder(textBox);
            // DataField is not set here, so callers bind the box afterwards. Boxes left unbound
            // print empty.
            textBox.Text = null;
            // The left edge and width are the only values that vary, so each box lines up under
            // the header column with the same edges.
            SetBounds(textBox, name, left, 0f, width, 0.2f);
        }

        /// <summary>
        /// The header cells, detail boxes and footer grid cells all share the same column edges, so
        /// moving or resizing one column means changing all three sets. For example, Start sits at
        /// 2.791 with width 0.645 and ends at 3.436, where Finish begins. Every control gets
        /// BeginInit before any property is set and EndInit only after the sections and handlers
        /// are added. groupFooter1 has NewPage.After, which puts each employee on a new page.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(RosterTimesheetAltEmployeeReport));
            pageHeader = new PageHeader();
            lblRptTitle = new Label();
            label1 = new Label();
            line1 = new Line();
            detail = new Detail();
            txtArea = new TextBox();
            txtRDDate = new TextBox();
            txtDuty = new TextBox();
            txtStartTime = new TextBox();
            txtEndTime = new TextBox();
            txtSchedBreakMins = new TextBox();
            textBox8 = new TextBox();
            textBox9 = new TextBox();
            textBox10 = new TextBox();
            textBox11 = new TextBox();
            textBox12 = new TextBox();
            textBox13 = new TextBox();
            textBox14 = new TextBox();
            textBox15 = new TextBox();
            textBox16 = new TextBox();
            textBox17 = new TextBox();
            pageFooter = new PageFooter();
            line3 = new Line();
            lblAsAt = new Label();
            lblPage = new Label();
            txtPage = new TextBox();
            label23 = new Label();
            groupHeader1 = new GroupHeader();
            label2 = new Label();
            txtGroup1Header = new TextBox();
            label3 = new Label();
            textBox1 = new TextBox();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            label7 = new Label();
            label8 = new Label();
            label9 = new Label();
            label10 = new Label();
            label11 = new Label();
            label12 = new Label();
            label13 = new Label();
            label14 = new Label();
            label15 = new Label();
            label16 = new Label();
            label17 = new Label();
            label18 = new Label();
            label19 = new Label();
            label20 = new Label();
            label21 = new Label();
            label22 = new Label();
            groupFooter1 = new GroupFooter();
            label24 = new Label();
            label25 = new Label();
            label26 = new Label();
            label27 = new Label();
            label28 = new Label();
            label29 = new Label();
            label30 = new Label();
            label31 = new Label();
            label32 = new Label();
            label33 = new Label();
            label34 = new Label();
            label35 = new Label();
            label36 = new Label();
            label37 = new Label();
            label38 = new Label();
            label39 = new Label();
            label40 = new Label();
            label41 = new Label();
            label42 = new Label();
            label43 = new Label();
            label44 = new Label();
            label45 = new Label();
            label46 = new Label();
            label47 = new Label();
            label48 = new Label();
            label49 = new Label();
            label50 = new Label();
            label51 = new Label();
            label52 = new Label();
            label53 = new Label();
            label54 = new Label();
            label55 = new Label();
            label56 = new Label();
            label57 = new Label();
            label58 = new Label();
            label59 = new Label();
            label60 = new Label();
            label61 = new Label();
            label62 = new Label();
            label63 = new Label();
            label64 = new Label();
            label65 = new Label();
            label66 = new Label();
            label67 = new Label();
            label68 = new Label();
            label69 = new Label();
            label70 = new Label();
            label71 = new Label();
            label72 = new Label();
            label73 = new Label();
            label74 = new Label();
            label75 = new Label();
            label76 = new Label();
            label77 = new Label();
            label78 = new Label();
            label79 = new Label();
            label80 = new Label();
            label81 = new Label();
            label82 = new Label();
            label83 = new Label();
            label84 = new Label();
            label85 = new Label();
            label86 = new Label();
            label87 = new Label();
            label88 = new Label();
            label89 = new Label();
            label90 = new Label();
            label91 = new Label();
            label92 = new Label();
            label93 = new Label();
            label94 = new Label();
            label95 = new Label();
            label96 = new Label();
            label97 = new Label();
            label98 = new Label();
            label99 = new Label();
            label100 = new Label();
            label101 = new Label();
            label102 = new Label();
            label103 = new Label();

            System.ComponentModel.ISupportInitialize[] initControls = new System.ComponentModel.ISupportInitialize[] {
                lblRptTitle, label1, txtArea, txtRDDate, txtDuty, txtStartTime, txtEndTime, txtSchedBreakMins,
                textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17,
                lblAsAt, lblPage, txtPage, label23, label2, txtGroup1Header, label3, textBox1,
                label4, label5, label6, label7, label8, label9, label10, label11, label12, label13,
                label14, label15, label16, label17, label18, label19, label20, label21, label22,
                label24, label25, label26, label27, label28, label29, label30, label31, label32, label33,
                label34, label35, label36, label37, label38, label39, label40, label41, label42, label43,
                label44, label45, label46, label47, label48, label49, label50, label51, label52, label53,
                label54, label55, label56, label57, label58, label59, label60, label61, label62, label63,
                label64, label65, label66, label67, label68, label69, label70, label71, label72, label73,
                label74, label75, label76, label77, label78, label79, label80, label81, label82, label83,
                label84, label85, label86, label87, label88, label89, label90, label91, label92, label93,
                label94, label95, label96, label97, label98, label99, label100, label101, label102, label103 };
            foreach (System.ComponentModel.ISupportInitialize control in initControls)
                control.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();

            // page header
            pageHeader.Controls.AddRange(new ARControl[] { lblRptTitle, label1, line1 });
            pageHeader.Height = 1.041667f;
            pageHeader.Name = "pageHeader";
            lblRptTitle.HyperLink = null;
            lblRptTitle.Style = "font-family: Tahoma; font-size: 18pt; font-weight: bold; ddo-char-set: 0";
            lblRptTitle.Text = "Roster Timesheet (Alternative)";
            SetBounds(lblRptTitle, "lblRptTitle", 1.490116e-08f, 0f, 5.041f, 0.3125f);
            label1.HyperLink = null;
            label1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: bold; ddo-char-set: 0";
            label1.Text = "text";
            SetBounds(label1, "label1", 0.228f, 0.458f, 5.677f, 0.4895f);
            line1.LineWeight = 3f;
            SetBounds(line1, "line1", 0f, 1f, 10.68f, 0f);
            line1.X1 = 0f;
            line1.X2 = 10.68f;
            line1.Y1 = 1f;
            line1.Y2 = 1f;

            // detail
            detail.ColumnSpacing = 0f;
            detail.Controls.AddRange(new ARControl[] { txtArea, txtRDDate, txtDuty, txtStartTime, txtEndTime, txtSchedBreakMins,
                textBox8, textBox9, textBox10, textBox11, textBox12, textBox13, textBox14, textBox15, textBox16, textBox17 });
            detail.Height = 0.204f;
            detail.Name = "detail";
            detail.Format += new EventHandler(detail_Format);
            const string detailStyle = "font-size: 7.7pt; white-space: nowrap; ddo-char-set: 1";
            SetDetailBox(txtArea, "txtArea", 0f, 1f);
            txtArea.CanGrow = false;
            txtArea.DataField = "AreaName";
            txtArea.Style = detailStyle;
            SetDetailBox(txtRDDate, "txtRDDate", 1f, 0.697f);
            txtRDDate.CanGrow = false;
            txtRDDate.DataField = "RosterDetailDate";
            txtRDDate.OutputFormat = resources.GetString("txtRDDate.OutputFormat");
            txtRDDate.Style = detailStyle;
            SetDetailBox(txtDuty, "txtDuty", 1.697f, 1.031f);
            txtDuty.CanGrow = false;
            txtDuty.DataField = "Duty";
            txtDuty.Style = detailStyle;
            SetDetailBox(txtStartTime, "txtStartTime", 2.791f, 0.645f);
            txtStartTime.CanGrow = false;
            txtStartTime.DataField = "StartTime";
            txtStartTime.OutputFormat = resources.GetString("txtStartTime.OutputFormat");
            txtStartTime.Style = detailStyle;
            SetDetailBox(txtEndTime, "txtEndTime", 3.436f, 0.645f);
            txtEndTime.CanGrow = false;
            txtEndTime.DataField = "EndTime";
            txtEndTime.OutputFormat = resources.GetString("txtEndTime.OutputFormat");
            txtEndTime.Style = detailStyle;
            SetDetailBox(txtSchedBreakMins, "txtSchedBreakMins", 4.081f, 0.448f);
            txtSchedBreakMins.CanGrow = false;
            txtSchedBreakMins.DataField = "SchedBreakMinutes";
            txtSchedBreakMins.Style = detailStyle;
            SetDetailBox(textBox8, "textBox8", 4.593f, 0.448f);
            textBox8.CanGrow = false;
            textBox8.Style = detailStyle;
            SetDetailBox(textBox9, "textBox9", 5.11f, 0.645f);
            SetDetailBox(textBox10, "textBox10", 5.755f, 0.645f);
            SetDetailBox(textBox11, "textBox11", 6.4f, 0.645f);
            SetDetailBox(textBox12, "textBox12", 7.045001f, 0.645f);
            SetDetailBox(textBox13, "textBox13", 7.690001f, 0.645f);
            SetDetailBox(textBox14, "textBox14", 8.335f, 0.645f);
            SetDetailBox(textBox15, "textBox15", 9.05f, 0.5f);
            SetDetailBox(textBox16, "textBox16", 9.610001f, 0.5f);
            SetDetailBox(textBox17, "textBox17", 10.18f, 0.5f);

            // page footer
            pageFooter.Controls.AddRange(new ARControl[] { line3, lblAsAt, lblPage, txtPage, label23 });
            pageFooter.Height = 0.3229166f;
            pageFooter.Name = "pageFooter";
            pageFooter.Format += new EventHandler(pageFooter_Format);
            line3.LineWeight = 3f;
            SetBounds(line3, "line3", 0f, 0f, 10.68f, 0f);
            line3.X1 = 0f;
            line3.X2 = 10.68f;
            line3.Y1 = 0f;
            line3.Y2 = 0f;
            lblAsAt.HyperLink = null;
            lblAsAt.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            lblAsAt.Text = "As at";
            SetBounds(lblAsAt, "lblAsAt", 1.427166f, 0.05f, 8.053936f, 0.1875f);
            lblPage.HyperLink = null;
            lblPage.Style = "font-family: Tahoma; font-size: 8.25pt; font-weight: bold; ddo-char-set: 0";
            lblPage.Text = "Page";
            SetBounds(lblPage, "lblPage", 9.481001f, 0.05f, 0.375f, 0.1875f);
            txtPage.DataField = "total";
            txtPage.Style = "font-size: 8.25pt; white-space: nowrap; ddo-char-set: 0";
            txtPage.SummaryRunning = SummaryRunning.All;
            txtPage.SummaryType = SummaryType.PageCount;
            txtPage.Text = "pageNo";
            SetBounds(txtPage, "txtPage", 9.856001f, 0.05f, 0.5625f, 0.1875f);
            label23.HyperLink = null;
            label23.Style = "font-family: Tahoma; font-size: 6.75pt; ddo-char-set: 0";
            label23.Text = "(End Time are subject to vary)";
            SetBounds(label23, "label23", 0.039f, 0.05f, 1.388f, 0.2f);

            // employee group header
            groupHeader1.Controls.AddRange(new ARControl[] { label2, txtGroup1Header, label3, textBox1, label4, label5, label6, label7,
                label8, label9, label10, label11, label12, label13, label14, label15, label16, label17, label18, label19,
                label20, label21, label22 });
            groupHeader1.DataField = "FullName";
            groupHeader1.Height = 1.555f;
            groupHeader1.Name = "groupHeader1";
            label2.HyperLink = null;
            label2.Style = "font-family: Tahoma; font-size: 12pt; font-weight: bold; ddo-char-set: 1";
            label2.Text = "For Employee:";
            SetBounds(label2, "label2", 0.228f, 0f, 1.293f, 0.252f);
            txtGroup1Header.DataField = "fullname";
            txtGroup1Header.Style = "font-family: Tahoma; font-size: 12pt; font-weight: bold; ddo-char-set: 0";
            txtGroup1Header.Text = "textBox1";
            SetBounds(txtGroup1Header, "txtGroup1Header", 1.584f, 0f, 3.115f, 0.252f);
            label3.HyperLink = null;
            label3.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: normal; ddo-char-set: 0";
            label3.Text = "For Week Ending:";
            SetBounds(label3, "label3", 0.374f, 0.398f, 1.147f, 0.2729999f);
            textBox1.DataField = "weekendingDate";
            textBox1.OutputFormat = resources.GetString("textBox1.OutputFormat");
            textBox1.Style = "font-family: Tahoma; font-size: 9.75pt; font-weight: normal; ddo-char-set: 0";
            textBox1.Text = "textBox1";
            SetBounds(textBox1, "textBox1", 1.584f, 0.398f, 1.761f, 0.2729999f);
            SetHeaderCell(label4, "label4", "Area", 0f, 1.18f, 1f, 0.3749999f);
            SetHeaderCell(label5, "label5", "Date", 1f, 1.18f, 0.697f, 0.375f);
            SetHeaderCell(label6, "label6", "Duty", 1.697f, 1.18f, 1.031f, 0.375f);
            SetHeaderCell(label7, "label7", "Start", 2.791f, 1.18f, 0.6449997f, 0.375f);
            SetHeaderCell(label8, "label8", "Finish", 3.435f, 1.18f, 0.645f, 0.375f);
            SetHeaderCell(label9, "label9", "Break(mins)", 4.082f, 1.18f, 0.4480001f, 0.375f);
            SetHeaderCell(label10, "label10", "Yes/No", 4.593f, 1.18f, 0.4480001f, 0.375f);
            SetHeaderCell(label11, "label11", "Start", 5.11f, 1.18f, 0.645f, 0.375f);
            SetHeaderCell(label12, "label12", "Finish", 5.755f, 1.18f, 0.645f, 0.375f);
            SetHeaderCell(label13, "label13", "Break1 Start", 6.4f, 1.18f, 0.645f, 0.375f);
            SetHeaderCell(label14, "label14", "Break1 Finish", 7.045001f, 1.18f, 0.645f, 0.375f);
            SetHeaderCell(label15, "label15", "Break2 Start", 7.690001f, 1.18f, 0.645f, 0.375f);
            SetHeaderCell(label16, "label16", "Break2 Finish", 8.335f, 1.18f, 0.645f, 0.375f);
            SetHeaderCell(label17, "label17", "Break (mins)", 9.05f, 1.18f, 0.5000001f, 0.375f);
            SetHeaderCell(label18, "label18", "Emp Initials", 9.61f, 1.18f, 0.5000001f, 0.375f);
            SetHeaderCell(label19, "label19", "S/Visor Initals", 10.18f, 1.18f, 0.5000001f, 0.375f);
            SetHeaderCell(label20, "label20", "Scheduled Hours", 2.791f, 0.9820001f, 1.739f, 0.198f);
            SetHeaderCell(label21, "label21", "Actual Hours", 5.11f, 0.9820001f, 3.87f, 0.1980001f);
            SetHeaderCell(label22, "label22", "Total", 9.05f, 0.9820001f, 0.5000004f, 0.1980001f);

            // employee group footer: blank rows for additional entries
            groupFooter1.Controls.AddRange(new ARControl[] { label24, label25, label26, label27, label28, label29, label30, label31,
                label32, label33, label34, label35, label36, label37, label38, label39, label40, label41, label42, label43,
                label44, label45, label46, label47, label48, label49, label50, label51, label52, label53, label54, label55,
                label56, label57, label58, label59, label60, label61, label62, label63, label64, label65, label66, label67,
                label68, label69, label70, label71, label72, label73, label74, label75, label76, label77, label78, label79,
                label80, label81, label82, label83, label84, label85, label86, label87, label88, label89, label90, label91,
                label92, label93, label94, label95, label96, label97, label98, label99, label100, label101, label102, label103 });
            groupFooter1.Height = 1.007f;
            groupFooter1.Name = "groupFooter1";
            groupFooter1.NewPage = NewPage.After;
            SetGridCell(label24, "label24", 0f, 0f, 1f);
            SetGridCell(label25, "label25", 0f, 0.2f, 1f);
            SetGridCell(label26, "label26", 0f, 0.4f, 1f);
            SetGridCell(label27, "label27", 1f, 0f, 0.697f);
            SetGridCell(label28, "label28", 1f, 0.2f, 0.697f);
            SetGridCell(label29, "label29", 1f, 0.4f, 0.697f);
            SetGridCell(label30, "label30", 1.697f, 0f, 1.031f);
            SetGridCell(label31, "label31", 1.697f, 0.2f, 1.031f);
            SetGridCell(label32, "label32", 1.697f, 0.4f, 1.031f);
            SetGridCell(label33, "label33", 2.791f, 0f, 0.645f);
            SetGridCell(label34, "label34", 2.791f, 0.2f, 0.645f);
            SetGridCell(label35, "label35", 2.791f, 0.4f, 0.645f);
            SetGridCell(label36, "label36", 3.436f, 0f, 0.645f);
            SetGridCell(label37, "label37", 3.436f, 0.2f, 0.645f);
            SetGridCell(label38, "label38", 3.436f, 0.4f, 0.645f);
            SetGridCell(label39, "label39", 4.081f, 0f, 0.448f);
            SetGridCell(label40, "label40", 4.081f, 0.2f, 0.4479999f);
            SetGridCell(label41, "label41", 4.081f, 0.4f, 0.4479999f);
            SetGridCell(label42, "label42", 4.593f, 0f, 0.4479999f);
            SetGridCell(label43, "label43", 4.593f, 0.2f, 0.4479999f);
            SetGridCell(label44, "label44", 4.593f, 0.4f, 0.4479999f);
            SetGridCell(label45, "label45", 5.11f, 0f, 0.645f);
            SetGridCell(label46, "label46", 5.11f, 0.2f, 0.645f);
            SetGridCell(label47, "label47", 5.11f, 0.4f, 0.645f);
            SetGridCell(label48, "label48", 5.755f, 0f, 0.645f);
            SetGridCell(label49, "label49", 5.755f, 0.2f, 0.645f);
            SetGridCell(label50, "label50", 5.755f, 0.4f, 0.645f);
            SetGridCell(label51, "label51", 6.4f, 0f, 0.645f);
            SetGridCell(label52, "label52", 6.4f, 0.2f, 0.645f);
            SetGridCell(label53, "label53", 6.4f, 0.4f, 0.645f);
            SetGridCell(label54, "label54", 7.045001f, 0f, 0.645f);
            SetGridCell(label55, "label55", 7.045001f, 0.2f, 0.645f);
            SetGridCell(label56, "label56", 7.045001f, 0.4f, 0.645f);
            SetGridCell(label57, "label57", 7.690001f, 0f, 0.645f);
            SetGridCell(label58, "label58", 7.690001f, 0.2f, 0.645f);
            SetGridCell(label59, "label59", 7.690001f, 0.4f, 0.645f);
            SetGridCell(label60, "label60", 8.335f, 0f, 0.645f);
            SetGridCell(label61, "label61", 8.335f, 0.2f, 0.645f);
            SetGridCell(label62, "label62", 8.335f, 0.4f, 0.645f);
            SetGridCell(label63, "label63", 9.05f, 0f, 0.4999999f);
            SetGridCell(label64, "label64", 9.05f, 0.2f, 0.4999999f);
            SetGridCell(label65, "label65", 9.05f, 0.4f, 0.4999999f);
            SetGridCell(label66, "label66", 9.610001f, 0f, 0.4999999f);
            SetGridCell(label67, "label67", 9.610001f, 0.2f, 0.4999999f);
            SetGridCell(label68, "label68", 9.610001f, 0.4f, 0.4999999f);
            SetGridCell(label69, "label69", 10.18f, 0f, 0.4999999f);
            SetGridCell(label70, "label70", 10.18f, 0.2f, 0.4999999f);
            SetGridCell(label71, "label71", 10.18f, 0.4f, 0.4999999f);
            SetGridCell(label72, "label72", 0f, 0.6f, 1f);
            SetGridCell(label73, "label73", 1f, 0.6f, 0.697f);
            SetGridCell(label74, "label74", 1.697f, 0.6f, 1.031f);
            SetGridCell(label75, "label75", 0f, 0.8f, 1f);
            SetGridCell(label76, "label76", 1f, 0.8f, 0.697f);
            SetGridCell(label77, "label77", 1.697f, 0.8f, 1.031f);
            SetGridCell(label78, "label78", 2.791f, 0.6f, 0.645f);
            SetGridCell(label79, "label79", 2.791f, 0.8f, 0.645f);
            SetGridCell(label80, "label80", 3.436f, 0.6f, 0.645f);
            SetGridCell(label81, "label81", 3.435f, 0.8000001f, 0.645f);
            SetGridCell(label82, "label82", 4.081f, 0.6f, 0.448f);
            SetGridCell(label83, "label83", 4.081f, 0.8f, 0.448f);
            SetGridCell(label84, "label84", 4.593f, 0.6f, 0.4479999f);
            SetGridCell(label85, "label85", 4.593f, 0.8f, 0.4479999f);
            SetGridCell(label86, "label86", 5.11f, 0.6f, 0.645f);
            SetGridCell(label87, "label87", 5.11f, 0.8f, 0.645f);
            SetGridCell(label88, "label88", 5.755f, 0.6f, 0.645f);
            SetGridCell(label89, "label89", 5.755f, 0.8f, 0.645f);
            SetGridCell(label90, "label90", 6.4f, 0.6f, 0.645f);
            SetGridCell(label91, "label91", 6.4f, 0.8f, 0.645f);
            SetGridCell(label92, "label92", 7.045001f, 0.6f, 0.645f);
            SetGridCell(label93, "label93", 7.045001f, 0.8f, 0.645f);
            SetGridCell(label94, "label94", 7.690001f, 0.6f, 0.645f);
            SetGridCell(label95, "label95", 7.690001f, 0.8f, 0.645f);
            SetGridCell(label96, "label96", 8.335f, 0.6f, 0.645f);
            SetGridCell(label97, "label97", 8.335f, 0.8f, 0.645f);
            SetGridCell(label98, "label98", 9.05f, 0.6f, 0.4999999f);
            SetGridCell(label99, "label99", 9.05f, 0.8f, 0.4999999f);
            SetGridCell(label100, "label100", 9.610001f, 0.6f, 0.4999999f);
            SetGridCell(label101, "label101", 9.610001f, 0.8f, 0.4999999f);
            SetGridCell(label102, "label102", 10.18f, 0.6f, 0.4999999f);
            SetGridCell(label103, "label103", 10.18f, 0.8f, 0.4999999f);

            // report
            MasterReport = false;
            PageSettings.Margins.Left = 0.1968504f;
            PageSettings.Margins.Right = 0.1968504f;
            PageSettings.Orientation = PageOrientation.Landscape;
            PageSettings.PaperHeight = 11f;
            PageSettings.PaperWidth = 8.5f;
            PrintWidth = 10.72642f;
            Sections.Add(pageHeader);
            Sections.Add(groupHeader1);
            Sections.Add(detail);
            Sections.Add(groupFooter1);
            Sections.Add(pageFooter);
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; font-size: 10pt; color: Black", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ReportStart += new EventHandler(RosterTimesheetAltEmployeeReport_ReportStart);
            PageStart += new EventHandler(RosterTimesheetAltEmployeeReport_PageStart);
            NoData += new EventHandler(RosterTimesheetAltEmployeeReport_NoData);

            foreach (System.ComponentModel.ISupportInitialize control in initControls)
                control.EndInit();
            ((System.ComponentModel.ISupportInitialize)this).EndInit();
        }
    }
}
