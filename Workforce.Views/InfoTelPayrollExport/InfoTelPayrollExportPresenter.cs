using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces;
using Workforce.Views.Presenters;

namespace Workforce.Views.InfoTelPayrollExport
{
    /// <summary>
    /// Exports a processed week to InfoTel Payroll as InfoTelPayroll.csv in the folder the screen
    /// names. No published description of InfoTel's payroll import was found, so the layout is the
    /// one the screen and the other exports imply: no heading, a line an employee, item code and
    /// rate with the payroll number, the period ending (dd/MM/yyyy), the item code, the week's
    /// units, the rate and the amount. Every line needs an item code.
    /// </summary>
    public class InfoTelPayrollExportPresenter : PayrollExportPresenter
    {
        private const string ExportFile = "InfoTelPayroll.csv";
        private readonly IInfoTelPayrollExportView m_view;
        private PayrollCycle m_cycle;

        public InfoTelPayrollExportPresenter(IInfoTelPayrollExportView view, IPayrollExportManager manager, IConfiguration configuration,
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
                SetPaycycle(DefaultCycle);
                LoadPeriods();
                return m_view.Display();
            }
            finally
            {
                m_view.RemovePresenter();
            }
        }

        /// <summary>The folder the file is written to.</summary>
        public string ExportPath
        {
            get { return m_view.ExportPath; }
            set { m_view.ExportPath = value; }
        }

        /// <summary>The file written: InfoTelPayroll.csv in the folder.</summary>
        public string Filename
        {
            get { return string.IsNullOrEmpty(ExportPath) ? null : Path.Combine(ExportPath, ExportFile); }
        }

        protected override string FileName
        {
            get { return Filename; }
        }

        /// <summary>The screen's Payroll entry asks for InfoTel's payroll, which this export writes.</summary>
        public new void SetExportType(ExportType exportType)
        {
            base.SetExportType(exportType == ExportType.InfoTel ? ExportType.Payroll : exportType);
        }

        /// <summary>The cycle is kept: the screen clears its cycles with its periods.</summary>
        public new void SetPaycycle(PayrollCycle cycle)
        {
            m_cycle = cycle;
            base.SetPaycycle(cycle);
        }

        protected override void ShowPeriods(IEnumerable<WeeklyStatus> periods)
        {
            PayrollCycle chosen = m_cycle;
            m_view.ClearPayPeriods();
            foreach (PayrollCycle cycle in Enum.GetValues(typeof(PayrollCycle)))
                m_view.AddPayrollCycle(cycle, cycle == chosen);
            foreach (WeeklyStatus period in periods)
                m_view.AddWeeklyStatus(period);
        }

        protected override void Write(TextWriter writer, DateTime weekending, IList<PayrollLine> lines)
        {
            foreach (var item in lines.GroupBy(o => new { o.EmployeeCode, o.ItemCode, o.Rate }))
                writer.WriteLine(string.Join(",", item.Key.EmployeeCode, weekending.ToString("dd/MM/yyyy", Invariant), item.Key.ItemCode,
                    Number(item.Sum(o => o.Units)), Number(item.Key.Rate), Number(item.Sum(o => o.Amount))));
        }
    }
}
