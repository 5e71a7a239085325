using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Views.Interfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// Exports a processed week to WageEasy as a timecard file (.wtc), which WageEasy's automatic
    /// payslip wizard imports for the pay period ending: a line a pay line, comma separated, with
    /// the employee's timecard number (the payroll number), the pay period ending and the day
    /// (dd/MM/yyyy), the pay item code, the units and, with "Export Pay Rates", the rate (else
    /// WageEasy pays its own rate). Every line, the ordinary hours too, needs an item code. With
    /// "Export Leave" the week's paid leave follows, a line a day in the same layout, its item code
    /// the leave type's number. Employees, Departments and Locations write the lists WageEasy
    /// keeps (its own layout could not be had here; comma separated, dates dd/MM/yyyy):
    /// employees as timecard number, surname, first name, start date, termination date,
    /// department, location (the terminated ones with "Include Terminated Employees"); the sites'
    /// departments as department, location; the sites as location.
    /// </summary>
    public class WageEasyExportPresenter : PayrollExportPresenter
    {
        private readonly IWageEasyExportView m_view;
        private readonly IAreaManager m_areaManager;
        private bool m_exportPayRates;
        private bool m_exportLeave;
        private bool m_includeTerminated;

        public WageEasyExportPresenter(IWageEasyExportView view, IPayrollExportManager manager, IConfiguration configuration,
            IPayrollIdentification identification, IPayrollCodeGenerater generator, IAreaManager areaManager)
            : base(manager, configuration, identification, generator, new PayrollCodeValidator(10, false, true))
        {
            m_view = view;
            m_areaManager = areaManager;
        }

        public override bool Display()
        {
            m_view.AttachPresenter(this);
            try
            {
                SetPayrollCycle(PayrollCycle.Weekly);
                LoadPeriods();
                return m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        protected override string FileName
        {
            get { return m_view.ExportFileName; }
        }

        protected override void ShowPeriods(IEnumerable<WeeklyStatus> periods)
        {
            m_view.ClearPayPeriods();
            foreach (WeeklyStatus period in periods)
                m_view.AddWeeklyStatus(period);
        }

        /// <summary>The folder of the last export: the file is proposed there.</summary>
        public void SetExportPath(string path)
        {
            if (!string.IsNullOrEmpty(path) && string.IsNullOrEmpty(m_view.ExportFileName))
                m_view.ExportFileName = Path.Combine(path, "timecard.wtc");
        }

        public void SetExportFileName(string fileName)
        {
            m_view.ExportFileName = fileName;
        }

        public void IsExportingTerminatedEmployees(bool include)
        {
            m_includeTerminated = include;
        }

        public void SetExportLeave(bool exportLeave)
        {
            m_exportLeave = exportLeave;
        }

        public override bool Export(ref Collection<PayrollMessage> messages)
        {
            if (ExportType == ExportType.Payroll)
                return base.Export(ref messages);
            if (string.IsNullOrEmpty(FileName))
            {
                messages.Add(new PayrollMessage(string.Empty, "Choose the file to export to."));
                return false;
            }
            List<string> lines = new List<string>();
            if (ExportType == ExportType.Employees)
            {
                foreach (PayrollEmployee employee in Manager.RetrieveEmployees(GroupId, m_includeTerminated))
                {
                    if (employee.PayrollNumber <= 0)
                        messages.Add(new PayrollMessage(employee.FirstName + " " + employee.LastName, "The employee has no payroll number."));
                    lines.Add(string.Join(",", employee.PayrollNumber.ToString(Invariant), employee.LastName, employee.FirstName, Date(employee.StartDate),
                        employee.TerminationDate.HasValue ? Date(employee.TerminationDate.Value) : string.Empty, employee.Department, employee.Location));
                }
            }
            else
                foreach (Area site in m_areaManager.RetrieveSiteList(GroupId))
                {
                    if (ExportType == ExportType.Locations)
                        lines.Add(site.Description);
                    else
                        lines.AddRange(m_areaManager.RetrieveDepartments(site.Id).Select(o => o.Description + "," + site.Description));
                }
            if (messages.Count > 0)
                return false;
            File.WriteAllLines(FileName, lines);
            return true;
        }

        private static string Date(DateTime date)
        {
            return date == DateTime.MinValue ? string.Empty : date.ToString("dd/MM/yyyy", Invariant);
        }

        public void SetExportPayRates(bool exportPayRates)
        {
            m_exportPayRates = exportPayRates;
        }

        protected override void Write(TextWriter writer, DateTime weekending, IList<PayrollLine> lines)
        {
            foreach (PayrollLine line in lines)
                writer.WriteLine(string.Join(",", line.EmployeeCode, weekending.ToString("dd/MM/yyyy", Invariant), line.Date.ToString("dd/MM/yyyy", Invariant),
                    line.ItemCode, Number(line.Units), m_exportPayRates ? Number(line.Rate) : string.Empty));
            if (m_exportLeave)
                foreach (PayrollLine leave in Manager.RetrieveLeave(GroupId, weekending, Cycle).Where(o => o.PayrollNumber > 0))
                    writer.WriteLine(string.Join(",", leave.PayrollNumber.ToString(Invariant), weekending.ToString("dd/MM/yyyy", Invariant), leave.Date.ToString("dd/MM/yyyy", Invariant),
                        leave.ItemCode, Number(leave.Units), string.Empty));
        }
    }
}
