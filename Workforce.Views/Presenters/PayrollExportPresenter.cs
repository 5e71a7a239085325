using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using RENDALOR.Configuration;
using Workforce.LorlaTor.Core;
using Workforce.Views.Interfaces;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Services.PayrollInterfaces;

namespace Workforce.Views.Presenters
{
    /// <summary>
    /// What the payroll exports share: the chosen processed week (WeeklyStatus) and pay cycle,
    /// whether weeks already sent are offered, and Export: the week's pay lines of the cycle's
    /// employees, each named by the identification and coded by the generator, checked by the
    /// validator (any refusal stops the export and comes back as the messages), written to the
    /// file in the system's layout (or sent by Send); the week is then marked sent. Given a
    /// payroll export screen (IPayrollExportView), it also shows it: the pay cycles with the
    /// site's selected, the weeks, and the file it names.
    /// </summary>
    public abstract class PayrollExportPresenter : IPayrollExportPresenter
    {
        protected static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        private readonly IPayrollExportManager m_manager;
        private readonly IConfiguration m_configuration;
        private readonly IPayrollIdentification m_identification;
        private readonly IPayrollCodeGenerater m_generator;
        private readonly IPayrollCodeValidator m_validator;
        private readonly IPayrollExportView m_view;
        private WeeklyStatus m_weeklyStatus;
        private PayrollCycle m_cycle;
        private bool m_includeSent;

        protected PayrollExportPresenter(IPayrollExportManager manager, IConfiguration configuration, IPayrollIdentification identification,
            IPayrollCodeGenerater generator, IPayrollCodeValidator validator)
        {
            m_manager = manager;
            m_configuration = configuration;
            m_identification = identification;
            m_generator = generator;
            m_validator = validator;
            ExportType = ExportType.Payroll;
        }

        protected PayrollExportPresenter(IPayrollExportView view, IPayrollExportManager manager, IConfiguration configuration, IPayrollIdentification identification,
            IPayrollCodeGenerater generator, IPayrollCodeValidator validator)
            : this(manager, configuration, identification, generator, validator)
        {
            m_view = view;
        }

        /// <summary>Shows the screen once attach has handed it this presenter.</summary>
        protected bool DisplayView(Action attach)
        {
            attach();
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

        public abstract bool Display();

        protected ExportType ExportType { get; private set; }

        protected Guid GroupId
        {
            get { return m_configuration.GetValue<Guid>(SiteSettingConfigSwitches.GroupId); }
        }

        /// <summary>The site's pay cycle (setting PayrollCycle), the first one chosen.</summary>
        protected PayrollCycle DefaultCycle
        {
            get { return (PayrollCycle)m_configuration.GetInt(SiteSettingConfigSwitches.PayrollCycle, 0); }
        }

        /// <summary>The file that the screen names.</summary>
        protected virtual string FileName
        {
            get { return m_view.ExportFileName; }
        }

        /// <summary>Lists the weeks that may be sent on the screen.</summary>
        protected virtual void ShowPeriods(IEnumerable<WeeklyStatus> periods)
        {
            m_view.ClearPayPeriods();
            foreach (WeeklyStatus period in periods)
                m_view.AddWeeklyStatus(period);
        }

        /// <summary>Whether the export writes a file (else Send sends the week elsewhere).</summary>
        protected virtual bool WritesFile
        {
            get { return true; }
        }

        protected void LoadPeriods()
        {
            m_weeklyStatus = null;
            ShowPeriods(m_manager.RetrieveWeeklyStatuses(GroupId, m_includeSent).ToList());
        }

        public void SetExportType(ExportType exportType)
        {
            ExportType = exportType;
        }

        public void SetWeeklyStatus(WeeklyStatus weeklyStatus)
        {
            m_weeklyStatus = weeklyStatus;
        }

        public void SetPaycycle(PayrollCycle cycle)
        {
            m_cycle = cycle;
        }

        public void SetPayrollCycle(PayrollCycle cycle)
        {
            SetPaycycle(cycle);
        }

        public void IncludeSentPeriods(bool include)
        {
            m_includeSent = include;
            LoadPeriods();
        }

        public virtual bool Export(ref Collection<PayrollMessage> messages)
        {
            if (ExportType != ExportType.Payroll)
            {
                messages.Add(new PayrollMessage(string.Empty, "Only the payroll is exported."));
                return false;
            }
            return ExportWeek(messages);
        }

        /// <summary>The chosen week's lines, coded, checked, sent and the week marked sent.</summary>
        protected bool ExportWeek(Collection<PayrollMessage> messages)
        {
            WeeklyStatus status = m_weeklyStatus == null ? null
                : m_manager.RetrieveWeeklyStatuses(GroupId, m_includeSent).FirstOrDefault(o => o.Weekending == m_weeklyStatus.Weekending);
            if (status == null)
            {
                messages.Add(new PayrollMessage(string.Empty, m_weeklyStatus == null ? "Choose the period ending to export."
                    : "The week ending " + m_weeklyStatus.Weekending.ToString("d", Invariant) + " has not been processed" + (m_includeSent ? "." : ", or was already sent to payroll.")));
                return false;
            }
            if (WritesFile && string.IsNullOrEmpty(FileName))
            {
                messages.Add(new PayrollMessage(string.Empty, "Choose the file to export to."));
                return false;
            }
            IList<PayrollLine> lines = m_manager.RetrievePayroll(GroupId, status.Weekending, m_cycle);
            if (lines.Count == 0)
            {
                messages.Add(new PayrollMessage(string.Empty, "The week has no payroll of the " + m_cycle + " cycle."));
                return false;
            }
            foreach (PayrollLine line in lines)
            {
                line.EmployeeCode = m_identification.EmployeeCode(line);
                line.ItemCode = m_generator.ItemCode(line);
                string error = m_validator.Validate(line) ?? Validate(line);
                if (error != null && !messages.Any(o => o.Employee == line.EmployeeName && o.Message == error))
                    messages.Add(new PayrollMessage(line.EmployeeName, error));
            }
            if (messages.Count > 0 || !Send(status.Weekending, lines, messages))
                return false;
            m_manager.MarkSent(GroupId, status.Weekending);
            return true;
        }

        /// <summary>Writes the week's lines to the file; false with messages when not sent.</summary>
        protected virtual bool Send(DateTime weekending, IList<PayrollLine> lines, Collection<PayrollMessage> messages)
        {
            using (StreamWriter writer = new StreamWriter(FileName))
                Write(writer, weekending, lines);
            return true;
        }

        protected IPayrollExportManager Manager
        {
            get { return m_manager; }
        }

        protected PayrollCycle Cycle
        {
            get { return m_cycle; }
        }

        /// <summary>The system's own check of a line beyond its codes, or null.</summary>
        protected virtual string Validate(PayrollLine line)
        {
            return null;
        }

        /// <summary>Writes the week's lines in the system's import layout.</summary>
        protected virtual void Write(TextWriter writer, DateTime weekending, IList<PayrollLine> lines)
        {
        }

        protected static string Number(decimal value)
        {
            return value.ToString("0.00", Invariant);
        }
    }
}
