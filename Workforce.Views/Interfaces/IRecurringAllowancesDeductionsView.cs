using System;
using Workforce.LorlaTor.Core;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The recurring allowances and deductions screen: a row per employee and penalty, employee
    /// and penalty filters and the chosen penalty's total.
    /// </summary>
    public interface IRecurringAllowancesDeductionsView
    {
        Guid EmployeeId { set; }
        bool IsAddEnabled { get; set; }
        bool IsDeleteEnabled { get; set; }
        bool IsEditEnabled { get; set; }
        bool IsPenaltyTypeTotalVisible { get; set; }
        bool RequiresSave { get; set; }
        decimal PenaltyTypeTotal { get; set; }
        void AddEmployee(Employee e, bool isSelected);
        void AddPenalty(Penalty p);
        void AddRecurringPenalty(RecurringPenalty p);
        void AttachPresenter(RecurringAllowancesDeductionsPresenter presenter);
        void Clear();
        void ClearEmployees();
        void ClearPenalties();
        void Display();
        void SetupGrid();
    }
}
