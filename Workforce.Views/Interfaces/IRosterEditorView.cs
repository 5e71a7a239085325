using System;
using System.Collections.Generic;
using Workforce.LorlaTor.Core;
using Workforce.LorlaTor.Services.PayrollEngine;
using Workforce.Views.Presenters;

namespace Workforce.Views.Interfaces
{
    /// <summary>
    /// The roster editor: the roster's shifts by employee and day, their costs and warnings.
    /// </summary>
    public interface IRosterEditorView
    {
        void AttachPresenter(RosterEditorPresenter presenter);
        void RemovePresenter();
        /// <summary>Shows the editor; false when it closes without a roster.</summary>
        bool Show();
        /// <summary>Shows the presenter's roster, shifts, costs and warnings again (after a change).</summary>
        void Refresh();
        void DisplayWarning(string text, string caption);

        void BeginUpdate();
        void EndUpdate();
        void Clear(bool initialising);
        void SetRosterStatus(RosterStatus status);
        void SetRosterRange(DateTime rosterStart, DateTime rosterEnd, DateTime areaStartTime, int operationalMinutes);
        void ChangeDayOfWeek(DateTime date);
        void AddDetail(PayrollDetail payrollDetail);
        void AddTotalHours(decimal totalHours);
        void ShowExtraDetails(bool isShown);
        /// <summary>The employee types that a template's shift can be given.</summary>
        void InitialiseEmployeeTypes(IEnumerable<EmployeeType> types);
        void SetRosterTitle(string title);
        void SetRosterHeader(string description);
        void SetRosterHeaderDescription(string description);
        void SetRosterCaption(string caption);
        string RosterDescription { get; set; }
        string RosterNotes { get; set; }
        void SetWageCostDay(decimal wageCost);
        void SetWageCostWeek(decimal wageCost);
        void SetWageCostPercentDay(decimal wageCostPercent);
        void SetWageCostPercentWeek(decimal wageCostPercent);
        void SetRevenueDay(decimal revenue);
        void SetRevenueWeek(decimal revenue);
        void SetTargetWageDescription(string description);
        void SetTargetWagePercentDescription(string description);
        void SetWarningCount(int numberOfWarnings);
        bool RequiresSave { get; set; }
        bool IsEditEnabled { get; set; }
        bool IsOverlayLayerEnabled { get; set; }
        bool IsScheduledPictureVisible { get; set; }
        bool IsActivateCommandVisible { get; set; }
        bool IsDeactivateCommandVisible { get; set; }
        bool IsCompleteCommandVisible { get; set; }
    }
}
