/*
 * A command that, when executed, asks an EmployeeAvailabilityListPresenter to show availability
 * for a group, roster date and area. These values are held as named command parameters, set
 * through the properties before execution. Each is read back with DateTime.MinValue or Guid.Empty
 * passed as the default.
 */
using System;
using Workforce.LorlaTor.Services;
using Workforce.LorlaTor.Services.Commands;
using Workforce.Views.Presenters;


namespace WorkforceManagement.Views.EmployeeAvailablityList
{
    public class EmployeeAvailabilityListCommand : Command
    {
        private  EmployeeAvailabilityListPresenter m_presenter;

        public EmployeeAvailabilityListCommand(EmployeeAvailabilityListPresenter presenter)
        {
            if (presenter == null) throw new ArgumentNullException("presenter");
            m_presenter = presenter;
        }

        public DateTime RosterDate
        {
            // The getter and setter must use the same string key. The cast assumes the stored
            // value is a DateTime.
            get { return (DateTime)GetParameter("RosterDate", DateTime.MinValue); }
            set { SetParameter("RosterDate", value); }
        }

        public Guid AreaId
        {
            get { return (Guid)GetParameter("AreaId", Guid.Empty); }
            set { SetParameter("AreaId", value); }
        }

        public Guid GroupId
        {
            get { return (Guid)GetParameter("GroupId", Guid.Empty); }
            set { SetParameter("GroupId", value); }
        }

        protected override CommandResult DoExecuteWithResult()
        {
            // Arguments are passed in GroupId, RosterDate, AreaId order, not the order the
            // properties are declared. A new PayrollContainer is created on each execution.
            m_presenter.Display(GroupId, RosterDate, AreaId, new Workforce.LorlaTor.Services.PayrollEngine.PayrollContainer(),true,null);
            
            // Returns OK whenever Display returns; an exception from Display propagates instead.
            return CommandResult.NewOkCommandResult();           
        }
    }
}
