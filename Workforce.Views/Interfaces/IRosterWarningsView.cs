using System;
using Workforce.LorlaTor.Services.PayrollEngine;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// A list of a costed roster's payroll warnings (WorkforceTcpServer's RosterWarningsView is the silent one).
    /// </summary>
    public interface IRosterWarningsView : IDisposable
    {
        void AddWarning(PayrollWarning warning);

        void BeginUpdate();

        void Clear();

        void EndUpdate();

        /// <summary>Shows the warnings; true when the user goes on.</summary>
        bool Display();
    }
}
