/*
 * Declares an employee-details control that is bound to a Form through AttachView and raises
 * PropertyChanged. It carries preferred hours and a weekly salary as strings, a WageAward, a
 * roster cycle and working hours that can be added or cleared. It also reports Errors and switches
 * editing on or off.
 */
using System.ComponentModel;
using System.Windows.Forms;

using Workforce.LorlaTor.Core;

namespace WorkforceManagement.Controls.Interfaces {

    public interface IEmployeeDetails {
        event PropertyChangedEventHandler PropertyChanged;

        void AttachView(Form view);
        string PreferredHours { get; set; }
        string SalaryWeeklyAmount { get; set; }
        WageAward WageAward { set; }
        string Errors { get; }

        void AddWorkingHour(WorkingHours workingHour, bool isSelected);
        WorkingHours WorkingHour { get; }
        void ClearWorkingHours();
        void SetRosterCycle(RosterCycle cycle);
        bool IsEditEnabled { get; set; }
        bool IsPreferredHoursEditEnabled { get; set; }  
    }
}
