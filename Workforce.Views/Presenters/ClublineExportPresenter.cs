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
    /// Exports a processed week to Clubline as a CSV file. No published description of Clubline's
    /// payroll import was found, so the layout is the one the screen implies (a .csv file of the
    /// chosen period ending and pay cycle): a heading row, then a row a pay line with the payroll
    /// number, the employee's name, the period ending and the day (dd/MM/yyyy), the item code,
    /// the description, the units, the rate and the amount. Every line needs an item code.
    /// </summary>
    public class ClublineExportPresenter : PayrollExportPresenter
    {
        private readonly IClublineExportView m_view;

        public ClublineExportPresenter(IClublineExportView view, IPayrollExportManager manager, IConfiguration configuration,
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
                m_view.SetIsProcessedPayrollDisplayed(false);
                m_view.ClearPayCycles();
                foreach (PayrollCycle cycle in Enum.GetValues(typeof(PayrollCycle)))
                    m_view.AddPayrollCycle(cycle, cycle == DefaultCycle);
                SetPaycycle(DefaultCycle);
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
            get { return m_view.ExportFilename; }
        }

        public void SetExportFileName(string fileName)
        {
            m_view.ExportFilename = fileName;
        }

        protected override void ShowPeriods(IEnumerable<WeeklyStatus> periods)
        {
            m_view.ClearPayPeriods();
            foreach (WeeklyStatus period in periods)
                m_view.AddWeeklyStatus(period);
        }

        protected override void Write(TextWriter writer, DateTime weekending, IList<PayrollLine> lines)
        {
            writer.WriteLine("Employee Number,Employee Name,Period Ending,Date,Item Code,Description,Units,Rate,Amount");
            foreach (PayrollLine line in lines)
                writer.WriteLine(string.Join(",", line.EmployeeCode, line.EmployeeName, weekending.ToString("dd/MM/yyyy", Invariant), line.Date.ToString("dd/MM/yyyy", Invariant),
                    line.ItemCode, line.Description, Number(line.Units), Number(line.Rate), Number(line.Amount)));
        }
    }
}
