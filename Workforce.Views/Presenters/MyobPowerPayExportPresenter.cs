using System;
using System.Collections.Generic;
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
    /// Exports a processed week to MYOB PowerPay as its time transaction import file
    /// (TIMETRAN.CSV), fields by position: STAFF_CODE (the payroll number), TYPE (W wages, A
    /// allowance), UNITS, WAGE_TYPE, ALLOW_CODE, COSTCENTRE, UNITS2, WAGECODE, RATE, DESCRIPT. The
    /// ordinary hours go as wages under their item code (WAGE_TYPE), each penalty as an
    /// allowance under its code (ALLOW_CODE); a line an employee, code and rate. Codes are numbers
    /// of up to three digits.
    /// </summary>
    public class MyobPowerPayExportPresenter : PayrollExportPresenter
    {
        private readonly IMyobPowerPayExportView m_view;

        public MyobPowerPayExportPresenter(IMyobPowerPayExportView view, IPayrollExportManager manager, IConfiguration configuration,
            IPayrollIdentification identification, IPayrollCodeGenerater generator)
            : base(view, manager, configuration, identification, generator, new PayrollCodeValidator(3, true, true))
        {
            m_view = view;
        }

        public override bool Display()
        {
            return DisplayView(() => m_view.AttachPresenter(this));
        }

        protected override void Write(TextWriter writer, DateTime weekending, IList<PayrollLine> lines)
        {
            foreach (var item in lines.GroupBy(o => new { o.EmployeeCode, o.ItemCode, o.IsOrdinaryHours, o.Rate }))
            {
                bool wages = item.Key.IsOrdinaryHours;
                writer.WriteLine(string.Join(",", item.Key.EmployeeCode, wages ? "W" : "A", Number(item.Sum(o => o.Units)), wages ? item.Key.ItemCode : "0",
                    wages ? "0" : item.Key.ItemCode, "0", "0.00", "0", item.Key.Rate.ToString("0.0000", Invariant), item.First().Description));
            }
        }
    }
}
