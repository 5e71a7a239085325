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
    /// Exports a processed week to ADP as a paydata import file (CSV with ADP's column headings):
    /// Co Code (ADP's company code), Batch ID, File # (the payroll number), then a row an employee
    /// with the ordinary hours in Reg Hours, and a row an employee and item code with the
    /// penalties' dollars in Earnings 3 Code and Earnings 3 Amount.
    /// </summary>
    public class AdpPayrollExportPresenter : PayrollExportPresenter
    {
        private readonly IAdpPayrollExportView m_view;

        public AdpPayrollExportPresenter(IAdpPayrollExportView view, IPayrollExportManager manager, IConfiguration configuration,
            IPayrollIdentification identification, IPayrollCodeGenerater generator)
            : base(view, manager, configuration, identification, generator, new PayrollCodeValidator(3, false, false))
        {
            m_view = view;
            BatchId = "1";
        }

        public string CompanyCode { get; set; }

        public string BatchId { get; set; }

        public override bool Display()
        {
            return DisplayView(() => m_view.AttachPresenter(this));
        }

        protected override string Validate(PayrollLine line)
        {
            return string.IsNullOrEmpty(CompanyCode) ? "Enter ADP's company code." : null;
        }

        protected override void Write(TextWriter writer, DateTime weekending, IList<PayrollLine> lines)
        {
            writer.WriteLine("Co Code,Batch ID,File #,Reg Hours,Earnings 3 Code,Earnings 3 Amount");
            foreach (var employee in lines.GroupBy(o => o.EmployeeCode))
            {
                decimal hours = employee.Where(o => o.IsOrdinaryHours).Sum(o => o.Units);
                if (hours != 0)
                    writer.WriteLine(string.Join(",", CompanyCode, BatchId, employee.Key, Number(hours), string.Empty, string.Empty));
                foreach (var code in employee.Where(o => !o.IsOrdinaryHours).GroupBy(o => o.ItemCode))
                    writer.WriteLine(string.Join(",", CompanyCode, BatchId, employee.Key, string.Empty, code.Key, Number(code.Sum(o => o.Amount))));
            }
        }
    }
}
