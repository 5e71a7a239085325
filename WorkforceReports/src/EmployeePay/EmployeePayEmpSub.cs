using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.DataSources;
using RENDALOR.Database.Core;
using Workforce.Reports.Core;
using C = Workforce.Reports.Core.ReportControls;

namespace Workforce.Reports.EmployeePay
{
    /// <summary>
    /// The weekly notes under the employee pay report: its data source is a query on the program's
    /// database whose SQL the pay report sets (RPT_WeeklyNotes: a row a roster note, by area).
    /// </summary>
    public class EmployeePayEmpSub : ActiveReport
    {
        private ReportHeader reportHeader;
        private Detail detail;

        public EmployeePayEmpSub()
        {
            InitializeComponent();
            SqlDBDataSource ds = new SqlDBDataSource();
            ds.ConnectionString = BaseDBManager.GlobalConnectionString;
            ds.CommandTimeout = ReportFunctions.DefaultTimeout;
            DataSource = ds;
        }

        private void InitializeComponent()
        {
            reportHeader = new ReportHeader { Name = "reportHeader", Height = 0.25F };
            reportHeader.Controls.Add(C.Label("Weekly Notes", 0F, 0F, 3F, true));
            detail = new Detail { Name = "detail", Height = 0.2F };
            TextBox notes = C.Field("Notes", 1.5F, 0F, 5.5F);
            detail.Controls.AddRange(new ARControl[] { C.Field("AreaName", 0F, 0F, 1.5F), notes });
            MasterReport = false;
            Sections.Add(reportHeader);
            Sections.Add(detail);
        }
    }
}
