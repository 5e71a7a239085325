/*
 * Execute reads an optional employee filter and a date range from the report's parameters, fetches
 * the matching audit logs from the manager, adds each one to the view and then displays it.
 * Disposing the presenter disposes the view it was given.
 */
using System;
using System.Collections.ObjectModel;
using ReportModel;
using Workforce.Reports.Core;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Interfaces;
using Workforce.LorlaTor.Core;

namespace Workforce.Reports.Reports.DeviceTimeAuditLog
{
    public class DeviceTimeAuditLogPresenter : IDisposable
    {
    	private DeviceTimeAuditView m_view;
    	private ITimeAttendanceAuditManager m_mngr;

    	public DeviceTimeAuditLogPresenter( DeviceTimeAuditView view, ITimeAttendanceAuditManager manager )
    	{
    		if ( view == null ) throw new ArgumentNullException( "view" );
    		m_view = view;

    		if ( manager == null ) throw new ArgumentNullException( "manager" );
    		m_mngr = manager;
    	}

    	public void Execute( Report report )
    	{
			// Stays Guid.Empty when no employee filter is defined, and is passed to RetrieveList
			// as is.
			Guid employeeFilter = Guid.Empty;

			if ( report.ReportParameters.IsDefined( DefaultParameters.EmployeeFilter ) )
				employeeFilter = new Guid( report.ReportParameters.GetObject( DefaultParameters.EmployeeFilter, Guid.Empty ).ToString() );

			DateTime rangeBegin = report.ReportParameters.GetValue<DateTime>( DefaultParameters.RangeBegin );
			DateTime rangeEnd   = report.ReportParameters.GetValue<DateTime>( DefaultParameters.RangeEnd );

			Collection<TimeAttendanceAuditLog> logs = m_mngr.RetrieveList( 
				rangeBegin,
				rangeEnd,
				employeeFilter
			);

			foreach( var log in logs ) m_view.AddLogItem( log );

			m_view.Display();
        }

        public void Dispose()
        {
            m_view.Dispose();
        }
    }
}
