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
    /// Exports a processed week to MicrOpay Meridian as a transaction import file (.mif), which
    /// Meridian's Transaction Import reads. Meridian's own layout document could not be had here:
    /// the layout is the one its published record identification implies, comma separated, the
    /// employee code first: a line an employee, pay code and rate with the record id TH (hours by
    /// rate): employee code, TH, pay code, hours, rate. Every line, the ordinary hours too, needs
    /// a pay code of up to ten characters.
    /// </summary>
    public class MeridianExportPresenter : PayrollExportPresenter
    {
        private readonly IMeridianExportView m_view;

        public MeridianExportPresenter(IMeridianExportView view, IPayrollExportManager manager, IConfiguration configuration,
            IPayrollIdentification identification, IPayrollCodeGenerater generator)
            : base(view, manager, configuration, identification, generator, new PayrollCodeValidator(10, false, true))
        {
            m_view = view;
        }

        /// <summary>The file chosen on the screen, shown in its (read-only) box.</summary>
        public string Filename
        {
            set { m_view.ExportFileName = value; }
        }

        public override bool Display()
        {
            return DisplayView(() => m_view.AttachPresenter(this));
        }

        protected override void Write(TextWriter writer, DateTime weekending, IList<PayrollLine> lines)
        {
            foreach (var item in lines.GroupBy(o => new { o.EmployeeCode, o.ItemCode, o.Rate }))
                writer.WriteLine(string.Join(",", item.Key.EmployeeCode, "TH", item.Key.ItemCode, Number(item.Sum(o => o.Units)), item.Key.Rate.ToString("0.0000", Invariant)));
        }
    }
}
