using System;
using System.Collections.Generic;
using System.IO;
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
    /// WageEasy pays its own rate). Every line, the ordinary hours too, needs an item code.
    /// </summary>
    public class WageEasyExportPresenter : PayrollExportPresenter
    {
        private readonly IWageEasyExportView m_view;
        private bool m_exportPayRates;

        public WageEasyExportPresenter(IWageEasyExportView view, IPayrollExportManager manager, IConfiguration configuration,
            IPayrollIdentification identification, IPayrollCodeGenerater generator)
            : base(manager, configuration, identification, generator, new PayrollCodeValidator(10, false, true))
        {
            m_view = view;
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
        }

        public void SetExportLeave(bool exportLeave)
        {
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
        }
    }
}
