/*
 * Implements IRosterWarningsView with no display: warnings, clearing and update calls are ignored
 * and Dispose releases nothing.
 */
using log4net.Appender;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Interfaces;

namespace WorkforceTcpServer
{
    public class RosterWarningsView : IRosterWarningsView
    {
        public void AddWarning(PayrollWarning warning)
        {
            
        }

        public void BeginUpdate()
        {
            
        }

        public void Clear()
        {
            
        }

        public void EndUpdate()
        {
            
        }

        public bool Display()
        {
            // Reports true without showing anything.
            return true;
        }

        public void Dispose()
        {
        }
    }
}
